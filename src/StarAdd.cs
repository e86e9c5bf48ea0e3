/*
 * Turns a result star and its children on with the StarAdd clip, or off.
 */
using UnityEngine;

/// <summary>
/// 结算界面的星星
/// </summary>
public class StarAdd : MonoBehaviour
{
	public void display()
	{
		gameObject.SetActiveRecursively(true);
		animation.Play("StarAdd");
	}

	public void reset()
	{
		gameObject.SetActiveRecursively(false);
	}
}
