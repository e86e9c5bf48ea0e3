using UnityEngine;

/// <summary>
/// 常用按钮基类
/// </summary>
public abstract class BaseUILogic : MonoBehaviour
{
	/// <summary>
	/// Cube按下动画名称
	/// </summary>
	public const string cubePressAnimationStr = "CubeButtonPress";

	/// <summary>
	/// Cube  抬起动画名称
	/// </summary>
	public const string cubeUnPressAnimationStr = "CubeButtonUnpress";
	
	/// <summary>
	/// 暂停界面按钮 按下动画的名称
	/// </summary>
	public const string pausePressAnimationStr = "PauseButtonPressSmall";

	/// <summary>
	/// 暂停界面按钮 抬起动画的名称
	/// </summary>
	public const string pauseUnPressAnimationStr = "PauseButtonUnpressBig";
	
	public const string iconPressAnimationStr = "iconButtonPress";

	public const string iconUnPressAnimationStr = "iconButtonUnpress";
	/// <summary>
	/// 缩放按钮按下状态
	/// </summary>
	public const string ScaleButtonPressAnimationStr = "ScaleButtonPress";

	/// <summary>
	/// 缩放按钮抬起状态
	/// </summary>
	public const string ScaleButtonUnPressAnimationStr = "ScaleButtonUnPress";
	
	/// <summary>
	/// //Cube的动画
	/// </summary>
	public AnimationClip cubePress;

	public AnimationClip cubeUnpress;

	/// <summary>
	/// 暂停按下动画
	/// </summary>
	public AnimationClip pausePress;
	
	/// <summary>
	/// 暂停放开的动画
	/// </summary>
	public AnimationClip pauseUnpress;
	
	public AnimationClip iconPress;

	public AnimationClip iconUnpress;
	/// <summary>
	/// 缩放按钮的动画，按下
	/// </summary>
	public AnimationClip scaleButtonPress;
		
	/// <summary>
	///  缩放按钮的动画，抬起
	/// </summary>
	public AnimationClip unScaleButtonPress;
	
	/// <summary>
	/// 初始化方法
	/// </summary>
	public void init()
	{
		// init only forwards to findTransform, so each subclass does all its setup there.
		findTransform();
	}

	/// <summary>
	/// 查找所有的子对象
	/// </summary>
	public abstract void findTransform();
	
	/// <summary>
	/// 暂停界面共有按钮动画设置
	/// </summary>
	/// <param name='baseButton'>
	/// Base button.
	/// </param>
	public void commonPauseButtonAnimationSet(BaseButton baseButton)
	{
		// These names must match the clip names registered below, because the handlers later play
		// clips by these strings.
		baseButton.pressAnimationStr = pausePressAnimationStr;
		baseButton.unPressAnimationStr = pauseUnPressAnimationStr;
		
		//为当前物体添加动画组件，并加入动画
		Animation tempAnimation = baseButton.gameObject.GetComponent<Animation>();
		// Reuses an existing Animation component instead of adding another one.
		if(tempAnimation == null)
		{
			tempAnimation = baseButton.gameObject.AddComponent<Animation>();
		}
		// Stops the first clip from playing by itself when the object becomes active.
		tempAnimation.playAutomatically = false;
		// gameObject.animation is the same component that was fetched or added above.
		baseButton.gameObject.animation.AddClip(pausePress, pausePressAnimationStr);
		baseButton.gameObject.animation.AddClip(pauseUnpress, pauseUnPressAnimationStr);
	}
	
	/// <summary>
	/// CUBE 共有按钮动画设置
	/// </summary>
	/// <param name='baseButton'>
	/// Base button.
	/// </param>
	public void commonCubeButtonAnimationSet(BaseButton baseButton)
	{
		baseButton.pressAnimationStr = cubePressAnimationStr;
		baseButton.unPressAnimationStr = cubeUnPressAnimationStr;
		
		//为当前物体添加动画组件，并加入动画
		Animation tempAnimation = baseButton.gameObject.GetComponent<Animation>();
		if(tempAnimation == null)
		{
			tempAnimation = baseButton.gameObject.AddComponent<Animation>();
		}
		tempAnimation.playAutomatically = false;
		baseButton.gameObject.animation.AddClip(cubePress, cubePressAnimationStr);
		baseButton.gameObject.animation.AddClip(cubeUnpress, cubeUnPressAnimationStr);
	}
	
	/// <summary>
	/// 非列表组件用于处理单击按钮的方法
	/// </summary>
	/// <param name='baseButton'>
	/// 处理按钮
	/// </param>
	public void commonClickButtonDelegateSet(BaseButton baseButton)
	{
		// All four delegates are set because ClickButton and the list buttons call them without
		// null checks.
		baseButton.touchDelegate = commonTouchButton;
		baseButton.clickDelegate = commonTapButton;
		baseButton.leaveDelegate = commonLeaveButton;
		baseButton.dragDelegate = commonDragButton;
	}

	/// <summary>
	/// 检查是是否是列表的组件
	/// </summary>
	/// <returns>
	/// 返回是否有ListButton组件
	/// </returns>
	/// <param name='baseButton'>
	/// Base button.
	/// </param>
	public bool checkIsListButton(BaseButton baseButton)
	{
		// GetComponent also matches subclasses, so any ListButtonAcross or ListButtonVertical
		// counts.
		if(baseButton.GetComponent<ListButton>() != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// 检查是否是ClickButton
	/// </summary>
	/// <returns>
	/// 返回是否是ClickButton
	/// </returns>
	/// <param name='baseButton'>
	/// 组件
	/// </param>
	public bool checkIsClickButton(BaseButton baseButton)
	{
		if(baseButton.GetComponent<ClickButton>() != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// 公共按钮按下时的方法
	/// </summary>
	/// <param name='obj'>
	/// 基类类型的组件
	/// </param>
	public abstract bool commonTouchButton(BaseButton obj);
	/// <summary>
	/// 各个子类处理自己的离开方法
	/// </summary>
	/// <param name='obj'>
	/// 基类类型的组件
	/// </param>
	public abstract void commonLeaveButton(BaseButton obj);
	/// <summary>
	/// 各个子类处理自己的点击方法
	/// </summary>
	/// <param name='obj'>
	/// 基类类型的组件
	/// </param>
	public abstract void commonTapButton(BaseButton obj);
	/// <summary>
	/// 各个子类处理自己的拖动方法
	/// </summary>
	/// <param name='obj'>
	/// 基类类型的组件
	/// </param>
	public abstract void commonDragButton(BaseButton obj);
}
