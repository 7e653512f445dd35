/*
 * Adds each frame's delta time and shows the running total truncated to whole seconds.
 */
using UnityEngine;

public class TimeInGame : MonoBehaviour {
	private float tiempo;
	void Update () {
		tiempo+=Time.deltaTime;
		gameObject.GetComponent<TextMesh>().text="Seconds: "+((int)tiempo).ToString();
	}
}
