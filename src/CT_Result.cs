using UnityEngine;

/// <summary>
/// 本关的结果
/// </summary>
public class CT_Result : MonoBehaviour
{
	//本关新获得的星星
	public int getStarCount;
	//是否刷新重试次数记录
	public bool isFlushRetryCount;
	//是否刷新通关用时记录
	public bool isFlushCompleteTime;
	//三个任务的完成情况（ResultCount.MENT）
	public int[] completeSituation = new int[3];
	//是否解锁了新关卡
	public bool isLockNewLevel;
}
