using UnityEngine;

public class nameScene : MonoBehaviour
{
	// Use this for initialization
	void Awake () {
		this.GetComponent<TextMesh>().text = Application.loadedLevelName;
	}
	// Update is called once per frame
	void Update () {
	}
}
