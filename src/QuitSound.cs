/*
 * A sound toggle icon that mutes or unmutes all audio through AudioListener.volume and saves the
 * choice under the Sound key. Start reapplies a saved 1 or 0; with no key it leaves the volume
 * alone.
 */
using UnityEngine;

public class QuitSound : MonoBehaviour
{
    void Start(){
        if (PlayerPrefs.HasKey("Sound"))
        {
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                AudioListener.volume = 1;
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            }
            else if (PlayerPrefs.GetInt("Sound") == 0)
            {
                AudioListener.volume = 0;
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.55f);
            }
        }
    }


    public void OnClicDown()
    {
        // Any volume other than exactly 1 counts as muted, so the click sets it to 1; a dimmed
        // icon with alpha 0.55 marks the muted state.
        if (AudioListener.volume == 1)
        {
            AudioListener.volume = 0;
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.55f);
            PlayerPrefs.SetInt("Sound",0);
        }
        else {
            AudioListener.volume = 1;
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            PlayerPrefs.SetInt("Sound", 1);
        }
    }
}
