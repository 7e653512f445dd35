using UnityEngine;

public class Restart : MonoBehaviour {

    public void OnClicDown()
    {
        // Resets timeScale and the sound pause first, because pausing (or the bonus card) sets them
        // and the values persist across scene loads.
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.LoadLevel(GameObject.Find("LevelName").GetComponent<TextMesh>().text);
    }

}
