/*
 * Drives one level tile on the level selection screen. For its first two frames it reads saved
 * progress from PlayerPrefs into the tile: best score, lit stars and whether the tile is locked
 * behind the previous level; a click then loads the level's scene if the tile is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelect : MonoBehaviour {

	private int numeroEntradaEnFuncion;
	private bool NivelActivado = true;

	void Update () {
		// Refreshing twice lets the unlock check read a previous tile's RecordNumber after that
		// tile's own first refresh has written it, whatever order the tiles update in.
		if (numeroEntradaEnFuncion < 2)
		{
			numeroEntradaEnFuncion ++;
			RefrescaNivel ();
		}
	}

	void RefrescaNivel()
	{
		// Keys join the world and level texts; with world text 1 and level 3 this reads bestScore1
		// - Level 3, and a missing key shows 0.
		transform.FindChild("RecordNumber").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("bestScore"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "+transform.FindChild("NumberLevel").GetComponent<TextMesh>().text).ToString();
		if (PlayerPrefs.HasKey ("Star1" + GameObject.Find ("NumberWorld").GetComponent<TextMesh> ().text + " - Level " 
							  + transform.FindChild ("NumberLevel").GetComponent<TextMesh> ().text)) {
			transform.FindChild ("Star1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
		if(PlayerPrefs.HasKey("Star2"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "
							   + transform.FindChild("NumberLevel").GetComponent<TextMesh>().text)){
			transform.FindChild ("Star2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}
		if(PlayerPrefs.HasKey("Star3"+GameObject.Find("NumberWorld").GetComponent<TextMesh>().text+" - Level "
							   + transform.FindChild("NumberLevel").GetComponent<TextMesh>().text)){
			transform.FindChild ("Star3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		}

		if (this.gameObject.name != "RecuadroL1" && this.gameObject.name != "RecuadroInfMod") {
			int NumeroNivelActual = int.Parse (transform.FindChild ("NumberLevel").GetComponent<TextMesh> ().text);
			int NumeroNivelAnterior = NumeroNivelActual - 1;
			// With level 3 the previous tile is looked up as RecuadroL2.
			string NombreNivelAnterior = "RecuadroL" + NumeroNivelAnterior;

			GameObject Nivel_Anterior = GameObject.Find (NombreNivelAnterior).gameObject;

			string score = Nivel_Anterior.transform.FindChild ("RecordNumber").GetComponent<TextMesh> ().text;

			if (int.Parse (score) > 0) {
				//desbloquear el nivel actual
				transform.FindChild ("RecuadroDesactivado").gameObject.SetActive (false);
			}
		}
		// Tiles without the overlay keep NivelActivado as it was, true by default.
		if (transform.FindChild("RecuadroDesactivado")!=null) {
			if (transform.FindChild("RecuadroDesactivado").gameObject.activeInHierarchy == true) {
				NivelActivado = false;
			} else {
				NivelActivado = true;
			}
		}



	}
	
    void OnMouseUp()
    {
        if (NivelActivado) {
            Application.LoadLevel(GameObject.Find("NumberWorld").gameObject.GetComponent<TextMesh>().text + " - Level " + 
                                transform.FindChild("NumberLevel").gameObject.GetComponent<TextMesh>().text);
		}
    }
}
