using UnityEngine;

/// <summary>
/// 跟随摩托的相机
/// </summary>
public class FollowMotor : MonoBehaviour
{
	//显示 GUI 模型的相机
	public Camera guiModelCamera;
}
