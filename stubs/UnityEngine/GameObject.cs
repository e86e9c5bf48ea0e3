// Unity 引擎的替身（stand-in for the Unity engine）：场景里的物体，带组件、激活状态和层级
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		//Resources 里的预设体，不在场景中
		internal bool isAsset;
		//DontDestroyOnLoad
		internal bool kept;
		private Transform myTransform;

		public GameObject(string name)
		{
			this.name = name;
			myTransform = new Transform();
			myTransform.gameObject = this;
			components.Add(myTransform);
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return myTransform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		internal bool inScene
		{
			get { return !destroyed && !transform.root.gameObject.isAsset; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		/// <summary>
		/// Only sets the flag and sends Awake to components that have not had it; unlike Unity, no
		/// OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			awakeTree();
		}

		public void SetActiveRecursively(bool value)
		{
			activeSelf = value;
			foreach (Transform child in transform.children)
			{
				child.gameObject.SetActiveRecursively(value);
			}
			awakeTree();
		}

		/// <summary>
		/// 物体第一次处于激活状态时，给还没醒的组件发 Awake
		/// </summary>
		internal void awakeTree()
		{
			if (!inScene || !activeInHierarchy)
			{
				return;
			}
			foreach (Component component in components.ToArray())
			{
				if (!component.awoken)
				{
					component.awoken = true;
					Engine.send(component, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.awakeTree();
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Engine.findType(className));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			awakeTree();
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> result = new List<T>();
			foreach (Component component in components)
			{
				if (component is T)
				{
					result.Add((T)component);
				}
			}
			return result.ToArray();
		}

		public Component GetComponent(string className)
		{
			foreach (Component component in components)
			{
				if (component.GetType().Name == className)
				{
					return component;
				}
			}
			return null;
		}

		/// <summary>
		/// 对每个组件调用该方法（动画事件、UnitySendMessage）
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				Engine.send(component, methodName, value);
			}
		}

		internal override void destroy()
		{
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.destroy();
			}
			//和 Unity 一样，OnDestroy 时物体上的组件都还在
			foreach (Component component in components.ToArray())
			{
				Engine.send(component, "OnDestroy");
			}
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			transform.parent = null;
			destroyed = true;
			Engine.objects.Remove(this);
		}

		/// <summary>
		/// Instantiate：复制整个层级，再把引用指向副本
		/// </summary>
		internal GameObject copy(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject result = new GameObject(name);
			result.activeSelf = activeSelf;
			result.transform.parent = parent;
			result.transform.position = transform.position;
			result.transform.rotation = transform.rotation;
			map[this] = result;
			map[transform] = result.transform;
			foreach (Component component in components)
			{
				if (component != transform)
				{
					map[component] = component.copy(result);
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.copy(result.transform, map);
			}
			if (parent == null)
			{
				foreach (KeyValuePair<Object, Object> pair in map)
				{
					if (pair.Value is Component)
					{
						remapFields(pair.Value, map);
					}
				}
			}
			return result;
		}
	}
}
