using UnityEngine;

/// <summary>
/// 死亡界面的点击
/// </summary>
public class DieClickUI : MonoBehaviour
{
	//生命值是否耗尽
	public bool isLimit;
}
