// Stand-in for the Unity engine (not Unity): the objects, components and transforms that the
// game's scripts call, in the plainest form that lets them run. Engine.cs drives them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unity's objects, components and transforms in their plainest form, where a destroyed object
	/// compares equal to null as in Unity. Unlike Unity, Instantiate drops its rotation argument,
	/// and a transform's position adds only its parent's position, with no parent rotation or
	/// scale.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.Destroy(obj, t);
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, position);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			components.Add(transform);
			transform.go = this;
			transform.awoken = true;
			Engine.Register(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components)
				if (!c.destroyed && c is T found)
					return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			components.Add(c);
			c.go = this;
			Engine.Added(c);
			return c;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			Engine.ActiveChanged(this);
		}

		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(this, methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() where T : class
		{
			return go.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Call(this, methodName, null);
		}
	}

	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>The rotation, kept as Euler angles in degrees.</summary>
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// A child at local (1, 0, 0) under a parent at (2, 0, 0) with scale 2 sits at (3, 0,
			// 0) here, where Unity would place it at (4, 0, 0).
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			position = world;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public int childCount { get { return children.Count; } }

		public Vector3 forward
		{
			get
			{
				double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Cos(x) * Math.Sin(y)), (float)-Math.Sin(x), (float)(Math.Cos(x) * Math.Cos(y)));
			}
		}
	}
}
