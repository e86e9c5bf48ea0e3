using UnityEngine;

/// <summary>
/// 摩托控制
/// </summary>
public class CT_Motor : MonoBehaviour
{
	//是否在拉头
	public bool isPitchUp;
	public Motor myMotor;
}
