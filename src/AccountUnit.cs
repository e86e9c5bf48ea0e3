using UnityEngine;

/// <summary>
/// 结算条目
/// </summary>
public class AccountUnit : MonoBehaviour
{
	//金币数
	public GUIText destribe;
	//描述
	public GUIText text;
	//图标
	public GUITexture sign;
}
