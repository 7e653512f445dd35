/*
 * Activates the Fly power from its panel button. Start loads the duration from
 * "SecondsPowerCascoFly", falling back to 12, and shows the count from "CantidadPowerCascoFly".
 * OnClicActivePower, when one is owned, spends it, saves the count and extends the TimerFly timer.
 * It also enables Casco_de_alas under the Cuerpo of the character child named by
 * ControladorPersonaje.NomPJDesdeScripPJs, then makes the timer display opaque.
 */
using UnityEngine;

public class PowerFly : MonoBehaviour {

	//Duración del Vuelo
	public int timeOfPowerFly;
	/// <summary>
	/// Set to true on activation and not cleared in this class.
	/// </summary>
	public bool activarPowerFly;

	//Audio del botón
	public AudioClip buttonAudio;

	// Use this for initialization
	void Start () {

		// The duration field has no initializer, so it stays 0 until this block runs.
		if (PlayerPrefs.HasKey ("SecondsPowerCascoFly")) {
			timeOfPowerFly = PlayerPrefs.GetInt("SecondsPowerCascoFly");
		} 
		else {
			timeOfPowerFly = 12;
		}


		if (PlayerPrefs.HasKey ("CantidadPowerCascoFly")) {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("CantidadPowerCascoFly").ToString();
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
			// The count is decremented in the label and then saved from it, which keeps the label
			// and PlayerPrefs equal.
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = (int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text) - 1).ToString();
			PlayerPrefs.SetInt ("CantidadPowerCascoFly", int.Parse (gameObject.transform.FindChild ("Cantidad").GetComponent<TextMesh> ().text));
			// Adds duration plus 0.9 to the current timer: 0 plus 12 gives 12.9, and a later use
			// adds again.
			GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerFly").GetComponent<TimerFly> ().timer = GameObject.Find ("Main Camera").transform.FindChild ("TimerPowerFly").GetComponent<TimerFly> ().timer + timeOfPowerFly + 0.9f;
			Debug.Log ("INICIA PODER");
			this.activarPowerFly = true;
			//Activar el casco de ese personaje
			GameObject.Find("Personaje").transform.FindChild (GameObject.Find ("Personaje").GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs).transform.FindChild("Cuerpo").transform.FindChild("Casco_de_alas").gameObject.SetActive(true);
			//Poner visible la imagen del poder en transicion
			GameObject.Find("TimerPowerFly").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("TimerPowerFly").transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh>().color = new Color(0f,0f,0f,1f);
			GameObject.Find("TimerPowerFly").transform.FindChild("CascoIcon").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
		}
	}
}
