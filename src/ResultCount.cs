/// <summary>
/// 结算
/// </summary>
public class ResultCount
{
	/// <summary>
	/// 任务完成情况：0 为未完成
	/// </summary>
	public enum MENT
	{
		COMPLETE_MEN = 1,
		JUST_COMPLETE_MEN = 2,
	}
}
