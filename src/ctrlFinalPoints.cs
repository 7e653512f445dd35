/*
 * Builds the end-of-level panel and updates saved progress when notified that the character has
 * died. Start caches children of the main camera and the flag object, then registers for the
 * notification. The handler reads HaGanado.gana on the flag to choose the win or lose path.
 * Winning clears the level's checkpoint keys, records the best score and adds the earned coins to
 * the total; losing shows zero score and coins. Both paths hide the pause and power buttons and
 * record any star whose in-game object is gone.
 */
using UnityEngine;
public class ctrlFinalPoints : MonoBehaviour {
	public GameObject panelScore,panelBestScore,panelCoinsWon,panelTotalCoins;
	private GameObject UICoins,UIPoints,LevelName;
	public GameObject ExtrasPanel, star1, star2, star3;
	public TextMesh TextoPanel,TextoPanelSombra;
	public AudioClip Winner,Failed;
	private GameObject banderaLevel,ButtonNextLevel,MainCameraLevel;
	// Use this for initialization
	void Start () {
		MainCameraLevel=GameObject.Find("Main Camera").gameObject;
		ButtonNextLevel=GameObject.Find("Main Camera").transform.FindChild("LevelCleared").transform.FindChild("ButtonNextLevel").gameObject;
		banderaLevel=GameObject.Find("Bandera").gameObject;
		// Registers for the "PersonajeHaMuerto" notification, whose name matches the handler
		// method below.
		NotificationCenter.DefaultCenter().AddObserver(this , "PersonajeHaMuerto");
		UICoins=GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").gameObject;
		UIPoints=GameObject.Find("Main Camera").transform.FindChild("MarcadorPuntuacion").gameObject;
		LevelName=GameObject.Find("Main Camera").transform.FindChild("LevelName").gameObject;
	}
	
