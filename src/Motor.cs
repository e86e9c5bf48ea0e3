using UnityEngine;

/// <summary>
/// 摩托
/// </summary>
public class Motor : MonoBehaviour
{
	/// <summary>
	/// Tests set this body's velocity to drive the biker's brake lean.
	/// </summary>
	public Rigidbody motorRigidbody;
	//车身
	public GameObject motorBody;
	//耐久：可重试的次数
	public int retryCount;
}
