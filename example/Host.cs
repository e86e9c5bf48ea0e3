/*
 * Turns one text command into game input or a direct call into game code. run splits the line on
 * spaces and dispatches on the first word: load a level, click, drag, press a key, wait, switch
 * platform, call a method, set a field or print the screen. Clicks and drags go through press,
 * which sets a touch or the mouse and then advances exactly one frame, so a click takes two frames
 * and a drag twelve. send and set find their target by reflection, either as a named scene
 * object's components or as a type in the game's assembly, and convert turns the text argument
 * into the needed type. Any exception inside run is printed as a "failed:" line instead of
 * escaping.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 宿主的命令：做 Unity 的那一份工作（帧、输入、平台、场景），以及游戏中缺席部分的调用（send、set）
/// </summary>
public class Host
{
	//拖动分几帧移动
	private const int DRAG_STEPS = 10;

	public static void run(string line)
	{
		// Empty entries are dropped, so a run of spaces separates words like a single space, and
		// arguments that send and set rejoin come back with single spaces.
		string[] words = line.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		try
		{
			switch (words[0])
			{
			case "level":
				Engine.LoadLevel(int.Parse(words[1]));
				Scenes.build(Application.loadedLevel);
				Engine.Frame();
				break;
			case "click":
				press(point(words, 1), TouchPhase.Began);
				press(point(words, 1), TouchPhase.Ended);
				break;
			case "drag":
				press(point(words, 1), TouchPhase.Began);
				// Ten Moved frames step evenly toward the end point, and the last one lands on it:
				// a drag from 100 0 to 150 0 moves to 105, 110 and so on up to 150, then Ended is
				// sent at 150.
				for (int step = 1; step <= DRAG_STEPS; step++)
				{
					Vector2 from = point(words, 1);
					Vector2 to = point(words, 3);
					press(new Vector2(from.x + (to.x - from.x) * step / DRAG_STEPS, from.y + (to.y - from.y) * step / DRAG_STEPS), TouchPhase.Moved);
				}
				press(point(words, 3), TouchPhase.Ended);
				break;
			case "key":
				Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Engine.Frame();
				break;
			case "wait":
				Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "platform":
				// Any word but android selects the desktop player, which makes press use the
				// mouse; no frame runs here.
				Application.platform = words[1] == "android" ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
				break;
			case "send":
				// Everything after the method name becomes one string argument; with nothing
				// there, only methods without parameters can match.
				send(words[1], words[2], words.Length > 3 ? string.Join(" ", words, 3, words.Length - 3) : null);
				break;
			case "set":
				set(words[1], string.Join(" ", words, 2, words.Length - 2));
				break;
			case "screen":
				Console.Write(Engine.ListScreen());
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
			}
		}
		catch (Exception e)
		{
			// Methods called by reflection wrap their exception in TargetInvocationException, so
			// the inner message is printed; a missing argument word shows up here as an index
			// error.
			Console.WriteLine("failed: " + line + ": " + (e is TargetInvocationException ? e.InnerException : e).Message);
		}
	}

	private static Vector2 point(string[] words, int index)
	{
		return new Vector2(float.Parse(words[index], CultureInfo.InvariantCulture), float.Parse(words[index + 1], CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// 一帧的按下、移动或抬起：手机上是触摸，电脑上是鼠标
	/// </summary>
	private static void press(Vector2 position, TouchPhase phase)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			Touch touch = new Touch();
			touch.position = position;
			touch.phase = phase;
			Input.SetTouches(touch);
		}
		else
		{
			// The button counts as held for Began and Moved and released on Ended, so a click is
			// one press frame followed by one release frame.
			Input.SetMouse(position, phase != TouchPhase.Ended);
		}
		Engine.Frame();
	}

	/// <summary>
	/// 调用场景物体组件上的方法，或某个类的静态方法
	/// </summary>
	private static void send(string target, string methodName, string arg)
	{
		GameObject go = Engine.Find(target);
		Type found = typeof(GameData).Assembly.GetType(target);
		// A scene object with this name wins over a type with the same name; the type is used only
		// when no object is found, and its methods are then invoked without an instance.
		object[] owners = go != null ? (object[])go.GetComponents<Component>() : found != null ? new object[]{found} : new object[0];
		foreach (object owner in owners)
		{
			Type type = owner as Type ?? owner.GetType();
			// Non-public and inherited static methods count too; the first method whose name and
			// parameter count both match is called and ends the search.
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (method.Name != methodName || parameters.Length != (arg == null ? 0 : 1))
				{
					continue;
				}
				object result = method.Invoke(owner is Type ? null : owner, arg == null ? null : new object[]{convert(arg, parameters[0].ParameterType)});
				if (method.ReturnType != typeof(void))
				{
					// Only non-void results print, as "= " followed by the value, which is what
					// the tests read back.
					Console.WriteLine("= " + result);
				}
				return;
			}
		}
		throw new ArgumentException("no " + methodName + " on " + target);
	}

	/// <summary>
	/// 设置类的静态字段，或场景物体组件上的字段
	/// </summary>
	private static void set(string name, string value)
	{
		// The split is at the last dot, so "GameData.isFail" gives the type GameData and the field
		// isFail; a name without a dot throws, and run reports it.
		string owner = name.Substring(0, name.LastIndexOf('.'));
		string fieldName = name.Substring(owner.Length + 1);
		if (owner == "FileData")
		{
			throw new ArgumentException("the saved game changes only through play, the settings screen and billing");
		}
		// Unlike send, a public static field of a type takes precedence over a scene object with
		// the same name.
		Type type = typeof(GameData).Assembly.GetType(owner);
		FieldInfo field = type != null ? type.GetField(fieldName, BindingFlags.Static | BindingFlags.Public) : null;
		if (field != null)
		{
			field.SetValue(null, convert(value, field.FieldType));
			return;
		}
		GameObject go = Engine.Find(owner);
		foreach (Component component in go != null ? go.GetComponents<Component>() : new Component[0])
		{
			field = component.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public);
			if (field != null)
			{
				field.SetValue(component, convert(value, field.FieldType));
				return;
			}
		}
		throw new ArgumentException("no field " + name);
	}

	private static object convert(string value, Type type)
	{
		if (type.IsEnum)
		{
			return Enum.Parse(type, value);
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			// A component argument is named by its scene object, and the component is picked by
			// its type's short name.
			return Engine.Find(value).GetComponent(type.Name);
		}
		// The invariant culture makes "0.5" parse the same on every locale; for a string target
		// the text passes through unchanged.
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}
