// Unity 引擎的替身（stand-in for the Unity engine）：Android 的 Activity 只在 Android 平台上存在，打印每个调用，
// 有返回值的调用答默认值（0、false）或宿主为该调用设定的值。广告与支付不重建：从不回答"已支付"。
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		//宿主为某个调用设定的回答
		public static Dictionary<string, object> answers = new Dictionary<string, object>();

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine(("android: " + methodName + " " + string.Join(" ", args)).TrimEnd());
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			object answer;
			return answers.TryGetValue(methodName, out answer) ? (T)Convert.ChangeType(answer, typeof(T)) : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		private static AndroidJavaObject activity = new AndroidJavaObject();
		private string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		/// <summary>
		/// Only UnityPlayer.currentActivity on Android returns an object; Unity reads any static
		/// Java field.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			if (Application.platform == RuntimePlatform.Android && className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
			{
				return (T)(object)activity;
			}
			return default(T);
		}
	}
}
