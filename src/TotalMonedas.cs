/*
 * Shows the saved total coin count in a UI Text named "Text", otherwise in a TextMesh; a missing
 * key shows 0 either way.
 */
using UnityEngine;

public class TotalMonedas : MonoBehaviour {
	public void Start () {
		if (gameObject.name=="Text" && gameObject.GetComponent<UnityEngine.UI.Text>()){
			if (PlayerPrefs.HasKey ("totalCoins")){
				gameObject.GetComponent<UnityEngine.UI.Text>().text=PlayerPrefs.GetInt("totalCoins").ToString();
			}else{
				gameObject.GetComponent<UnityEngine.UI.Text>().text="0";
			}
		}else{
			gameObject.GetComponent<TextMesh>().text=PlayerPrefs.GetInt("totalCoins").ToString();
		}
	}
}
