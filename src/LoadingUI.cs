using UnityEngine;

/// <summary>
/// 任务与加载界面
/// </summary>
public class LoadingUI : MonoBehaviour
{
	public MainUI mainUi;
	//下一关的任务界面
	public GameObject missionObj;
	//加载界面
	public GameObject loadingObj;

	/// <summary>
	/// 显示下一关的任务
	/// </summary>
	public void resultMissionDisplay()
	{
		missionObj.SetActiveRecursively(true);
	}

	/// <summary>
	/// 显示加载界面
	/// </summary>
	/// <param name='level'>
	/// 要加载的场景
	/// </param>
	public void displayLoading(int level)
	{
		// The mission view is hidden first, so only the loading screen is on show.
		missionObj.SetActiveRecursively(false);
		loadingObj.SetActiveRecursively(true);
	}
}
