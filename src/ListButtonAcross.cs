/*
 * Detects horizontal drags over a list area from mouse input only and reports them through the
 * drag and leave delegates. A press stores the start x and time; each held frame asks checkIsDrag
 * whether the pointer passed distance, and a detected drag rebases start to the current x so the
 * next step is measured from there. Release, or leaving the area, fires leave and returns to WAIT.
 */
using UnityEngine;

/// <summary>
/// 滚动按钮横向
/// </summary>
public class ListButtonAcross : ListButton
{
	// Use this for initialization
	void Start ()
	{
		getDistance();
	}
	
	// Update is called once per frame
	void Update ()
	{
		//如果游戏结束就不滚动
		if (GameData.isFail || GameData.isOver)
			return;
		//鼠标位置在区域内
		if (inArea(Input.mousePosition, this.gameObject))
		{
			if (Input.GetMouseButtonDown(0))
			{//按下时
				start = Input.mousePosition.x;
				newState = ButtonState.TOUCH;
				touchTime = Time.time;
			}
			if (Input.GetMouseButton(0))
			{//是否是拖动
				if (checkIsDrag())
				{
					newState = ButtonState.DRAG;
					start = Input.mousePosition.x;
					// dir, diff and speed were just set by checkIsDrag for the delegate to read.
					drag();
				}
			}
			if (Input.GetMouseButtonUp(0))
			{//松开时
				if ((newState == ButtonState.TOUCH || newState == ButtonState.DRAG))
				{
					leave();
					newState = ButtonState.WAIT;
				}
			}
		}
		else
		{
			if ((newState == ButtonState.TOUCH || newState == ButtonState.DRAG))
			{
				leave();
				newState = ButtonState.WAIT;
			}
		}
	}

	/// <summary>
	/// 离开方法
	/// </summary>
	public void leave()
	{
		leaveDelegate(this);
	}

	/// <summary>
	/// 拖动方法
	/// </summary>
	public void drag()
	{
		dragDelegate(this);
	}

	/// <summary>
	/// 得到横向范围
	/// </summary>
	public override void getDistance()
	{
		// Threshold of 10 scaled by screenScale.x, e.g. scale 1.5 gives 15 pixels.
		distance = GlobalDefine.screenScale.x * 10;
	}

	/// <summary>
	/// 检查是否是拖动
	/// </summary>
	/// <returns>
	/// 拖动后返回真
	/// </returns>
	public override bool checkIsDrag()
	{
		//从左往右
		if (Input.mousePosition.x - start > distance)
		{
			dir = 10000;
			// 0.7 per 800 scaled pixels: 80 pixels at scale 1 gives 0.07. speed divides by time
			// since the press, not since the last step; above 0.7 it is capped and diff recomputed
			// from the cap.
			diff = (Input.mousePosition.x - start) / GlobalDefine.screenScale.x / 800.0f * 0.7f;
			speed = diff / (Time.time - touchTime);
			if (speed > 0.7f)
			{
				speed = 0.7f;
				diff = speed * (Time.time - touchTime);
			}
			return true;
		}
		//从右往左
		if (start - Input.mousePosition.x > distance)
		{
			dir = 10001;
			// Same formula, so diff and speed are negative here and the cap is -0.7.
			diff = (Input.mousePosition.x - start) / GlobalDefine.screenScale.x / 800.0f * 0.7f;
			speed = diff / (Time.time - touchTime);
			if (speed < -0.7f)
			{
				speed = -0.7f;
				diff = speed * (Time.time - touchTime);
			}
			return true;
		}
		return false;
	}
}
