/*
 * A mid-level checkpoint. When the player first enters its trigger, it stores the current coin and
 * score counts, read from the on-screen markers, under keys prefixed by the scene name. It also
 * sets the SavePoint flag to 1 if that flag was not stored yet. SavePointButtons calls teleportPJ
 * when the player accepts resuming; it moves the character to the sibling PointReturn and restores
 * the saved totals through notifications.
 */
using UnityEngine;

public class SavePoint : MonoBehaviour {

	private bool unaVez;

	private GameObject monedasEnNivel;
	private GameObject puntuacionActual;

	private GameObject personaje;
	private GameObject puntoDeRetorno;


	// Use this for initialization
	void Start () {
	
		puntoDeRetorno = this.gameObject.transform.parent.transform.FindChild("PointReturn").gameObject;

		personaje = GameObject.Find("Personaje").gameObject;

		monedasEnNivel = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").gameObject;

		puntuacionActual = GameObject.Find("Main Camera").transform.FindChild("MarcadorPuntuacion").gameObject;

	}

	public void teleportPJ(){
		
		// Acts only when the flag is stored as 1. The score is pushed down by 100 for each StarN
		// key present for this level and then by 1 more, before the saved score is added back;
		// with two stars stored and a saved score of 350, it posts -100, -100, -1, then 350.
		if(PlayerPrefs.HasKey(Application.loadedLevelName + "SavePoint") && PlayerPrefs.GetInt(Application.loadedLevelName + "SavePoint") == 1)
		{
			if(PlayerPrefs.HasKey("Star1" + Application.loadedLevelName))
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", -100);
			}
			if(PlayerPrefs.HasKey("Star2" + Application.loadedLevelName))
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", -100);
			}
			if(PlayerPrefs.HasKey("Star3" + Application.loadedLevelName))
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", -100);
			}

			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", -1);

			// Only x and y come from PointReturn; the character keeps its own z.
			personaje.transform.position = new Vector3(puntoDeRetorno.transform.position.x, puntoDeRetorno.transform.position.y, personaje.transform.position.z);

			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", PlayerPrefs.GetInt(Application.loadedLevelName +  "SaveUltimoPunaje"));
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", PlayerPrefs.GetInt(Application.loadedLevelName +  "SaveUltimasMonedas"));
		}

	}

	void OnTriggerEnter2D(Collider2D other){

		// unaVez makes this run once per instance; later entries by the player are ignored.
		if(other.tag == "Player" && !unaVez)
		{
			unaVez = true;

			// Every branch stores both counts; only the branch for a missing key also writes the
			// flag.
			if(!PlayerPrefs.HasKey(Application.loadedLevelName +  "SavePoint"))
			{
				PlayerPrefs.SetInt(Application.loadedLevelName + "SavePoint", 1);
				PlayerPrefs.SetInt(Application.loadedLevelName +  "SaveUltimasMonedas", int.Parse(monedasEnNivel.GetComponent<TextMesh>().text));
				PlayerPrefs.SetInt(Application.loadedLevelName +  "SaveUltimoPunaje", int.Parse(puntuacionActual.GetComponent<TextMesh>().text));
			}
			else if(PlayerPrefs.GetInt(Application.loadedLevelName + "SavePoint") == 0)
			{
				PlayerPrefs.SetInt(Application.loadedLevelName +  "SaveUltimasMonedas", int.Parse(monedasEnNivel.GetComponent<TextMesh>().text));	
				PlayerPrefs.SetInt(Application.loadedLevelName +  "SaveUltimoPunaje", int.Parse(puntuacionActual.GetComponent<TextMesh>().text));
			}
			else{
				PlayerPrefs.SetInt(Application.loadedLevelName +  "SaveUltimasMonedas", int.Parse(monedasEnNivel.GetComponent<TextMesh>().text));	
				PlayerPrefs.SetInt(Application.loadedLevelName +  "SaveUltimoPunaje", int.Parse(puntuacionActual.GetComponent<TextMesh>().text));
			}


		}
	}
}
