// Unity 引擎的替身（stand-in for the Unity engine）：组件、Behaviour 与 MonoBehaviour
namespace UnityEngine
{
	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.guiTexture; }
		}

		public GUIText guiText
		{
			get { return gameObject.guiText; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void destroy()
		{
			destroyed = true;
			gameObject.components.Remove(this);
			Engine.send(this, "OnDestroy");
		}

		internal virtual Component copy(GameObject owner)
		{
			Component clone = (Component)MemberwiseClone();
			clone.awoken = false;
			clone.started = false;
			clone.gameObject = owner;
			owner.components.Add(clone);
			return clone;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Only a flag here: Frame still sends Start and Update to disabled MonoBehaviours, unlike
		/// Unity, which skips them.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, methodName = methodName, time = Time.time + time });
		}
	}
}
