/// <summary>
/// 游戏运行时的数据
/// </summary>
public class GameData
{
	//车手序号
	public static int bikerIndex;
	//大关序号
	public static int bigMapIndex;
	//小关序号
	public static int smallMapIndex;
	//是否失败
	public static bool isFail;
	//是否结束
	public static bool isOver;
	//是否小屏幕
	public static bool isSmallScreen;
	//是否教学关
	public static bool isTeach;
	//每日加成的比例
	public static float addBounds;
	//连续成功的次数
	public static int successCount;
}
