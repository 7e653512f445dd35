/*
 * Opens and closes the powers panel during play, depending on whether this object is named
 * "ButtonActivarPoder" or "CloseButton". Opening freezes time and audio and sets the pause flag on
 * the pause button's PauseButtons. Closing restores both and starts a short timer. Update clears
 * that flag 0.1 seconds later, so it stays set briefly after the game resumes.
 */
using UnityEngine;

public class ButtonPowers : MonoBehaviour {
	/// <summary>
	/// Static, so every ButtonPowers instance shares it; whichever active instance runs Update
	/// first finishes the timer.
	/// </summary>
	static bool activarCrono= false;
	private float time;
	public AudioClip buttonAudio;
	private GameObject MainCameraLevel;
	public float timeScaleToStart=  1;
	// Use this for initialization
	void Start () {
		MainCameraLevel = GameObject.Find("Main Camera").gameObject;
	}
	public void clicDownPower(){
		MainCameraLevel.audio.PlayOneShot(buttonAudio);
		if(name=="ButtonActivarPoder"){
			
			MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(false);
			MainCameraLevel.transform.FindChild("ButtonPause").gameObject.SetActive(false);
			Time.timeScale= 0 ;
			AudioListener.pause=true;
			MainCameraLevel.transform.FindChild("PanelPowers").gameObject.SetActive(true);
			this.gameObject.SetActive(false);
			MainCameraLevel.transform.FindChild("ButtonPause").gameObject.GetComponent<PauseButtons>().pause=true;
		}
		if(name=="CloseButton"){
			
			MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
			MainCameraLevel.transform.FindChild("ButtonPause").gameObject.SetActive(true);
			transform.parent.gameObject.SetActive(false);
			MainCameraLevel.transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
			// Restores the configured speed rather than assuming 1.
			Time.timeScale=timeScaleToStart;
			AudioListener.pause=false;
			activarCrono= true;
		}
	}
	
	
	
		void Update()
	{
		if(activarCrono){
			time+=Time.deltaTime;
			if(time>=0.1f){
				time=0;
				activarCrono=false;
				MainCameraLevel.transform.FindChild("ButtonPause").gameObject.GetComponent<PauseButtons>().pause=false;
				}
			}
		}
	
}