	void PersonajeHaMuerto(){
		if (banderaLevel.GetComponent<HaGanado>().gana==true){
			//Si gana es que pasa de nivel y elimina los datos de guardado totales
			PlayerPrefs.DeleteKey(Application.loadedLevelName+"SavePoint");
			PlayerPrefs.DeleteKey(Application.loadedLevelName+"SaveUltimasMonedas");
			PlayerPrefs.DeleteKey(Application.loadedLevelName+"SaveUltimoPunaje");
			MainCameraLevel.GetComponent<AudioSource>().clip=null;
			MainCameraLevel.audio.PlayOneShot(Winner);
			
			
			MainCameraLevel.transform.FindChild("ButtonPause").gameObject.SetActive(false);
			MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(false);
			panelScore.GetComponent<TextMesh>().text="Score: "+UIPoints.GetComponent<TextMesh>().text;
			panelCoinsWon.GetComponent<TextMesh>().text="Earned coins: "+UICoins.GetComponent<TextMesh>().text;
			//Comprobamos si existe el nivel con  la puntuacion o no
			if (!PlayerPrefs.HasKey("bestScore"+LevelName.GetComponent<TextMesh>().text)){
				PlayerPrefs.SetInt("bestScore"+LevelName.GetComponent<TextMesh>().text,int.Parse(UIPoints.GetComponent<TextMesh>().text));
			}
			// Example: stored 500 and HUD 800 saves 800 and shows ExtrasPanel; on a first clear
			// the key was just set to the HUD score, so the values are equal and ExtrasPanel stays
			// hidden. int.Parse throws FormatException if the HUD text is not an integer.
			if (PlayerPrefs.HasKey("bestScore"+LevelName.GetComponent<TextMesh>().text) && (PlayerPrefs.GetInt("bestScore"+LevelName.GetComponent<TextMesh>().text) < int.Parse(UIPoints.GetComponent<TextMesh>().text))){
				PlayerPrefs.SetInt("bestScore"+LevelName.GetComponent<TextMesh>().text,int.Parse(UIPoints.GetComponent<TextMesh>().text));
				ExtrasPanel.SetActive(true);
			}
			
			
			//Hacemos lo mismo con el numero de monedas totales para este contador especial
			if (!PlayerPrefs.HasKey("totalCoins")){
				PlayerPrefs.SetInt("totalCoins",int.Parse(UICoins.GetComponent<TextMesh>().text));
			}
			else if (PlayerPrefs.HasKey("totalCoins")){
				// Adds this run's coins to the saved total, e.g. 40 saved plus 15 earned stores
				// 55.
				PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")+int.Parse(UICoins.GetComponent<TextMesh>().text));
			}
			panelBestScore.GetComponent<TextMesh>().text="Best Score: "+PlayerPrefs.GetInt("bestScore"+LevelName.GetComponent<TextMesh>().text).ToString();
			panelTotalCoins.GetComponent<TextMesh>().text="Total coins: "+PlayerPrefs.GetInt("totalCoins").ToString();
			// GameObject.Find returns null for destroyed or inactive objects, so both a star
			// collected this run and one removed at start as already collected count here; the
			// stored 1, 2 or 3 matters only as presence, since Star checks HasKey.
			if (GameObject.Find("StarInGame1")==null){
				star1.SetActive (true);
				if (!PlayerPrefs.HasKey("Star1"+LevelName.GetComponent<TextMesh>().text)){
					PlayerPrefs.SetInt("Star1"+LevelName.GetComponent<TextMesh>().text,1);
				}
			}
			if (GameObject.Find("StarInGame2")==null){
				star2.SetActive (true);
				if (!PlayerPrefs.HasKey("Star2"+LevelName.GetComponent<TextMesh>().text)){
					PlayerPrefs.SetInt("Star2"+LevelName.GetComponent<TextMesh>().text,2);
				}
			}
			if (GameObject.Find("StarInGame3")==null){
				star3.SetActive (true);
				if (!PlayerPrefs.HasKey("Star3"+LevelName.GetComponent<TextMesh>().text)){
					PlayerPrefs.SetInt("Star3"+LevelName.GetComponent<TextMesh>().text,3);
				}
			}
			
			
		}else{
			
			// Vector4 converts implicitly to Color; zero alpha makes the next-level button
			// invisible while its object stays active.
			ButtonNextLevel.GetComponent<SpriteRenderer>().color=new Vector4(0f,0f,0f,0f);
			// Stars collected before dying are still recorded, the same as on a win.
			if (GameObject.Find("StarInGame1")==null){
				star1.SetActive (true);
				if (!PlayerPrefs.HasKey("Star1"+LevelName.GetComponent<TextMesh>().text)){
					PlayerPrefs.SetInt("Star1"+LevelName.GetComponent<TextMesh>().text,1);
				}
			}
			if (GameObject.Find("StarInGame2")==null){
				star2.SetActive (true);
				if (!PlayerPrefs.HasKey("Star2"+LevelName.GetComponent<TextMesh>().text)){
					PlayerPrefs.SetInt("Star2"+LevelName.GetComponent<TextMesh>().text,2);
				}
			}
			if (GameObject.Find("StarInGame3")==null){
				star3.SetActive (true);
				if (!PlayerPrefs.HasKey("Star3"+LevelName.GetComponent<TextMesh>().text)){
					PlayerPrefs.SetInt("Star3"+LevelName.GetComponent<TextMesh>().text,3);
				}
			}
			//Si pierde pues no suma monedas ni pasa de nivel....pero si criamos la puntuacion a zero
			MainCameraLevel.GetComponent<AudioSource>().clip=null;
			MainCameraLevel.audio.PlayOneShot(Failed);
			MainCameraLevel.transform.FindChild("ButtonPause").gameObject.SetActive(false);
			MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(false);
			TextoPanel.text="    YOU LOSE";
			TextoPanelSombra.text=TextoPanel.text;
			panelScore.GetComponent<TextMesh>().text="Score: "+"0"; //Criamos la puntuacion a 0
			panelCoinsWon.GetComponent<TextMesh>().text="Earned coins: "+"0";//Monedas ganadas criadas a cero
			// Only makes sure the keys exist; the lose path never adds coins or raises the best
			// score.
			if (!PlayerPrefs.HasKey("totalCoins")){
				//Si no existe entonces creamos una con monedas a cero..
				PlayerPrefs.SetInt("totalCoins",0);
			}
			if (!PlayerPrefs.HasKey("bestScore"+LevelName.GetComponent<TextMesh>().text)){
				PlayerPrefs.SetInt("bestScore"+LevelName.GetComponent<TextMesh>().text,0);
			}
			
			panelBestScore.GetComponent<TextMesh>().text="Best Score: "+PlayerPrefs.GetInt("bestScore"+LevelName.GetComponent<TextMesh>().text).ToString();
			panelTotalCoins.GetComponent<TextMesh>().text="Total coins: "+PlayerPrefs.GetInt("totalCoins").ToString();//Criamos el total de monedas sin todavia estar sumadas las que has cogido en el nivel
			
			

		}
	}
}
