using UnityEngine;

/// <summary>
/// 全局定义
/// </summary>
public class GlobalDefine
{
	//屏幕相对 800x480 的缩放
	public static Vector2 screenScale;

	public static void init()
	{
		screenScale = new Vector2(Screen.width / 800.0f, Screen.height / 480.0f);
	}
}
