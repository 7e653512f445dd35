/*
 * Shows, on this object's TextMesh, the sum of the stored best scores of the six levels of the
 * world named by the NumberWorld text.
 */
using UnityEngine;

public class TotalScore : MonoBehaviour {

	private TextMesh numberWorld;
	private int totalScoreWorld;
	private string laderboardKey;
	
	void Start () {
	
		numberWorld = GameObject.Find("NumberWorld").GetComponent<TextMesh>();


		// Each key is "bestScore" + world text + level suffix; the text "World 2" gives
		// "bestScoreWorld 2 - Level 1". Missing keys read as 0, so unplayed levels add nothing.
		this.gameObject.GetComponent<TextMesh>().text = (PlayerPrefs.GetInt("bestScore" + numberWorld.text + " - Level 1") +
		                                                 PlayerPrefs.GetInt("bestScore" + numberWorld.text + " - Level 2") +
		                                                 PlayerPrefs.GetInt("bestScore" + numberWorld.text + " - Level 3") +
		                                                 PlayerPrefs.GetInt("bestScore" + numberWorld.text + " - Level 4") +
		                                                 PlayerPrefs.GetInt("bestScore" + numberWorld.text + " - Level 5") +	                                                 
		                                                 PlayerPrefs.GetInt("bestScore" + numberWorld.text + " - Level Infinite")).ToString();
	}
}
