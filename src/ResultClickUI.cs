using UnityEngine;

/// <summary>
/// 结算界面的点击
/// </summary>
public class ResultClickUI : MonoBehaviour
{
	/// <summary>
	/// 结算界面的状态
	/// </summary>
	public enum STATE
	{
		accountListDisplaying,
		accountListShow,
		lastUIShow,
		tips,
		rate,
		wait,
	}

	/// <summary>
	/// While counting, it goes from displaying to wait to show. Tips and rate fall back to
	/// lastUIShow.
	/// </summary>
	public STATE resultState;
	//结算继续按钮
	public GUITexture accountNextButtonGui;
}
