using UnityEngine;

public class Restart : MonoBehaviour {

    public void OnClicDown()
    {
        // Resets timeScale first, because the bonus card sets it to 0 and the value persists
        // across scene loads.
        Time.timeScale = 1;
        Application.LoadLevel(GameObject.Find("LevelName").GetComponent<TextMesh>().text);
    }

}
