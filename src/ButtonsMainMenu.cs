/*
 * Releasing the mouse on a main menu button loads the scene that matches its GameObject name.
 */
using UnityEngine;

public class ButtonsMainMenu : MonoBehaviour {
	void OnMouseUp()
	{
		// Names must match exactly; any other name loads nothing.
		if(this.gameObject.name == "ButtonSelectLevel") {
			Application.LoadLevel("LevelSelection");
		} else if(this.gameObject.name == "ButtonCharacterSelection") {
			Application.LoadLevel("SelectPJ");
		} else if(this.gameObject.name == "ButtonPowerShop") {
			Application.LoadLevel("PowerShop");
		}
	}
}
