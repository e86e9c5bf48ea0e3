/*
 * Builds a bare button on a GUITexture that spans 100 to 300 on both axes and records each
 * delegate call by name. It then feeds mouse or touch frames to check the order of the calls and
 * the values a list button's drag reports.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// 按钮的输入：单击按钮的代理顺序，列表按钮的拖动
/// </summary>
public class ButtonTests
{
	private List<string> calls = new List<string>();

	public ButtonTests()
	{
		Play.fresh();
	}

	private T button<T>() where T : BaseButton
	{
		GameObject go = new GameObject("Button");
		go.SetActive(false);
		go.AddComponent<GUITexture>().pixelInset = new Rect(100, 100, 200, 200);
		T result = go.AddComponent<T>();
		result.touchDelegate = delegate(BaseButton obj) { calls.Add("touch"); return true; };
		result.clickDelegate = delegate(BaseButton obj) { calls.Add("click"); };
		result.leaveDelegate = delegate(BaseButton obj) { calls.Add("leave"); };
		result.dragDelegate = delegate(BaseButton obj) { calls.Add(string.Format("drag {0} {1:0.#####} {2:0.#####}", obj.dir, obj.diff, obj.speed)); };
		// The object is activated only after all four delegates are set, so activation already
		// finds them in place.
		go.SetActive(true);
		return result;
	}

	[Fact]
	public void mouseClickCallsTouchClickLeave()
	{
		button<ClickButton>();
		Play.mouse(150, 150, true);
		Play.mouse(150, 150, false);
		Assert.Equal(new string[]{"touch", "click", "leave"}, calls);
	}

	[Fact]
	public void releaseOutsideLeavesWithoutClick()
	{
		ClickButton clickButton = button<ClickButton>();
		Play.mouse(150, 150, true);
		// 350 lies past the texture's right edge at 300, so the release gives leave without click
		// and the button returns to WAIT.
		Play.mouse(350, 150, false);
		Assert.Equal(new string[]{"touch", "leave"}, calls);
		Assert.Equal(BaseButton.ButtonState.WAIT, clickButton.newState);
	}

	[Fact]
	public void androidTapCallsTouchClickLeave()
	{
		Application.platform = RuntimePlatform.Android;
		button<ClickButton>();
		foreach (TouchPhase phase in new TouchPhase[]{TouchPhase.Began, TouchPhase.Ended})
		{
			Touch touch = new Touch();
			touch.position = new Vector2(150, 150);
			touch.phase = phase;
			Input.SetTouches(touch);
			Engine.Frame();
		}
		Assert.Equal(new string[]{"touch", "click", "leave"}, calls);
	}

	[Fact]
	public void acrossDragCapsSpeedThenGivesDirAndDiff()
	{
		button<ListButtonAcross>();
		Play.mouse(110, 150, true);
		//一帧移动 30 像素：速度超过上限
		Play.mouse(140, 150, true);
		//一秒后向左 20 像素
		Engine.Wait(0.98f);
		Play.mouse(120, 150, true);
		Play.mouse(120, 150, false);
		// The first move, 30 pixels in one frame, reports the same capped 0.014 and 0.7 on both
		// axes; the 20-pixel move back about a second later reports negative values that differ
		// between the axes.
		Assert.Equal(new string[]{"drag 10000 0.014 0.7", "drag 10001 -0.0175 -0.01716", "leave"}, calls);
	}

	[Fact]
	public void verticalDragCapsSpeedThenGivesDirAndDiff()
	{
		button<ListButtonVertical>();
		Play.mouse(150, 110, true);
		Play.mouse(150, 140, true);
		Engine.Wait(0.98f);
		Play.mouse(150, 120, true);
		Play.mouse(150, 120, false);
		Assert.Equal(new string[]{"drag 10002 0.014 0.7", "drag 10003 -0.02917 -0.02859", "leave"}, calls);
	}

	[Fact]
	public void acrossDoesNothingWhileOver()
	{
		button<ListButtonAcross>();
		// With this flag set even touch and leave stay silent; Play.fresh resets GameData, so the
		// flag does not reach the next test.
		GameData.isOver = true;
		Play.mouse(110, 150, true);
		Play.mouse(140, 150, true);
		Play.mouse(140, 150, false);
		Assert.Empty(calls);
	}
}
