/*
 * Static save data. The static constructor loads every value from PlayerPrefs on first access, and
 * each save method writes one key and flushes at once. Values are 0/1 switches, counts or bit
 * masks.
 */
using UnityEngine;

/// <summary>
/// 存档数据，第一次使用时从 PlayerPrefs 读出
/// </summary>
public class FileData
{
	//金币
	public static int coinCount;
	//星星
	public static int starCount;
	//是否去广告
	public static int adFree;
	//1 表示重力控制，0 表示按键控制
	public static int isUseGravity;
	//音乐开关
	public static int music;
	//音效开关
	public static int sounds;
	//拥有的摩托（按位）
	public static int haveMotor;
	//已提醒可买的摩托（按位）
	public static int remindBuyNewBike;
	//完成关卡的次数，用于评论提示
	private static int rateAddCount;
	//是否已经显示过评论
	private static int isRate;
	//车库里新的摩托（按位）
	private static int garageIsNew;

	static FileData()
	{
		load();
	}

	/// <summary>
	/// 从 PlayerPrefs 读出，第一次启动时用默认值
	/// </summary>
	private static void load()
	{
		coinCount = PlayerPrefs.GetInt("coinCount", 0);
		starCount = PlayerPrefs.GetInt("starCount", 0);
		adFree = PlayerPrefs.GetInt("adFree", 0);
		isUseGravity = PlayerPrefs.GetInt("isUseGravity", 0);
		// On a fresh save, music and sounds default to on.
		music = PlayerPrefs.GetInt("music", 1);
		sounds = PlayerPrefs.GetInt("sounds", 1);
		// A default of 1 sets bit 0, so the first motor is owned from the start.
		haveMotor = PlayerPrefs.GetInt("haveMotor", 1);
		remindBuyNewBike = PlayerPrefs.GetInt("remindBuyNewBike", 0);
		rateAddCount = PlayerPrefs.GetInt("rateAddCount", 0);
		isRate = PlayerPrefs.GetInt("isRate", 0);
		garageIsNew = PlayerPrefs.GetInt("garageIsNew", 0);
	}

	private static void save(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		// Flushing on every write keeps each single change on disk immediately.
		PlayerPrefs.Save();
	}

	public static void saveCoin()
	{
		save("coinCount", coinCount);
	}

	public static void saveIsUseGravity()
	{
		save("isUseGravity", isUseGravity);
	}

	public static void saveMusic()
	{
		save("music", music);
	}

	public static void saveSound()
	{
		save("sounds", sounds);
	}

	public static void saveRemindBuyNewBike()
	{
		save("remindBuyNewBike", remindBuyNewBike);
	}

	/// <summary>
	/// 又完成一关，计入评论提示
	/// </summary>
	public static void setRateAddCount()
	{
		rateAddCount++;
		save("rateAddCount", rateAddCount);
	}

	/// <summary>
	/// 记下已经显示过评论
	/// </summary>
	public static void saveRate()
	{
		isRate = 1;
		save("isRate", isRate);
	}

	/// <summary>
	/// 车库里标记该摩托为新
	/// </summary>
	public static void setGarageIsNew(int index)
	{
		// This sets one bit and keeps the rest: index 2 adds 4. C# masks int shift counts to five
		// bits, so index 32 sets bit 0 again.
		garageIsNew |= 1 << index;
		save("garageIsNew", garageIsNew);
	}
}
