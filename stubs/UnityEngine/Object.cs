// Stand-in for the Unity engine (its 4.x API): objects, components and the hierarchy, with only
// the members that the game's scripts call. Host.cs does the engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// destroying: Destroy was asked, the object gets no more messages and goes when the host's
		// call ends; destroyed: it is out of the scene and compares equal to null.
		internal bool destroying, destroyed;

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !Dead(o); }

		public static void Destroy(Object obj) { Host.Destroy(obj, 0); }

		public static void Destroy(Object obj, float t) { Host.Destroy(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			// Only direct name matches are checked. Unity treats a name containing '/' as a
			// hierarchy path, but here such a name finds nothing.
			foreach (GameObject o in Host.objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (type.IsInstanceOfType(c)) found.Add(c);
			return found.ToArray();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast throws for anything but a GameObject, while Unity also clones components.
			// The rotation is ignored, unlike Unity.
			GameObject copy = Host.Clone((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene) Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
		}
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy) return o;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; !ReferenceEquals(t, null); t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public T GetComponentInParent<T>() where T : Component { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName, object value)
		{
			// As in the engine, a destroyed object can't be reached any more.
			if (destroyed) throw new InvalidOperationException("The object of type " + GetType().Name + " has been destroyed but you are still trying to access it.");
			Host.Send(gameObject, methodName, value);
		}

		internal Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// A plain field. Moving a parent does not move its children and reparenting keeps the
		/// value, unlike Unity's world position.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (!ReferenceEquals(parentTransform, null)) parentTransform.children.Remove(this);
				parentTransform = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
			}
		}

		/// <summary>
		/// Only direct children are matched by name. Unity's FindChild also follows a '/' path.
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.name == name) return child;
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray()) child.parent = null;
		}
	}
}
