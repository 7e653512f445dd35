/*
 * When the Player enters this trigger, it posts PersonajeHaMuerto, plays the LvlCleared animation
 * on the cached LevelCleared object and deactivates the cached character.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {

    GameObject LevelCleared;
    GameObject personaje;

    void Start(){
        LevelCleared = GameObject.Find("LevelCleared").gameObject;
        personaje = GameObject.Find("Personaje");
    }

    void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "Player")
        {
			NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto");
            LevelCleared.animation.Play("LvlCleared");
            personaje.SetActive(false);
        }
	}
}
