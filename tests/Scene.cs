using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and empty PlayerPrefs.</summary>
public abstract class Scene
{
	protected Scene() { Host.Reset(); }

	protected static string Text(string path) { return Level.Find(path).GetComponent<TextMesh>().text; }

	protected static float Alpha(string path) { return Level.Find(path).GetComponent<SpriteRenderer>().color.a; }

	protected static bool Active(string path) { return Level.Find(path).activeSelf; }

	/// <summary>A tap where no button is.</summary>
	protected static void Tap() { Host.Click(-50, -50); }

	protected static void Click(string path) { Host.Click(Level.Find(path)); }
}
