/*
 * Shared helpers: loading a prefab as a GameObject, capping a throw velocity, and looking up
 * per-world coin rewards by GameData.bigMapIndex.
 */
using UnityEngine;

/// <summary>
/// 公共方法
/// </summary>
public class Func
{
	//弹飞速度的上限
	private const float MAX_VEL = 20.0f;
	//每个大关：一个金币道具的金币、完成关卡的金币、一颗新星星的金币
	private static int[] coinCount = new int[]{2, 8, 18, 32};
	private static int[] completeLevel = new int[]{50, 200, 450, 800};
	private static int[] starCoin = new int[]{20, 80, 180, 320};

	public static GameObject resourceLoad(string path)
	{
		return Resources.Load(path) as GameObject;
	}

	/// <summary>
	/// 限制弹飞的速度
	/// </summary>
	public static Vector3 limitVel(Vector3 vel)
	{
		if (vel.magnitude > MAX_VEL)
		{
			// The vector is scaled to length 20 with its direction kept: (30,40,0), of length 50,
			// becomes (12,16,0).
			return vel * (MAX_VEL / vel.magnitude);
		}
		return vel;
	}

	/// <summary>
	/// bigMapIndex must be 0 to 3 for these four-entry tables.
	/// </summary>
	public static int getCoinCount()
	{
		return coinCount[GameData.bigMapIndex];
	}

	public static int getCompleteLevel()
	{
		return completeLevel[GameData.bigMapIndex];
	}

	public static int getStarCoin()
	{
		return starCoin[GameData.bigMapIndex];
	}
}
