using UnityEngine;

/// <summary>
/// 车库界面
/// </summary>
public class GarageDisplayUI : MonoBehaviour
{
	public MainUI mainUI;
}
