/// <summary>
/// 游戏提示
/// </summary>
public class Tips
{
	/// <summary>
	/// tipOne and tipTwo index this array, so with five entries both stay between 0 and 4.
	/// </summary>
	public static string[] tipsArray = new string[]
	{
		"在空中拉头或压头可以做出翻滚。",
		"落地时让两个轮子同时着地。",
		"刹车时车手会向后压。",
		"使用氮气可以冲上更高的坡。",
		"吃到所有的金币道具有额外奖励。",
	};
	//显示的两条提示
	public static int tipOne;
	public static int tipTwo = 1;
}
