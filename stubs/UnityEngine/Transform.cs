// Unity 引擎的替身（stand-in for the Unity engine）：位置、旋转与父子层级（位置为世界坐标，子物体不随父物体移动）
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		private Transform myParent;

		public Transform parent
		{
			get { return myParent; }
			// Only moves the entry between child lists; Unity also sends OnTransformParentChanged,
			// which this skips.
			set
			{
				if (myParent != null)
				{
					myParent.children.Remove(this);
				}
				myParent = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Transform root
		{
			get { return myParent == null ? this : myParent.root; }
		}

		/// <summary>
		/// 按名字找子物体，可以用 "a/b" 的路径
		/// </summary>
		public Transform Find(string name)
		{
			Transform result = this;
			foreach (string part in name.Split('/'))
			{
				result = result.children.Find(child => child.name == part);
				if (result == null)
				{
					return null;
				}
			}
			return result;
		}
	}
}
