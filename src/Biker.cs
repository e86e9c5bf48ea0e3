/*
 * Loads a rider model named after the runtime class under a given parent and keeps its root and
 * five limbs. It then switches their Rigidbodies between kinematic, driven by the ride, and free,
 * thrown off.
 */
using UnityEngine;

/// <summary>
/// 车手基类：模型和布娃娃的肢体
/// </summary>
public class Biker : MonoBehaviour
{
	//车手模型
	public GameObject biker;
	public Transform root;
	public Transform head;
	public Transform leftFoot;
	public Transform leftHand;
	public Transform rightFoot;
	public Transform rightHand;

	/// <summary>
	/// 在 parent 下加载车手模型（Resources 里 Biker/ 加类名），找到肢体
	/// </summary>
	public void loadBiker(GameObject parent, CT_Biker ct, AnimationCurve curve)
	{
		// GetType gives the runtime subclass, so each rider type loads its own model under Biker/.
		biker = Instantiate(Func.resourceLoad("Biker/" + GetType().ToString())) as GameObject;
		biker.transform.parent = parent.transform;
		biker.transform.position = parent.transform.position;
		root = biker.transform.Find("root");
		head = root.Find("head");
		leftFoot = root.Find("leftFoot");
		leftHand = root.Find("leftHand");
		rightFoot = root.Find("rightFoot");
		rightHand = root.Find("rightHand");
	}

	/// <summary>
	/// 布娃娃连到摩托上：肢体由动作驱动
	/// </summary>
	public void handleRagdoll()
	{
		setKinematic(true);
	}

	/// <summary>
	/// 放开布娃娃，车手弹飞
	/// </summary>
	public void over()
	{
		setKinematic(false);
	}

	private void setKinematic(bool isKinematic)
	{
		foreach (Transform limb in new Transform[]{root, head, leftFoot, leftHand, rightFoot, rightHand})
		{
			// All six transforms, root included, must carry a Rigidbody.
			limb.rigidbody.isKinematic = isKinematic;
		}
	}
}
