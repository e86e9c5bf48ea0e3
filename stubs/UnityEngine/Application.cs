// Unity 引擎的替身（stand-in for the Unity engine）：平台、场景序号、屏幕大小与时间，由宿主程序设置
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer,
		Android,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static int loadedLevel;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed here; Unity reports the real display size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		//每帧固定的时间步长
		public const float step = 0.02f;
		public static float time;
		public static float realtimeSinceStartup;
		public static float fixedDeltaTime = step;
	}
}
