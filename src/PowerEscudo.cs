/*
 * Activates the Escudo power from its panel button. Start loads the duration from
 * "SecondsPowerEscudo", falling back to 12, and shows the count from "CantidadPowerEscudo".
 * OnClicActivePower, when at least one is owned, spends it, saves the new count, extends the
 * TimerEscudo timer and makes the timer sprite, text and shield icon fully opaque.
 */
using UnityEngine;

public class PowerEscudo : MonoBehaviour {

	//Duración del Escudo
	public int timeOfPowerEscudo = 12;
	/// <summary>
	/// Set to true on activation and not cleared in this class.
	/// </summary>
	public bool activarPowerEscudo;

	//Sonido del botón
	public AudioClip buttonAudio;
	// Use this for initialization
	void Start () {

		if (PlayerPrefs.HasKey ("SecondsPowerEscudo")) {
			timeOfPowerEscudo = PlayerPrefs.GetInt("SecondsPowerEscudo");
		} 
		else {
			timeOfPowerEscudo = 12;
		}
		
		if (PlayerPrefs.HasKey ("CantidadPowerEscudo")) {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("CantidadPowerEscudo").ToString();
		} 
		else {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = "0";
		}
	}

	public void OnClicActivePower()
	{
		// The owned count is read from the label text rather than from PlayerPrefs, so Start must
		// have filled the label first.
		if (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString();
			PlayerPrefs.SetInt ("CantidadPowerEscudo", int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			// Adding rather than assigning stacks uses: a timer at 4 plus a duration of 12 plus
			// 0.9 gives 16.9.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerEscudo").GetComponent<TimerEscudo> ().timer = GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerEscudo").GetComponent<TimerEscudo> ().timer + timeOfPowerEscudo + 0.9f;
			Debug.Log ("INICIA PODER");
			this.activarPowerEscudo = true;
			//Poner visible la imagen del poder en transicion
			GameObject.Find ("TimerPowerEscudo").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("TimerPowerEscudo").transform.FindChild ("TimeOfEscudoPower").GetComponent<TextMesh> ().color = new Color (0f, 0f, 0f, 1f);
			GameObject.Find ("TimerPowerEscudo").transform.FindChild ("ShieldIcon").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}
}
