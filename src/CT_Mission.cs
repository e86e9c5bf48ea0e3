using UnityEngine;

/// <summary>
/// 本关的任务
/// </summary>
public class CT_Mission : MonoBehaviour
{
	//三个任务的描述
	public string[] missionDestribe = new string[3];
}
