// Stand-in for the Unity engine: the host's part, which the engine does around the scripts. It runs
// frames (Awake, Start, mouse events, Update, timed destroys), delivers contacts as the physics
// engine would, keeps the assets that Resources.Load hands out, and clears everything for a new run.
// No renderer, no physics simulation, no audio output.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly List<KeyValuePair<Object, float>> timed = new List<KeyValuePair<Object, float>>();
		static readonly List<Object> pending = new List<Object>();

		/// <summary>An empty scene, empty PlayerPrefs and the clock, sound and input at rest.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToArray()) Remove(o);
			assets.Clear();
			timed.Clear();
			pending.Clear();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Input.down = false;
		}

		/// <summary>Keeps a GameObject (out of the scene) or another asset for Resources.Load.</summary>
		public static void PutAsset(string name, Object asset)
		{
			if (asset is GameObject) TakeOut((GameObject)asset);
			assets[name] = asset;
		}

		static void TakeOut(GameObject o)
		{
			objects.Remove(o);
			foreach (Transform child in o.transform.children) TakeOut(child.gameObject);
		}

		public static void Frame(float seconds = 0.02f) { Step(seconds, false); }

		/// <summary>Frames of 0.02 s until that much real time has passed.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / 0.02f); i++) Frame();
		}

		/// <summary>One frame with the pointer pressed at that screen point.</summary>
		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Step(0.02f, true);
		}

		public static void Click(GameObject target) { Click(target.transform.position.x, target.transform.position.y); }

		static void Step(float seconds, bool pressed)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down = pressed;
			try
			{
				Wake();
				if (pressed)
				{
					Collider2D hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero).collider;
					if (hit != null)
					{
						Send(hit.gameObject, "OnMouseDown", null);
						Send(hit.gameObject, "OnMouseUp", null);
					}
				}
				foreach (MonoBehaviour s in Scripts(s => s.started))
					if (Live(s) && s.enabled) Call(s, "Update", null);
				foreach (KeyValuePair<Object, float> t in timed.ToArray())
					if (t.Value <= Time.time) { timed.Remove(t); Mark(t.Key); }
			}
			finally
			{
				Input.down = false;
				Flush();
			}
		}

		// The pending Awakes, then the pending Starts.
		static void Wake()
		{
			List<MonoBehaviour> waking;
			while ((waking = Scripts(s => !s.awoken)).Count > 0)
				foreach (MonoBehaviour s in waking)
					if (Live(s) && !s.awoken) { s.awoken = true; Call(s, "Awake", null); }
			foreach (MonoBehaviour s in Scripts(s => !s.started && s.enabled))
				if (Live(s) && !s.started) { s.started = true; Call(s, "Start", null); }
		}

		static List<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> which)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy && !o.destroying)
					foreach (Component c in o.components)
						if (c is MonoBehaviour && !c.destroying && which((MonoBehaviour)c)) found.Add((MonoBehaviour)c);
			return found;
		}

		static bool Live(Component c)
		{
			return !c.destroying && !c.gameObject.destroying && c.gameObject.activeInHierarchy;
		}

		/// <summary>A trigger contact between two objects' colliders: OnTriggerEnter2D to both.</summary>
		public static void Trigger(GameObject a, GameObject b) { Contact(a, b, true); }

		/// <summary>A collision between two objects' colliders: OnCollisionEnter2D to both.</summary>
		public static void Collide(GameObject a, GameObject b) { Contact(a, b, false); }

		static void Contact(GameObject a, GameObject b, bool trigger)
		{
			try
			{
				// As in the engine, objects made since the last frame have started before they touch.
				Wake();
				Touch(a, b, trigger);
				Touch(b, a, trigger);
			}
			finally
			{
				Flush();
			}
		}

		// As the engine does, the message also reaches the object of the Rigidbody2D that carries
		// the collider.
		static void Touch(GameObject self, GameObject other, bool trigger)
		{
			Collider2D collider = other.GetComponent<Collider2D>();
			object contact = trigger ? (object)collider : new Collision2D(collider);
			string message = trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D";
			Send(self, message, contact);
			Rigidbody2D body = self.GetComponentInParent<Rigidbody2D>();
			if (body != null && body.gameObject != self) Send(body.gameObject, message, contact);
		}

		/// <summary>SendMessage: the method of that name on every script of the object.</summary>
		internal static void Send(GameObject target, string method, object value)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour && !c.destroying && !target.destroying) Call(c, method, value);
		}

		static readonly Dictionary<string, List<MethodInfo>> methods = new Dictionary<string, List<MethodInfo>>();

		static void Call(Component script, string method, object value)
		{
			string key = script.GetType().FullName + "." + method;
			List<MethodInfo> found;
			if (!methods.TryGetValue(key, out found))
			{
				found = new List<MethodInfo>();
				for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == method) found.Add(m);
				methods[key] = found;
			}
			foreach (MethodInfo m in found)
			{
				ParameterInfo[] p = m.GetParameters();
				bool fits = p.Length == 1 && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value));
				if (p.Length != 0 && !fits) continue;
				try
				{
					m.Invoke(script, p.Length == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return;
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			if (t > 0) timed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
			else Mark(obj);
		}

		static void Mark(Object obj)
		{
			obj.destroying = true;
			pending.Add(obj);
			if (obj is GameObject)
				foreach (Transform child in ((GameObject)obj).transform.children) Mark(child.gameObject);
		}

		static void Flush()
		{
			foreach (Object o in pending.ToArray()) Remove(o);
			pending.Clear();
		}

		static void Remove(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = obj.destroying = true;
			GameObject o = obj as GameObject;
			if (ReferenceEquals(o, null))
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
				return;
			}
			foreach (Transform child in o.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in o.components) c.destroyed = c.destroying = true;
			o.transform.parent = null;
			objects.Remove(o);
		}

		/// <summary>Application.LoadLevel: every object that DontDestroyOnLoad did not keep goes.</summary>
		internal static void Unload()
		{
			foreach (GameObject o in objects.ToArray())
			{
				Transform root = o.transform;
				while (!ReferenceEquals(root.parent, null)) root = root.parent;
				if (!root.gameObject.kept) Remove(o);
			}
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.parent = parent;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}
	}
}
