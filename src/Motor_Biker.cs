using UnityEngine;

/// <summary>
/// 摩托上的车手位置
/// </summary>
public class Motor_Biker : MonoBehaviour
{
	public Controler controler;
}
