/*
 * Handles one collectible star in a level. On start it removes itself if the save data already
 * records that star for the current level; on contact with the player it plays a sound, lights the
 * matching star icon, posts a points notification and destroys itself. It never writes the save
 * data: ctrlFinalPoints records a star when it finds the star object gone at the end of the level.
 */
using UnityEngine;

public class Star : MonoBehaviour {
	
	
	//Comprobamos primero si ya cogimos la estrella o no
	public AudioClip SoundMoneda;
	GameObject StarUI1,StarUI2,StarUI3,LevelName,MainCameraLevel;
	// Use this for initialization
	void Start () {
		MainCameraLevel=GameObject.Find("Main Camera").gameObject;
		LevelName=GameObject.Find("Main Camera").transform.FindChild("LevelName").gameObject;
		StarUI1=GameObject.Find("Main Camera").transform.FindChild("StarUI1").gameObject;
		StarUI2=GameObject.Find("Main Camera").transform.FindChild("StarUI2").gameObject;
		StarUI3=GameObject.Find("Main Camera").transform.FindChild("StarUI3").gameObject;
		// The key is "Star", the digit, then the LevelName text, e.g. "Star2Level1"; only the
		// key's presence is checked.
		if (gameObject.name=="StarInGame1" && PlayerPrefs.HasKey("Star1"+LevelName.GetComponent<TextMesh>().text)){
			StarUI1.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
			Destroy (gameObject);
		}
		
		if (gameObject.name=="StarInGame2" && PlayerPrefs.HasKey("Star2"+LevelName.GetComponent<TextMesh>().text)){
			StarUI2.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
			Destroy (gameObject);
		}
		if (gameObject.name=="StarInGame3" && PlayerPrefs.HasKey("Star3"+LevelName.GetComponent<TextMesh>().text)){
			StarUI3.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
			Destroy (gameObject);
		}

	}

	
	void Incrementar100Puntos(){
		NotificationCenter.DefaultCenter().PostNotification(this , "IncrementarPuntos",101);
		
		
	}
	
	void OnTriggerEnter2D(Collider2D colisionado) {
		
		if (colisionado.tag=="Player"){
			MainCameraLevel.audio.PlayOneShot(SoundMoneda);
			if (gameObject.name=="StarInGame1"){
				StarUI1.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
			}else if (gameObject.name=="StarInGame2"){
				StarUI2.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
			}else if (gameObject.name=="StarInGame3"){
				StarUI3.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
			}
			Incrementar100Puntos();
			Destroy(gameObject);
		}
	}
}
