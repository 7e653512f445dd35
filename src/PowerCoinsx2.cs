/*
 * Activates the Coinsx2 power from its panel button. Start loads the duration from
 * "SecondsPowerCoinsx2", falling back to 12, and shows the owned count. OnClicActivePower, when at
 * least one is owned, spends it, saves the new count, extends the TimerCoinsx2 timer and makes the
 * timer's sprite, text, x2 label and coin icon fully opaque. PowerImanToItem reads
 * activarPowerCoinsx2 to choose its faster attraction speed.
 */
using UnityEngine;

public class PowerCoinsx2 : MonoBehaviour {

	//Duración del los 2x Coins
	public int timeOfPowerCoinsx2 = 12;
	/// <summary>
	/// Set to true on activation and not cleared in this class.
	/// </summary>
	public bool activarPowerCoinsx2;

	public AudioClip buttonAudio;
	// Use this for initialization
	void Start () {

		if (PlayerPrefs.HasKey ("SecondsPowerCoinsx2")) {
			timeOfPowerCoinsx2 = PlayerPrefs.GetInt("SecondsPowerCoinsx2");
		} 
		else {
			timeOfPowerCoinsx2 = 12;
		}

		if (PlayerPrefs.HasKey ("CantidadPowerCoinsx2")) {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("CantidadPowerCoinsx2").ToString();
		} 
		else {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = "0";
		}
	}
	
	public void OnClicActivePower()
	{
		if (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) >= 1) {
			GameObject.Find ("Main Camera").audio.PlayOneShot (buttonAudio);
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString();
			// The saved count is parsed back from the label, so the label text is what persists.
			PlayerPrefs.SetInt ("CantidadPowerCoinsx2", int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			// Adding to the running timer lets uses stack: a timer at 3 with a 12-second duration
			// becomes 15.9.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerCoinsx2").GetComponent<TimerCoinsx2> ().timer = GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerCoinsx2").GetComponent<TimerCoinsx2> ().timer + timeOfPowerCoinsx2 + 0.9f;;
			Debug.Log ("INICIA PODER");
			this.activarPowerCoinsx2 = true;
			//Poner visible la imagen del poder en transicion
			GameObject.Find ("TimerPowerCoinsx2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("TimerPowerCoinsx2").transform.FindChild ("TimeOfCoinsx2Power").GetComponent<TextMesh> ().color = new Color (0f, 0f, 0f, 1f);
			GameObject.Find ("TimerPowerCoinsx2").transform.FindChild ("x2").GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("TimerPowerCoinsx2").transform.FindChild ("Moneda32").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
	}
}
