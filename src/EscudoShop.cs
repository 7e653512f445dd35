/*
 * Runs the shop button for the Escudo power. Start shows the count saved under
 * "CantidadPowerEscudo", or "0", then caches the coin counter and price labels. OnMouseUp compares
 * those labels and, when the price fits, plays a click and enables the child "AceptOrCancel".
 */
using UnityEngine;

public class EscudoShop : MonoBehaviour {

	private TextMesh monedasTotales;
	private TextMesh costoPower;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("CantidadPowerEscudo")) {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = PlayerPrefs.GetInt ("CantidadPowerEscudo").ToString();
		} 
		else {
			gameObject.transform.FindChild("Cantidad").GetComponent<TextMesh>().text = "0";
		}
		monedasTotales = GameObject.Find ("Main Camera").transform.FindChild ("MarcadorMonedas").GetComponent<TextMesh> ();
		costoPower = gameObject.transform.FindChild ("Price").GetComponent<TextMesh> ();
	}
	
	void OnMouseUp()
	{
		// The coins are not deducted here; this only opens the prompt. A price of 10 with 10 coins
		// passes.
		if (int.Parse (costoPower.text) <= int.Parse (monedasTotales.text)) {
				GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip) Resources.Load ("ButtonClic", typeof(AudioClip)));
				gameObject.transform.FindChild("AceptOrCancel").gameObject.SetActive(true);
		}
	}
}
