using UnityEngine;

public class SameTextOfParent : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Mirrors the parent's text every frame, so both this object and its parent need a
		// TextMesh.
		this.gameObject.GetComponent<TextMesh> ().text = this.transform.parent.GetComponent<TextMesh> ().text;
	}
}
