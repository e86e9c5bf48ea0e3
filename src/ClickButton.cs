/*
 * Turns mouse input (when not on Android) or touch input (on Android) into press, click and
 * release callbacks for one screen-rectangle button. Each frame Update tests the pointer against
 * the inherited rect and moves newState between WAIT, TOUCH or MOVE, and CLICK. touch, click and
 * leave forward to the delegates a BaseUILogic assigns, so those must be set before the first
 * input arrives. Every click ends in leave and every leave ends in reset, so newState is WAIT
 * again after each gesture.
 */
using UnityEngine;

/// <summary>
/// 点击按钮的类
/// </summary>
public class ClickButton : BaseButton
{
	//大关命令
	public int bigMapIndex;

	//游戏中的小关命令
	public int smallMapIndex;
	//点击重置小关按钮 需要的动画引用
	public Animation link;
	
	// Use this for initialization
	void Start ()
	{
		oldState = BaseButton.ButtonState.WAIT;
		newState = BaseButton.ButtonState.WAIT;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A button marked as having a parent handles no input itself.
		if (isParent)
			return;
		//模拟程序中的部分
		if (Application.platform != RuntimePlatform.Android)
		{
			//鼠标点击位置在区域中
			if (inArea(Input.mousePosition, this.gameObject))
			{
				if (Input.GetMouseButtonDown(0))
				{//按下0-第一个鼠标的位置   （1表示第二个鼠标的位置）
					// The touch delegate decides whether the press counts; if it returns false the
					// state stays WAIT.
					if (touch())
						newState = ButtonState.TOUCH;
				}
				else if (Input.GetMouseButtonUp(0))
				{
					// A release clicks only if a press began over the button; with state WAIT it
					// is ignored.
					if (newState == ButtonState.TOUCH || newState == ButtonState.MOVE)
					{
						newState = ButtonState.CLICK;
						click();
					}
				}
				else if (Input.GetMouseButton(0))
				{
					// Entering the area with the button already held starts a press in MOVE state,
					// so a release inside still clicks.
					if (newState == ButtonState.WAIT)
					{
						if (touch())
							newState = ButtonState.MOVE;
					}
				}
			}
			else if (newState == ButtonState.TOUCH || newState == ButtonState.MOVE)
			{
				// The pointer left the area while pressed: release without a click.
				leave();
			}
		}
		else
		//手机中的部分
		{
			if (Input.touchCount > 0)
			{//判断手指的总数目
				isTouch = false;//用于判断手指是否接触到了区域
				// isTouch ends true if any finger is inside the rect.
				for (int i = 0; i < Input.touches.Length; i++)
				{//手指的位置
					Touch t = Input.touches[i];
					//判断手指是否在区域中
					if (inArea(t.position, this.gameObject))
					{
						//在区域中置位
						isTouch = true;
						if (t.phase == TouchPhase.Began)
						{
							if (newState == ButtonState.WAIT)
							{
								if (touch())
									newState = ButtonState.TOUCH;
							}
						}
						else if (t.phase == TouchPhase.Moved)
						{
							if (newState == ButtonState.WAIT)
							{
								if (touch())
									newState = ButtonState.MOVE;
							}
						}
						else if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended)
						{
							if (newState == ButtonState.TOUCH
							    || newState == ButtonState.MOVE)
							{
								newState = ButtonState.CLICK;
								click();
							}
						}
					}
				}
				if (!isTouch)
				{//离开按钮的区域
					if (newState == ButtonState.TOUCH || newState == ButtonState.MOVE)
					{
						leave();
					}
				}
			}
			else
			{
				// No fingers on screen at all: a pending press is released without a click.
				if (newState == ButtonState.TOUCH || newState == ButtonState.MOVE)
				{
					leave();
				}
			}
		}
	}

	/// <summary>
	/// 响应按下方法
	/// </summary>
	public bool touch()
	{
		return touchDelegate(this);
	}

	/// <summary>
	/// 响应点击方法
	/// </summary>
	public void click()
	{
		//调用点击委托
		clickDelegate(this);
		// A click thus fires the tap delegate, then the leave delegate, then reset.
		leave();
	}
	
	/// <summary>
	/// 响应离开的方法
	/// </summary>
	public void leave()
	{
		//离开方法的委托
		leaveDelegate(this);
		reset();
	}
	
	/// <summary>
	/// 初始化按钮的状态值
	/// </summary>
	private void reset()
	{
		newState = ButtonState.WAIT;
	}
}
