/*
 * Keeps each level card's reflection a fixed distance below the card.
 */
using UnityEngine;

/// <summary>
/// 选关界面
/// </summary>
public class ChooseLevelDisplay : MonoBehaviour
{
	public MainUI mainUI;
	public ChooseLevelList chooseLevelList;
	//关卡卡片和它们的倒影
	public Transform[] levelCards;
	public Transform[] reflects;
	//倒影在卡片下方的距离
	public float reflectDiff;

	/// <summary>
	/// 倒影跟随卡片
	/// </summary>
	public void reflectFollow()
	{
		for (int index = 0; index < levelCards.Length; index++)
		{
			// reflects must be at least as long as levelCards; any extra reflections are left
			// alone.
			reflects[index].position = levelCards[index].position - new Vector3(0, reflectDiff, 0);
		}
	}
}
