/*
 * Activates the Iman power from its panel button. Start loads the duration from
 * "SecondsPowerIman", falling back to 12, and shows the count from "CantidadPowerIman".
 * OnClicActivePower, when at least one is owned, spends it, saves the count, extends the TimerIman
 * timer and makes its sprite, text and Magnet icon opaque. PowerImanToItem checks activarPowerIman
 * before pulling items toward the character.
 */
using UnityEngine;

public class PowerIman : MonoBehaviour {

	//Duración del poder Imán
	public int timeOfPowerIman = 12;
	/// <summary>
	/// PowerImanToItem reads this flag, and this class only ever sets it to true.
	/// </summary>
	public bool activarPowerIman;

	public AudioClip buttonAudio;

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.HasKey ("SecondsPowerIman")) {
			timeOfPowerIman = PlayerPrefs.GetInt("SecondsPowerIman");
		} 
		else {
			timeOfPowerIman = 12;
		}
		
		if (PlayerPrefs.HasKey ("CantidadPowerIman")) {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("CantidadPowerIman").ToString();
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
			// The label is the working copy of the count, so it is decremented first and then
			// saved from its text.
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString();
			PlayerPrefs.SetInt ("CantidadPowerIman", int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			// Adds duration plus 0.9 to the running timer: a timer at 0 with a duration of 12
			// becomes 12.9.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerIman").GetComponent<TimerIman> ().timer = GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerIman").GetComponent<TimerIman> ().timer + timeOfPowerIman + 0.9f;;
			Debug.Log ("INICIA PODER");
			this.activarPowerIman = true;
			//Poner visible la imagen del poder en transicion
			GameObject.Find ("TimerPowerIman").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("TimerPowerIman").transform.FindChild ("TimeOfImanPower").GetComponent<TextMesh> ().color = new Color (0f, 0f, 0f, 1f);
			GameObject.Find ("TimerPowerIman").transform.FindChild ("Magnet").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}
}
