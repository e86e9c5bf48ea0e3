/*
 * Sets up each test from scratch and runs Host commands for it. fresh points the prefs at a new
 * temporary file, resets the engine and clears the static game data, and run captures whatever the
 * commands print. Tests run one at a time because they all share this static state and the
 * console.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 测试的准备：每个测试从头开始，新的存档文件，静态数据回到初始值
/// </summary>
public class Play
{
	public static void fresh()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));
		Engine.Reset();
		foreach (Type type in new Type[]{typeof(FileData), typeof(GameData), typeof(GamingStorageData), typeof(Platform), typeof(TextureUnload)})
		{
			reinit(type);
		}
	}

	/// <summary>
	/// 静态字段回到初始值（列表为空），FileData 重新读存档
	/// </summary>
	public static void reinit(Type type)
	{
		foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (!field.IsLiteral)
			{
				// Value types get their default, generic types such as lists get a new empty
				// instance, and every other type gets null, so arrays come back null rather than
				// with their declared values.
				field.SetValue(null, field.FieldType.IsValueType || field.FieldType.IsGenericType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
		if (type == typeof(FileData))
		{
			type.GetMethod("load", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
		}
	}

	/// <summary>
	/// 在启动程序里逐行运行命令，返回打印的内容
	/// </summary>
	public static string run(params string[] lines)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
			{
				Host.run(line);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static T find<T>(string name) where T : Component
	{
		return Engine.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// 一帧的鼠标
	/// </summary>
	public static void mouse(float x, float y, bool held)
	{
		Input.SetMouse(new Vector2(x, y), held);
		Engine.Frame();
	}
}
