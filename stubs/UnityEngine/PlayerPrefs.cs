// Unity 引擎的替身（stand-in for the Unity engine）：存档放在文本文件里，路径取环境变量 PLAYERPREFS，否则为当前目录的 PlayerPrefs.txt
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;

		private static string path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		private static Dictionary<string, string> load()
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						int index = line.IndexOf('=');
						values[line.Substring(0, index)] = line.Substring(index + 1);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return load().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		/// <summary>
		/// Only changes memory; the file is written only by Save, unlike Unity, which also writes
		/// prefs when the application quits.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			load()[key] = value.ToString();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in load())
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(path, lines);
		}

		internal static void reset()
		{
			values = null;
		}
	}
}
