/*
 * Plays a click clip on mouse release and hides the panel that owns this button.
 */
using UnityEngine;

public class ButtonCancel : MonoBehaviour {

	void OnMouseUp()
	{
		GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic",typeof(AudioClip)));
		transform.parent.gameObject.SetActive(false);
	}
}
