/*
 * Routes left-click input on the in-level interface to the script of the button that was hit.
 * Start caches every button object once by walking fixed child-name paths under Main Camera and,
 * when it is present, the ConfirmStartSaved panel. On each frame with a new press, Update raycasts
 * at the pointer, compares the hit collider's GameObject name against a fixed list, and calls the
 * handler on the cached object for that name. The handlers live in the button components
 * themselves, so this class only decides which one runs.
 */
using UnityEngine;

public class BtnsWorld : MonoBehaviour {

	/// <summary>
	/// Cached button objects, assigned once in Start and only read in Update; each one matches
	/// exactly one name tested in Update.
	/// </summary>
	private GameObject buttonPause;
	private GameObject PlayButton;
	private GameObject ButtonActivarPowers;
	private GameObject CloseButton;

	private GameObject ButtonMenu;
	private GameObject ButtonPlayAgain;
	private GameObject ButtonNextLevel;
	private GameObject BotonPowerFly;
	private GameObject BotonPowerIman;
	private GameObject BotonPowerEscudo;
	private GameObject BotonPowerCoinsx2;
	private GameObject BotonPowerGreatChange;

	private GameObject ButtonRestartPause;
	private GameObject ButtonPowersPause;
	private GameObject ButtonCharactersPause;
	private GameObject ButtonSoundPause;

	private GameObject noAds;
	private GameObject doblarCoins;

	private GameObject CardOfPower;
	private GameObject buttonPlayCardOfPower;

	private GameObject ButtonYesSavePoint;
	private GameObject ButtonNoSavePoint;

	void Start () {
	
		// The confirmation panel may be absent from the scene, so its two buttons are fetched only
		// when GameObject.Find returns it; otherwise both fields stay null.
		if(GameObject.Find("ConfirmStartSaved") != null)
		{
			ButtonYesSavePoint = GameObject.Find("ConfirmStartSaved").transform.FindChild("ButtonYes").gameObject;
			ButtonNoSavePoint = GameObject.Find("ConfirmStartSaved").transform.FindChild("ButtonNo").gameObject;
		}

		// FindChild looks only among direct children, so each hop in these paths must match the
		// hierarchy under Main Camera exactly, or the lookup returns null and reading .gameObject
		// from it throws.
		buttonPause = GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject;
		PlayButton = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("Play").gameObject;
		ButtonActivarPowers = GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject;
		CloseButton = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("CloseButton").gameObject;

		ButtonMenu = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").transform.FindChild("ButtonMenu").gameObject;
		ButtonPlayAgain = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").transform.FindChild("ButtonPlayAgain").gameObject;
		ButtonNextLevel = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").transform.FindChild("ButtonNextLevel").gameObject;


		CardOfPower = GameObject.Find("Main Camera").transform.FindChild("CardOfPower").transform.FindChild("CardPowerInterrogation").gameObject;
		buttonPlayCardOfPower = GameObject.Find("Main Camera").transform.FindChild("CardOfPower").transform.FindChild("ButtonsPlay").gameObject;

		BotonPowerFly = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCascoFly").gameObject;
		BotonPowerIman = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeIman").gameObject;
		BotonPowerEscudo = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeEscudo").gameObject;
		BotonPowerCoinsx2 = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCoinsx2").gameObject;
		BotonPowerGreatChange = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeGreatChange").gameObject;

		ButtonRestartPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("Replay").gameObject;
		ButtonPowersPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonShop").gameObject;
		ButtonCharactersPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonCharacter").gameObject;
		ButtonSoundPause = GameObject.Find("Main Camera").transform.FindChild("PanelPaused").transform.FindChild("ButtonSound").gameObject;

	}

