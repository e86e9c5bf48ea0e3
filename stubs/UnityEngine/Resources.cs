// Unity 引擎的替身（stand-in for the Unity engine）：宿主登记的预设体，或 Resources/<path>.png 占位贴图，找不到返回 null
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		private static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (assets.TryGetValue(path, out asset))
			{
				return asset;
			}
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
			{
				return null;
			}
			asset = new Texture();
			asset.name = Path.GetFileName(path);
			assets[path] = asset;
			return asset;
		}

		/// <summary>
		/// Empty here, unlike Unity, which frees loaded assets that nothing references.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}

		/// <summary>
		/// 宿主：把一个物体登记为该路径的预设体，它从此不在场景中
		/// </summary>
		public static void Register(string path, GameObject prefab)
		{
			prefab.isAsset = true;
			assets[path] = prefab;
		}

		internal static void reset()
		{
			assets.Clear();
		}
	}
}
