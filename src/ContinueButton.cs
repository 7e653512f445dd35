/*
 * Resumes play: restores the normal time scale, plays a click sound, shows the camera's pause and
 * power buttons again, and hides the panel that holds this button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueButton : MonoBehaviour
{
    public AudioClip buttonSound;


    public void OnClicDownContinue()
    {
        Time.timeScale = 1;
        GameObject.Find("Main Camera").audio.PlayOneShot(buttonSound);
        GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject.SetActive(true);
        GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject.SetActive(true);
        this.gameObject.transform.parent.gameObject.SetActive(false);

    }
}
