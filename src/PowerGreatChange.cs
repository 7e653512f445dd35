/*
 * Activates the GreatChange power from its panel button. Start loads the duration from
 * "SecondsPowerGreatChange", falling back to 12, and shows the count from
 * "CantidadPowerGreatChange". OnClicActivePower, when at least one is owned, spends it, saves the
 * new count, extends the TimerGreatChange timer and makes its sprite, text and IconGC icon fully
 * opaque.
 */
using UnityEngine;

public class PowerGreatChange : MonoBehaviour {

	//Sonido del boton
	public AudioClip buttonAudio;

	//Duración del GreatChange
	public int timeOfPowerGreatChange = 12;
	/// <summary>
	/// Set to true on activation and not cleared in this class.
	/// </summary>
	public bool activarPowerGreatChange;

	void Start () {
		if (PlayerPrefs.HasKey ("SecondsPowerGreatChange")) {
			timeOfPowerGreatChange = PlayerPrefs.GetInt("SecondsPowerGreatChange");
		} 
		else {
			timeOfPowerGreatChange = 12;
		}
		
		if (PlayerPrefs.HasKey ("CantidadPowerGreatChange")) {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("CantidadPowerGreatChange").ToString();
		} 
		else {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = "0";
		}
	}
	
	public void OnClicActivePower()
	{
		//Comprueba que el jugador tenga al menos un poder para poder usarlo
		if (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			// The label is decremented first and then parsed back for saving, so going from 2 to 1
			// stores 1.
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString();
			PlayerPrefs.SetInt ("CantidadPowerGreatChange", int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			// Adding to the existing timer stacks uses: a timer at 5 with a 12-second duration
			// becomes 17.9.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerGreatChange").GetComponent<TimerGreatChange> ().timer = GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerGreatChange").GetComponent<TimerGreatChange> ().timer + timeOfPowerGreatChange + 0.9f;;
			Debug.Log ("INICIA PODER");
			this.activarPowerGreatChange = true;
			//Poner visible la imagen del poder en transicion
			GameObject.Find ("TimerPowerGreatChange").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("TimerPowerGreatChange").transform.FindChild ("TimeOfGreatChangePower").GetComponent<TextMesh> ().color = new Color (0f, 0f, 0f, 1f);
			GameObject.Find ("TimerPowerGreatChange").transform.FindChild ("IconGC").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
				 
		}
	}
}
