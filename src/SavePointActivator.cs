/*
 * On Awake, destroys the ConfirmStartSaved prompt unless this scene's SavePoint key is stored with
 * a value other than 0.
 */
using UnityEngine;

public class SavePointActivator : MonoBehaviour {

	void Awake () {
	
		if(PlayerPrefs.HasKey(Application.loadedLevelName + "SavePoint"))
		{
			if(PlayerPrefs.GetInt(Application.loadedLevelName + "SavePoint") == 0)
			{
				Destroy(GameObject.Find("ConfirmStartSaved").gameObject);
			}

		}
		else{
			Destroy(GameObject.Find("ConfirmStartSaved").gameObject);
		}

	}

}
