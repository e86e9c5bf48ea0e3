/*
 * Deactivates its object and all children when setFalse is called, e.g. as an animation event.
 */
using UnityEngine;

/// <summary>
/// 动画事件处理
/// </summary>
public class EventAnimation : MonoBehaviour
{
	public void setFalse()
	{
		this.gameObject.SetActiveRecursively(false);
	}
}
