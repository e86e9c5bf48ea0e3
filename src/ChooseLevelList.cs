/*
 * Records whether the level list is hidden or shown.
 */
using UnityEngine;

/// <summary>
/// 选关列表
/// </summary>
public class ChooseLevelList : MonoBehaviour
{
	public enum STATE
	{
		hide,
		show,
	}

	public STATE myState;
}
