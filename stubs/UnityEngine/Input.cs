// Unity 引擎的替身（stand-in for the Unity engine）：输入由宿主程序设置，按下与抬起只在一帧里为真
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
		Canceled,
	}

	public enum KeyCode
	{
		None,
		Escape,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		private static bool mouseHeld;
		private static bool mouseDown;
		private static bool mouseUp;
		private static KeyCode keyDown;
		private static Touch[] frameTouches = new Touch[0];

		public static Touch[] touches
		{
			get { return frameTouches; }
		}

		public static int touchCount
		{
			get { return frameTouches.Length; }
		}

		/// <summary>
		/// The button argument is ignored, so every button reports the one held state, unlike
		/// Unity, where buttons 0, 1 and 2 are tracked separately.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return mouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}

		/// <summary>
		/// 宿主：下一帧鼠标的位置与左键
		/// </summary>
		public static void SetMouse(Vector3 position, bool held)
		{
			mousePosition = position;
			mouseDown = held && !mouseHeld;
			mouseUp = !held && mouseHeld;
			mouseHeld = held;
		}

		/// <summary>
		/// 宿主：下一帧的触摸；第一个手指同时模拟鼠标，和 Unity 在手机上一样
		/// </summary>
		public static void SetTouches(params Touch[] touches)
		{
			frameTouches = touches;
			if (touches.Length > 0)
			{
				SetMouse(touches[0].position, touches[0].phase != TouchPhase.Ended && touches[0].phase != TouchPhase.Canceled);
			}
		}

		/// <summary>
		/// 宿主：下一帧按下的键
		/// </summary>
		public static void SetKey(KeyCode key)
		{
			keyDown = key;
		}

		internal static void endFrame()
		{
			mouseDown = mouseUp = false;
			keyDown = KeyCode.None;
			frameTouches = new Touch[0];
		}

		internal static void reset()
		{
			endFrame();
			mouseHeld = false;
			mousePosition = Vector3.zero;
		}
	}
}
