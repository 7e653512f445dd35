/*
 * A pickup that, on Player contact, freezes the game with Time.timeScale 0, swaps the pause and
 * power buttons for the camera's CardOfPower panel, plays a sound and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnTriggerCard : MonoBehaviour
{
    public AudioClip soundOfCollision;
    GameObject ButtonPause;
    GameObject ButtonActivarPoder;
    GameObject CardOfPower;
    GameObject MainCameraLevel;

    // Use this for initialization
    void Start()
    {
        // The three UI children are reached through the camera's transform, which finds them even
        // while they are inactive, unlike GameObject.Find.
        MainCameraLevel = GameObject.Find("Main Camera").gameObject;
        ButtonPause = GameObject.Find("Main Camera").transform.FindChild("ButtonPause").gameObject;
        ButtonActivarPoder = GameObject.Find("Main Camera").transform.FindChild("ButtonActivarPoder").gameObject;
        CardOfPower = GameObject.Find("Main Camera").transform.FindChild("CardOfPower").gameObject;
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            ButtonPause.gameObject.SetActive(false);
            ButtonActivarPoder.gameObject.SetActive(false);
            CardOfPower.gameObject.SetActive(true);
            MainCameraLevel.audio.PlayOneShot(soundOfCollision);
            Time.timeScale = 0;
            Destroy(this.gameObject);
        }
    }

}
