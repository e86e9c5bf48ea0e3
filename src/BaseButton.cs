using UnityEngine;

/// <summary>
/// Button基类
/// </summary>
public class BaseButton : MonoBehaviour
{
	/// <summary>
	/// 按钮状态枚举
	/// </summary>
	public enum ButtonState
	{
		WAIT,
		TOUCH,
		MOVE,
		CLICK,
		DRAG,
	}
	
	//上一个状态
	public ButtonState oldState;
	//现在按钮的状态
	public ButtonState newState;
	//标示 l、r、u、d
	public int sign;
	//标示 UP DOWN
	public int dir;
	//方向改变的距离
	public float diff;
	//方向改变的速度
	public float speed;
	//点击时的时间
	public float touchTime;
	//是否接触屏幕
	public bool isTouch;
	//按下时的动画名称
	public string pressAnimationStr;
	//抬起时的动画名称
	public string unPressAnimationStr;
	//标识父对象
	public GameObject parent;
	//标识是否有父对象
	public bool isParent;
	/// <summary>
	/// 单击代理
	/// </summary>
	public delegate void clickButton(BaseButton obj);
	//单击代理的实例化
	public clickButton clickDelegate;
	/// <summary>
	/// 按下代理
	/// </summary>
	public delegate bool touchButton(BaseButton obj);
	//按下代理的实例化
	public touchButton touchDelegate;
	/// <summary>
	/// 离开代理
	/// </summary>
	public delegate void leaveButton(BaseButton obj);
	//离开代理的实例化
	public leaveButton leaveDelegate;
	/// <summary>
	///  拖动代理
	/// </summary>
	public delegate void dragButton(BaseButton obj);
	//拖动代理的实例化
	public dragButton dragDelegate;
	
	//按钮的范围矩形
	public Rect rect;
	//扩展的矩形
	public Rect extraRect;
	
	/// <summary>
	/// 初始化方法
	/// </summary>
	private void Awake()
	{
		// GlobalDefine.init runs in every button's Awake before the screen rect is read.
		GlobalDefine.init();
		rect = this.guiTexture.GetScreenRect();
		// The extra rect is added field by field: x/y shift the hit area and width/height enlarge
		// it. For example, (100,50,80,40) plus (-10,-10,20,20) gives (90,40,100,60).
		rect = new Rect(rect.x + extraRect.x, rect.y + extraRect.y, rect.width + extraRect.width, rect.height + extraRect.height);
	}
	
	/// <summary>
	/// 重置矩形
	/// </summary>
	public void resetRect()
	{
		// extraRect is only applied here and in Awake, so a later addExtraRect has no effect until
		// this is called.
		rect = this.guiTexture.GetScreenRect();
		rect = new Rect(rect.x + extraRect.x, rect.y + extraRect.y, rect.width + extraRect.width, rect.height + extraRect.height);
	}

	/// <summary>
	/// 设置扩展矩形
	/// </summary>
	public void addExtraRect(Rect extraRect)
	{
		this.extraRect = extraRect;
	}
	
	/// <summary>
	/// 判断是否在按钮区域内
	/// </summary>
	/// <param name='position'>
	/// 判断的位置
	/// </param>
	public bool inArea(Vector2 position, GameObject mArea)
	{
		// The comparisons are strict, so a point exactly on an edge counts as outside the button.
		return position.x > rect.xMin && position.x < rect.xMax && position.y > rect.yMin && position.y < rect.yMax;
	}
}
