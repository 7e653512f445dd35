using UnityEngine;

/// <summary>
/// Pauses and resumes play, depending on whether this object is named "ButtonPause" or "Play".
/// Pausing zeroes the time scale, pauses audio, shows the paused panel and sets pause. Resuming
/// restores time and audio and starts a timer. Update uses that timer to clear pause 0.1 seconds
/// later.
/// </summary>
public class PauseButtons : MonoBehaviour {
	private float time;
	public bool pause;
	public AudioClip buttonAudio;
	public float timeScaleToStart=  1;
	/// <summary>
	/// Static, so all PauseButtons instances share it, unlike time and pause.
	/// </summary>
	static bool activarCrono= false;
	void Awake(){
		pause=false;
	}
	public void clicDownPause(){
		GameObject.Find("Main Camera").audio.PlayOneShot(buttonAudio);
		if(name=="ButtonPause"){
			
			GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject.SetActive(false);
			Time.timeScale= 0 ;
			AudioListener.pause=true;
			GameObject.Find("Main Camera").transform.FindChild("PanelPaused").gameObject.SetActive(true);
			this.gameObject.SetActive(false);
			pause=true;
			
		}
		if(name=="Play"){
			GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
			transform.parent.gameObject.SetActive(false);
			GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject.SetActive(true);
			Time.timeScale=timeScaleToStart;
			AudioListener.pause=false;
			activarCrono=true;
		}
		
	}
	void Update()
	{
		if(activarCrono){
			time+=Time.deltaTime;
			if(time>=0.1f){
				time=0;
				activarCrono=false;
				pause=false;
			}
		}
	}
	
}
