/*
 * Drives the three level-cleared buttons, which share this script and are told apart by their
 * GameObject name. Start works out two destinations from the current scene: the level that follows
 * it, and the level-selection screen that matches the player's saved progress. The click handler
 * then replays the current scene, loads the next level if the Bandera object reports a win, or
 * loads that selection screen. Both destinations are fixed once in Start, so they reflect the
 * scene and the saved scores at the moment this screen loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonsLevelCleared : MonoBehaviour
{
    private string proximoNivel;
    private GameObject banderaLevel;
    /// <summary>
    /// Default menu target, kept when no saved Level 5 best score exceeds 1.
    /// </summary>
    string levelToLoad = "LevelSelection";

    // Use this for initialization
    void Start()
    {
        // Cached here because the Next Level click reads its HaGanado component to decide whether
        // advancing is allowed.
        banderaLevel = GameObject.Find("Bandera").gameObject;
        // Maps the current scene name to the next one: Levels 1 to 4 of a world go to the next
        // level, and Level 5 goes to Level 1 of the following world, e.g. World 2 - Level 5 gives
        // World 3 - Level 1.
        if (Application.loadedLevelName == "World 1 - Level 1")
        {
            proximoNivel = "World 1 - Level 2";
        }
        else if (Application.loadedLevelName == "World 1 - Level 2")
        {
            proximoNivel = "World 1 - Level 3";
        }
        else if (Application.loadedLevelName == "World 1 - Level 3")
        {
            proximoNivel = "World 1 - Level 4";
        }
        else if (Application.loadedLevelName == "World 1 - Level 4")
        {
            proximoNivel = "World 1 - Level 5";
        }
        else if (Application.loadedLevelName == "World 1 - Level 5")
        {
            proximoNivel = "World 2 - Level 1";
        }
        else if (Application.loadedLevelName == "World 2 - Level 1")
        {
            proximoNivel = "World 2 - Level 2";
        }
        else if (Application.loadedLevelName == "World 2 - Level 2")
        {
            proximoNivel = "World 2 - Level 3";
        }
        else if (Application.loadedLevelName == "World 2 - Level 3")
        {
            proximoNivel = "World 2 - Level 4";
        }
        else if (Application.loadedLevelName == "World 2 - Level 4")
        {
            proximoNivel = "World 2 - Level 5";
        }
        else if (Application.loadedLevelName == "World 2 - Level 5")
        {
            proximoNivel = "World 3 - Level 1";
        }
        else if (Application.loadedLevelName == "World 3 - Level 1")
        {
            proximoNivel = "World 3 - Level 2";
        }
        else if (Application.loadedLevelName == "World 3 - Level 2")
        {
            proximoNivel = "World 3 - Level 3";
        }
        else if (Application.loadedLevelName == "World 3 - Level 3")
        {
            proximoNivel = "World 3 - Level 4";
        }
        else if (Application.loadedLevelName == "World 3 - Level 4")
        {
            proximoNivel = "World 3 - Level 5";
        }
        else if (Application.loadedLevelName == "World 3 - Level 5")
        {
            proximoNivel = "World 4 - Level 1";
        }
        else if (Application.loadedLevelName == "World 4 - Level 1")
        {
            proximoNivel = "World 4 - Level 2";
        }
        else if (Application.loadedLevelName == "World 4 - Level 2")
        {
            proximoNivel = "World 4 - Level 3";
        }
        else if (Application.loadedLevelName == "World 4 - Level 3")
        {
            proximoNivel = "World 4 - Level 4";
        }
        else if (Application.loadedLevelName == "World 4 - Level 4")
        {
            proximoNivel = "World 4 - Level 5";
        }
        else if (Application.loadedLevelName == "World 4 - Level 5")
        {
            proximoNivel = "World 5 - Level 1";
        }
        else if (Application.loadedLevelName == "World 5 - Level 1")
        {
            proximoNivel = "World 5 - Level 2";
        }
        else if (Application.loadedLevelName == "World 5 - Level 2")
        {
            proximoNivel = "World 5 - Level 3";
        }
        else if (Application.loadedLevelName == "World 5 - Level 3")
        {
            proximoNivel = "World 5 - Level 4";
        }
        else if (Application.loadedLevelName == "World 5 - Level 4")
        {
            proximoNivel = "World 5 - Level 5";
        }
        else if (Application.loadedLevelName == "World 5 - Level 5")
        {
            proximoNivel = "World 6 - Level 1";
        }
        else if (Application.loadedLevelName == "World 6 - Level 1")
        {
            proximoNivel = "World 6 - Level 2";
        }
        else if (Application.loadedLevelName == "World 6 - Level 2")
        {
            proximoNivel = "World 6 - Level 3";
        }
        else if (Application.loadedLevelName == "World 6 - Level 3")
        {
            proximoNivel = "World 6 - Level 4";
        }
        else if (Application.loadedLevelName == "World 6 - Level 4")
        {
            proximoNivel = "World 6 - Level 5";
        }
        else if (Application.loadedLevelName == "World 6 - Level 5")
        {
            // The final level leads to the World 7 selection screen instead of to a playable
            // level.
            proximoNivel = "LevelSelectionW7";
        }



        // Progress is checked only when at least one Level 5 best score was ever saved; GetInt
        // returns 0 for absent keys, so unplayed worlds never pass the > 1 tests below.
        if (PlayerPrefs.HasKey("bestScoreWorld 1 - Level 5") ||
            PlayerPrefs.HasKey("bestScoreWorld 2 - Level 5") || PlayerPrefs.HasKey("bestScoreWorld 3 - Level 5") ||
            PlayerPrefs.HasKey("bestScoreWorld 4 - Level 5") || PlayerPrefs.HasKey("bestScoreWorld 5 - Level 5") ||
            PlayerPrefs.HasKey("bestScoreWorld 6 - Level 5"))
        {
            // The tests run in order with no else, so the highest world whose Level 5 best score
            // exceeds 1 wins; e.g. scores of 5 in World 1 and 3 in World 3 leave LevelSelectionW4.
            if (PlayerPrefs.GetInt("bestScoreWorld 1 - Level 5") > 1)
            {
                levelToLoad = "LevelSelectionW2";
            }
            if (PlayerPrefs.GetInt("bestScoreWorld 2 - Level 5") > 1)
            {
                levelToLoad = "LevelSelectionW3";
            }
            if (PlayerPrefs.GetInt("bestScoreWorld 3 - Level 5") > 1)
            {
                levelToLoad = "LevelSelectionW4";
            }
            if (PlayerPrefs.GetInt("bestScoreWorld 4 - Level 5") > 1)
            {
                levelToLoad = "LevelSelectionW5";
            }
            if (PlayerPrefs.GetInt("bestScoreWorld 5 - Level 5") > 1)
            {
                levelToLoad = "LevelSelectionW6";
            }
            if (PlayerPrefs.GetInt("bestScoreWorld 6 - Level 5") > 1)
            {
                levelToLoad = "LevelSelectionW7";
            }
        }
    }

    /// <summary>
    /// Wired as the button's click handler; the branch is chosen by this object's name, so renaming
    /// a button in the scene silently disables it.
    /// </summary>
    public void onClicDownLevelCleared(){
	if(this.gameObject.name == "ButtonPlayAgain"){
		// Play Again reloads whatever scene is currently loaded.
		Application.LoadLevel(Application.loadedLevelName);
	} else if(this.gameObject.name == "ButtonNextLevel"){

            // Next Level does nothing until the gana field is true, so a click before winning is
            // ignored.
            if(banderaLevel.GetComponent<HaGanado>().gana){
                     Application.LoadLevel(proximoNivel);
            }


        }else if(this.gameObject.name == "ButtonMenu"){
		Application.LoadLevel(levelToLoad);    
	}
}
}
