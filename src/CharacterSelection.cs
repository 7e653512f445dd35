/*
 * Resets time scale and sound pause, then loads the scene named LevelToLoad.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour {
    public string LevelToLoad="SelectPJ";

    public void OnClicDown() 
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.LoadLevel(LevelToLoad);
    }

}