	void Update () {
		// GetMouseButtonDown(0) is true only on the frame the primary button goes down, so holding
		// it does not repeat the click.
		if (Input.GetMouseButtonDown(0))
		{
			// The click is converted to world space at depth 10 and a ray of zero length is cast,
			// which returns the 2D collider overlapping that point, or none.
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)),Vector2.zero);
			if (hit.collider != null)
			{
				// Only the name of the hit object is used: the call goes to the cached object, so
				// any collider with one of these names under the pointer triggers that cached
				// button.
				if(hit.collider.gameObject.name == "ButtonPause")
				{
					buttonPause.GetComponent<PauseButtons>().clicDownPause();
				}
				else if(hit.collider.gameObject.name == "Play")
				{
					PlayButton.GetComponent<PauseButtons>().clicDownPause();
				}
				else if(hit.collider.gameObject.name == "ButtonActivarPoder")
				{
					ButtonActivarPowers.GetComponent<ButtonPowers>().clicDownPower();
				}
				else if(hit.collider.gameObject.name == "CloseButton")
				{
					CloseButton.GetComponent<ButtonPowers>().clicDownPower();
				}
				else if(hit.collider.gameObject.name == "ButtonPlayAgain")
				{
					// The three level-cleared buttons call the same method name, each on its own
					// cached object.
					ButtonPlayAgain.GetComponent<ButtonsLevelCleared>().onClicDownLevelCleared();

				}
				else if(hit.collider.gameObject.name == "ButtonMenu")
				{
					ButtonMenu.GetComponent<ButtonsLevelCleared>().onClicDownLevelCleared();
				}
				else if(hit.collider.gameObject.name == "ButtonNextLevel")
				{
					ButtonNextLevel.GetComponent<ButtonsLevelCleared>().onClicDownLevelCleared();
				}
				else if(hit.collider.gameObject.name == "FondoVerdeCascoFly")
				{
					// All five power tiles on PanelPowers call a method named OnClicActivePower,
					// but each on a different component type.
					BotonPowerFly.GetComponent<PowerFly>().OnClicActivePower();
				}
				else if(hit.collider.gameObject.name == "FondoVerdeIman")
				{
					BotonPowerIman.GetComponent<PowerIman>().OnClicActivePower();
				}
				else if(hit.collider.gameObject.name == "FondoVerdeEscudo")
				{
					BotonPowerEscudo.GetComponent<PowerEscudo>().OnClicActivePower();
				}
				else if(hit.collider.gameObject.name == "FondoVerdeCoinsx2")
				{
					BotonPowerCoinsx2.GetComponent<PowerCoinsx2>().OnClicActivePower();
				}
				else if(hit.collider.gameObject.name == "FondoVerdeGreatChange")
				{
					BotonPowerGreatChange.GetComponent<PowerGreatChange>().OnClicActivePower();
				}
				else if(hit.collider.gameObject.name == "Replay")
				{
					ButtonRestartPause.GetComponent<Restart>().OnClicDown();
				}
				else if(hit.collider.gameObject.name == "ButtonShop")
				{
					ButtonPowersPause.GetComponent<PowerShop>().OnClicDown();
				}
				else if(hit.collider.gameObject.name == "ButtonCharacter")
				{
					ButtonCharactersPause.GetComponent<CharacterSelection>().OnClicDown();
				}
				else if(hit.collider.gameObject.name == "ButtonSound")
				{
					ButtonSoundPause.GetComponent<QuitSound>().OnClicDown();
				}
				else if(hit.collider.gameObject.name == "ButtonsPlay")
				{
					buttonPlayCardOfPower.GetComponent<ContinueButton>().OnClicDownContinue();
				}
				else if(hit.collider.gameObject.name == "CardPowerInterrogation")
				{
					CardOfPower.GetComponent<OpenCard>().OnClicDownCard();
				}
				else if(hit.collider.gameObject.name == "ButtonYes")
				{
					ButtonYesSavePoint.GetComponent<SavePointButtons>().OnClicDownSavePoint();
				}
				else if(hit.collider.gameObject.name == "ButtonNo")
				{
					ButtonNoSavePoint.GetComponent<SavePointButtons>().OnClicDownSavePoint();
				}
			}
		}
	}
}
