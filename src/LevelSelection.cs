/*
 * Picks which level-selection screen the menu button opens, based on saved Level 5 best scores
 * read once in Start. The click handler loads that scene; without qualifying scores the target
 * stays LevelSelection.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

    string levelToLoad = "LevelSelection";
    // Use this for initialization
    void Start() { 
        if (PlayerPrefs.HasKey("bestScoreWorld 1 - Level 5") ||
            PlayerPrefs.HasKey("bestScoreWorld 2 - Level 5") || PlayerPrefs.HasKey("bestScoreWorld 3 - Level 5") ||
            PlayerPrefs.HasKey("bestScoreWorld 4 - Level 5") || PlayerPrefs.HasKey("bestScoreWorld 5 - Level 5") ||
            PlayerPrefs.HasKey("bestScoreWorld 6 - Level 5"))
        {
            // Checked in world order with no else, so the last passing test decides: a best score
            // above 1 on World N Level 5 selects the World N+1 screen, e.g. a score of 4 in World
            // 2 gives LevelSelectionW3.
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

        public void OnClicDown ()
	{
    Application.LoadLevel(levelToLoad);
}

}
