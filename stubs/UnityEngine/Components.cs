// Stand-in for the Unity engine: the components that the scripts use. They keep plain values and
// what was asked of them (the last one-shot clip, the last animation, the bools) for a run to see;
// nothing is drawn or heard, and no physics is simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first camera of an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Object c in FindObjectsOfType(typeof(Camera)))
					if (((Camera)c).tag == "MainCamera") return (Camera)c;
				return null;
			}
		}

		/// <summary>Screen and world match one to one.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>With no direction: the first active, enabled collider that holds the point.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			foreach (GameObject o in Host.objects)
			{
				CircleCollider2D c = o.GetComponent<CircleCollider2D>();
				if (c != null && c.enabled && o.activeInHierarchy && !o.destroying)
				{
					float dx = o.transform.position.x - origin.x, dy = o.transform.position.y - origin.y;
					if (dx * dx + dy * dy <= c.radius * c.radius) return new RaycastHit2D { collider = c };
				}
			}
			return new RaycastHit2D();
		}
	}

	public class Collider2D : Behaviour { }

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class Collision2D
	{
		public Collider2D collider;
		public Transform transform;

		internal Collision2D(Collider2D other)
		{
			collider = other;
			Rigidbody2D body = other.GetComponentInParent<Rigidbody2D>();
			transform = body != null ? body.transform : other.transform;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public AudioClip playedOneShot;

		public void PlayOneShot(AudioClip clip) { playedOneShot = clip; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation) { playing = animation; return true; }

		public bool IsPlaying(string name) { return playing == name; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
