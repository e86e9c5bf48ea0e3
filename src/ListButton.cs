using UnityEngine;

/// <summary>
/// 滚动按钮
/// </summary>
public abstract class ListButton : BaseButton
{
	//起始的位置
	public float start;
	//判断是否是拖动的距离
	public float distance;
	//得到距离的方法
	public abstract void getDistance();
	//检查是否是拖动方法
	public abstract bool checkIsDrag();
}
