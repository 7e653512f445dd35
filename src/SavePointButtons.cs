/*
 * Drives the two buttons of the resume-from-checkpoint prompt. Awake removes the whole prompt when
 * no active save exists. Otherwise Start pauses the game, disables the colliders of the pause and
 * power buttons, and blanks the star and info labels. A click, routed from BtnsWorld, either
 * deletes the saved keys or asks SavePoint to teleport the character. It then re-enables those
 * buttons and starts a shared 0.2-second timer, after which Update unpauses and destroys the
 * prompt.
 */
using UnityEngine;

public class SavePointButtons : MonoBehaviour {

	void Awake () {
	
		if(PlayerPrefs.HasKey(Application.loadedLevelName + "SavePoint"))
		{
			if(PlayerPrefs.GetInt(Application.loadedLevelName + "SavePoint") == 0)
			{
				Destroy(this.transform.parent.gameObject);
			}
		}
		else{
			Destroy(this.transform.parent.gameObject);
		}
	}


	/// <summary>
	/// Static, so one click makes both buttons' Updates count; the first one past 0.2 s clears it
	/// for both.
	/// </summary>
	private static bool activarCrono = false;
	private GameObject savePointCollider;

	private GameObject isPause;
	private GameObject buttonPowers;

	// Use this for initialization
	void Start () {
	
		isPause = GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject;
		buttonPowers = GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject;

		isPause.GetComponent<PauseButtons>().pause = true;
		isPause.GetComponent<CircleCollider2D>().enabled = false;
		buttonPowers.GetComponent<CircleCollider2D>().enabled = false;


		savePointCollider = GameObject.Find("SavedPoint").transform.FindChild("Trigger").gameObject;

		// If a StarN key exists for the level named by the LevelName label, the matching LoseStar
		// text is blanked.
		if(PlayerPrefs.HasKey("Star1" + GameObject.Find("Main Camera").transform.FindChild("LevelName").GetComponent<TextMesh>().text))
		{
			this.gameObject.transform.parent.transform.FindChild("LoseStar1").GetComponent<TextMesh>().text = string.Empty;
		}
		if(PlayerPrefs.HasKey("Star2" + GameObject.Find("Main Camera").transform.FindChild("LevelName").GetComponent<TextMesh>().text))
		{
			this.gameObject.transform.parent.transform.FindChild("LoseStar2").GetComponent<TextMesh>().text = string.Empty;
		}

		// Taken together, the two checks hide ButtonInfo when LoseStar1 is blank and LoseStar2 is
		// either inactive or blank.
		if(!this.gameObject.transform.parent.FindChild("LoseStar2").gameObject.activeInHierarchy &&
		   this.gameObject.transform.parent.transform.FindChild("LoseStar1").GetComponent<TextMesh>().text == string.Empty)
		{
			this.gameObject.transform.parent.FindChild("ButtonInfo").gameObject.SetActive(false);
		}

		if(this.gameObject.transform.parent.transform.FindChild("LoseStar1").GetComponent<TextMesh>().text == string.Empty &&
		   this.gameObject.transform.parent.transform.FindChild("LoseStar2").GetComponent<TextMesh>().text == string.Empty)
		{
			this.gameObject.transform.parent.FindChild("ButtonInfo").gameObject.SetActive(false);
		}
	}

	private float time;
	public void OnClicDownSavePoint(){

		if(this.gameObject.name == "ButtonNo")
		{
			// Declining deletes all three save keys for this scene, so the prompt is dropped on
			// later loads until a checkpoint is reached again.
			PlayerPrefs.DeleteKey(Application.loadedLevelName + "SavePoint");
			PlayerPrefs.DeleteKey(Application.loadedLevelName +  "SaveUltimasMonedas");
			PlayerPrefs.DeleteKey(Application.loadedLevelName +  "SaveUltimoPunaje");
			isPause.GetComponent<CircleCollider2D>().enabled = true;
			buttonPowers.GetComponent<CircleCollider2D>().enabled = true;

			activarCrono = true;
		}
		if(this.gameObject.name == "ButtonYes")
		{
			PlayerPrefs.GetInt(Application.loadedLevelName + "SavePoint", 1);
			isPause.GetComponent<CircleCollider2D>().enabled = true;
			buttonPowers.GetComponent<CircleCollider2D>().enabled = true;

			savePointCollider.GetComponent<SavePoint>().teleportPJ();
			activarCrono = true;
		}


	}

	void Update () {
	
		if(activarCrono == true)
		{
			time += Time.deltaTime;

			if(time >= 0.2f)
			{
				time = 0;
				activarCrono = false;
				isPause.GetComponent<PauseButtons>().pause = false;
				Destroy(this.transform.parent.gameObject);

			}
		}
	}
}
