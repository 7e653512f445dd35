using UnityEngine;

public class PowerShop : MonoBehaviour {
    public string LevelToLoad = "PowerShop";

     /// <summary>
     /// Loads the scene named by LevelToLoad, which the Inspector can override.
     /// </summary>
     public void OnClicDown() 
    {
        Application.LoadLevel(LevelToLoad);
    }

}
