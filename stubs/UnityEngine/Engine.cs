// Unity 引擎的替身（stand-in for the Unity engine）：宿主程序用它驱动帧循环、加载场景、看屏幕
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public float time;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();

		/// <summary>
		/// 换场景：销毁当前场景里没有 DontDestroyOnLoad 的物体
		/// </summary>
		public static void LoadLevel(int level)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.inScene && go.transform.parent == null && !go.kept)
				{
					go.destroy();
				}
			}
			Application.loadedLevel = level;
		}

		/// <summary>
		/// 一切从头开始（测试用）：清空场景、预设体、时间、输入和存档缓存
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				go.destroy();
			}
			invokes.Clear();
			Resources.reset();
			PlayerPrefs.reset();
			Input.reset();
			AndroidJavaObject.answers.Clear();
			Time.time = Time.realtimeSinceStartup = 0;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.loadedLevel = 0;
		}

		/// <summary>
		/// 一帧：Start、Update、FixedUpdate，到时的 Invoke，动画推进
		/// </summary>
		public static void Frame()
		{
			Time.time += Time.step;
			Time.realtimeSinceStartup += Time.step;
			GameObject[] scene = objects.ToArray();
			// Each frame sends FixedUpdate exactly once, after Update, unlike Unity, where
			// FixedUpdate runs on its own fixed timestep, zero or more times per frame, before
			// Update.
			foreach (string message in new string[] { "Start", "Update", "FixedUpdate" })
			{
				foreach (GameObject go in scene)
				{
					if (!go.inScene || !go.activeInHierarchy)
					{
						continue;
					}
					foreach (Component component in go.components.ToArray())
					{
						if (component.destroyed || !(component is MonoBehaviour) || (message == "Start") == component.started)
						{
							continue;
						}
						component.started = true;
						send(component, message);
					}
				}
			}
			foreach (Invocation invocation in invokes.ToArray())
			{
				if (invocation.time <= Time.time + 0.0001f)
				{
					invokes.Remove(invocation);
					if (!invocation.target.destroyed)
					{
						send(invocation.target, invocation.methodName);
					}
				}
			}
			foreach (GameObject go in scene)
			{
				if (go.inScene && go.activeInHierarchy && go.animation != null)
				{
					go.animation.advance();
				}
			}
			Input.endFrame();
		}

		/// <summary>
		/// 按游戏时间走若干帧
		/// </summary>
		public static void Wait(float seconds)
		{
			float end = Time.time + seconds - 0.0001f;
			while (Time.time < end)
			{
				Frame();
			}
		}

		/// <summary>
		/// 场景中（包括未激活的）第一个叫这个名字的物体
		/// </summary>
		public static GameObject Find(string name)
		{
			return objects.Find(go => go.inScene && go.name == name);
		}

		public static Type findType(string className)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(className);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}

		/// <summary>
		/// 调用组件上的方法（可以是基类里的私有方法），异常打印出来，帧照常继续
		/// </summary>
		public static object send(Component target, string methodName, object value = null)
		{
			for (Type type = target.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.Name == methodName && method.GetParameters().Length == (value == null ? 0 : 1))
					{
						try
						{
							return method.Invoke(target, value == null ? null : new object[] { value });
						}
						catch (TargetInvocationException e)
						{
							Console.WriteLine("error: " + target.name + "." + methodName + ": " + e.InnerException.ToString().Split('\n')[0].Trim());
							return null;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 屏幕：按顺序列出激活的 GUIText、GUITexture 和正在播放的动画
		/// </summary>
		public static string ListScreen()
		{
			StringBuilder screen = new StringBuilder();
			foreach (GameObject go in objects)
			{
				if (!go.inScene || !go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component component in go.components)
				{
					GUIText text = component as GUIText;
					GUITexture texture = component as GUITexture;
					Animation animation = component as Animation;
					if (text != null && text.enabled)
					{
						screen.AppendLine("text " + go.name + ": " + text.text);
					}
					else if (texture != null && texture.enabled)
					{
						screen.AppendLine("texture " + go.name + ": " + (texture.texture != null ? texture.texture.name : "-") + " " + texture.GetScreenRect());
					}
					else if (animation != null)
					{
						foreach (AnimationState state in animation.states)
						{
							if (state.enabled && state.normalizedTime < 1)
							{
								screen.AppendLine("animation " + go.name + ": " + state.name);
							}
						}
					}
				}
			}
			return screen.ToString();
		}
	}
}
