using UnityEngine;

public class CharacterSelection : MonoBehaviour {
    public string LevelToLoad="SelectPJ";

    /// <summary>
    /// Loads the scene named by LevelToLoad, which the Inspector can override.
    /// </summary>
    public void OnClicDown() 
    {
        Application.LoadLevel(LevelToLoad);
    }

}
