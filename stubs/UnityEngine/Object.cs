// Unity 引擎的替身（stand-in for the Unity engine）：对象的基类、复制与销毁
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		//已销毁的对象与 null 相等，和 Unity 一样
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here; any other Object fails the cast, unlike Unity,
			// which also clones components and assets.
			GameObject copy = ((GameObject)original).copy(null, new Dictionary<Object, Object>());
			copy.name = original.name + "(Clone)";
			copy.awakeTree();
			return copy;
		}

		/// <summary>
		/// Destruction happens at once here, unlike Unity, which delays it until after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			DestroyImmediate(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj != null)
			{
				obj.destroy();
			}
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		internal virtual void destroy()
		{
			destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// 复制后把字段里指向原层级的引用换成副本，数组和列表各自复制
		/// </summary>
		internal static object remap(object value, Dictionary<Object, Object> map)
		{
			Object obj = value as Object;
			if ((object)obj != null)
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : obj;
			}
			IList list = value as IList;
			if (list == null)
			{
				return value;
			}
			IList result = value is Array ? (IList)((Array)value).Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
			for (int i = 0; i < result.Count; i++)
			{
				result[i] = remap(result[i], map);
			}
			return result;
		}

		internal static void remapFields(object target, Dictionary<Object, Object> map)
		{
			for (Type type = target.GetType(); type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.DeclaringType.Namespace != "UnityEngine" && !field.FieldType.IsValueType)
					{
						field.SetValue(target, remap(field.GetValue(target), map));
					}
				}
			}
		}
	}
}
