using UnityEngine;

/// <summary>
/// Keeps one copy of this object alive across the listed menu scenes and removes it in any other
/// scene.
/// </summary>
public class sonidoMenu : MonoBehaviour {

	// Use this for initialization
	public void Awake () {
		string LS=Application.loadedLevelName;
		if(LS=="MenuStart" ||
		   LS=="PowerShop" ||
		   LS=="SelectPJ" ||
		   LS=="Vertical"||
		   LS=="LevelSelection"||
		   LS=="LevelSelectionW2"||
		   LS=="LevelSelectionW3"||
		   LS=="LevelSelectionW4"||
		   LS=="LevelSelectionW5"||
		   LS=="LevelSelectionW6"||
		   LS=="LevelSelectionW7"||
		   LS=="Creditos"){
			DontDestroyOnLoad(this);
			
			// If a copy already persists from an earlier scene, this newly loaded one destroys
			// itself.
			if(FindObjectsOfType(GetType()).Length>1){
				Destroy(gameObject);
			}
		}
		else
		{
			Destroy(gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
		string LS=Application.loadedLevelName;
		if(LS=="MenuStart" ||
		   LS=="PowerShop" ||
		   LS=="SelectPJ" ||
		   LS=="Vertical"||
		   LS=="LevelSelection"||
		   LS=="LevelSelectionW2"||
		   LS=="LevelSelectionW3"||
		   LS=="LevelSelectionW4"||
		   LS=="LevelSelectionW5"||
		   LS=="LevelSelectionW6"||
		   LS=="LevelSelectionW7"||
		   LS=="Creditos"){
		}
		else
		{
			// Runs each frame, so the persisting copy is removed once a scene outside the list
			// loads.
			Destroy(gameObject);
		}
	}
}
