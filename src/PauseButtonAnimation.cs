/*
 * Plays an animation clip by stepping its normalizedTime from Time.realtimeSinceStartup, so it
 * advances even when game time is paused or scaled. playAnimation disables the previous clip and
 * starts the new one; Update advances it, loops or stops at the end, and after each step asks an
 * attached ChooseLevelDisplay to reflectFollow. Once stopped, the clip is disabled and its name
 * cleared.
 */
using UnityEngine;

/// <summary>
/// 播放动画的只对象
/// </summary>
public class PauseButtonAnimation : MonoBehaviour
{
	//动画播放的开始时间
	private float startTime;
	//动画的播放长度
	private float length;
	//当前播放动画的名称
	private string animationStr;
	//动画状态的设置
	public bool isStart;

	private ChooseLevelDisplay levelList;
	public bool isLoop;
	
	/// <summary>
	/// 播放动画的方法
	/// </summary>
	/// <param name='s'>
	/// 要播放的动画的名称
	/// </param>
	public void playAnimation(string s)
	{
		if (animationStr != null)
		{
			// Switch off the previous clip so it stops blending with the new one.
			animation[animationStr].enabled = false;
			animation[animationStr].weight = 0.0f;
		}
		animationStr = s;
		animation[animationStr].enabled = true;
		animation[animationStr].weight = 1.0f;
		length = animation[animationStr].length;
		startTime = Time.realtimeSinceStartup;
		isStart = true;
		// Elapsed time is zero here, so the clip starts at its first frame.
		animation[animationStr].normalizedTime = (Time.realtimeSinceStartup - startTime) / length;
	}

	public bool isPlayAnimation(string s)
	{
		// Returns false when no clip is playing, since animationStr is then null.
		if (s.Equals(animationStr))
		{ 
			return true;
		}
		return false;
	}

	public void chooseLevelAnimation(ChooseLevelDisplay chooseLevelDisplay)
	{
		levelList = chooseLevelDisplay;
		levelList.reflectFollow();
	}

	// Update is called once per frame
	private void Update ()
	{
		if (isStart == true)
		{
			//动画播放的顺序
			if (Time.realtimeSinceStartup - startTime >= length)
			{
				// Snap to the last frame; a looping clip restarts from zero on the next frame.
				animation[animationStr].normalizedTime = 1.0f;
				if (isLoop)
				{
					startTime = Time.realtimeSinceStartup;
				}
				else
				{
					isStart = false;
				}
				if (levelList != null)
				{
					levelList.reflectFollow();
				} 
			}
			else
			{
				animation[animationStr].normalizedTime = (Time.realtimeSinceStartup - startTime) / length;
				if (levelList != null)
				{
					levelList.reflectFollow();
				}
			}
		}
		// Runs once after a non-looping clip ends.
		if (isStart == false && animationStr != null)
		{
			animation[animationStr].enabled = false;
			animationStr = null;//动画置为空
		}
	}
}
