/*
 * Blinks this object's GUIText every 0.3 s and leaves it visible when destroyed.
 */
using UnityEngine;

/// <summary>
/// 刚完成的任务文字闪烁
/// </summary>
public class MissionCompleteDisplay : MonoBehaviour
{
	//闪烁的间隔
	private const float BLINK_TIME = 0.3f;
	private float startTime;

	void Start()
	{
		startTime = Time.time;
	}

	void Update()
	{
		// The timer restarts at each toggle, so the interval counts from the frame that toggled.
		if (Time.time - startTime >= BLINK_TIME)
		{
			guiText.enabled = !guiText.enabled;
			startTime = Time.time;
		}
	}

	void OnDestroy()
	{
		guiText.enabled = true;
	}
}
