using UnityEngine;

/// <summary>
/// 暂停控制
/// </summary>
public class CT_Pause : MonoBehaviour
{
	//是否在暂停中的设置界面
	public bool isInSetting;
}
