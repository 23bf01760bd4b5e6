// Stand-in for the Unity engine, which cannot be had here: only the members that the scripts in
// src/ and their host call, doing that work in plain C#.
using System.Collections.Generic;
using System.Linq;

#pragma warning disable CS0660, CS0661 // == keeps reference identity, so Equals and GetHashCode stay as they are

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object. A destroyed object compares equal to null.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		/// <summary>
		/// At once, not at the end of the frame: sends OnDestroy to the behaviours of a GameObject,
		/// and marks them and the object destroyed. Stopping their coroutines is left to OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			foreach (Component component in ((GameObject)obj).components)
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
					behaviour.Send("OnDestroy");
				component.destroyed = true;
			}
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string name;
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				Engine.behaviours.Add(behaviour);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		/// <summary>
		/// The components of type T on this object, then on each child in the order it was
		/// parented, and so on down. An inactive object and all below it are left out unless
		/// includeInactive.
		/// </summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			if (includeInactive || gameObject.activeSelf)
			{
				found.AddRange(gameObject.components.OfType<T>());
				foreach (Transform child in transform.children)
					found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
			}
			return found.ToArray();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parent;
		public Vector3 position { get; set; }

		public void SetParent(Transform parent)
		{
			if (this.parent != null)
				this.parent.children.Remove(this);
			this.parent = parent;
			if (parent != null)
				parent.children.Add(this);
		}
	}
}
