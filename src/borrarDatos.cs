using UnityEngine;

public class borrarDatos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Erases every saved key, including scores, coins and stars, each time this starts.
		PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
