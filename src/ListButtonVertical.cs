/*
 * Detects vertical drags over a list area from mouse input and reports them through the drag and
 * leave delegates. Unlike the horizontal list it runs regardless of game state. A press stores the
 * start y and time, a held frame past distance becomes a drag and rebases start, and release or
 * leaving the area fires leave and returns to WAIT.
 */
using UnityEngine;

/// <summary>
/// 滚动按钮竖直方向
/// </summary>
public class ListButtonVertical : ListButton
{
	// Use this for initialization
	void Start ()
	{
		getDistance();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (inArea(Input.mousePosition, this.gameObject))
		{
			if (Input.GetMouseButtonDown(0))
			{
				start = Input.mousePosition.y;
				newState = ButtonState.TOUCH;
				touchTime = Time.time;
			}
			if (Input.GetMouseButton(0))
			{
				if (checkIsDrag())
				{
					newState = ButtonState.DRAG;
					start = Input.mousePosition.y;
					drag();
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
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
	/// 得到竖直方向上的初始偏移
	/// </summary>
	public override void getDistance()
	{
		// Threshold of 10 scaled by screenScale.y.
		distance = GlobalDefine.screenScale.y * 10;
	}

	/// <summary>
	/// 检查是否拖动
	/// </summary>
	/// <returns>
	/// 是否是拖动
	/// </returns>
	public override bool checkIsDrag()
	{
		//从下往上
		if (Input.mousePosition.y - start > distance)
		{
			dir = 10002;
			// 0.7 per 480 scaled pixels: 48 pixels at scale 1 gives 0.07; speed above 0.7 is
			// capped and diff recomputed.
			diff = (Input.mousePosition.y - start) / GlobalDefine.screenScale.y / 480.0f * 0.7f;
			speed = diff / (Time.time - touchTime);
			if (speed > 0.7f)
			{
				speed = 0.7f;
				diff = speed * (Time.time - touchTime);
			}
			return true;
		}
		//从上往下
		if (start - Input.mousePosition.y > distance)
		{
			dir = 10003;
			// Negative diff and speed here; capped at -0.7.
			diff = (Input.mousePosition.y - start) / GlobalDefine.screenScale.y / 480.0f * 0.7f;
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
