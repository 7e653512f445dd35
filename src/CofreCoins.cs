/*
 * On contact with the Player, the chest plays its sound, posts 25 points and 10 coins, plays the
 * coin animation on the character's AlmacenadorMonedas child, then destroys itself.
 */
using UnityEngine;

public class CofreCoins : MonoBehaviour {

    Animation AnimCofre;
	public AudioClip SoundAbrirCofre;
	int puntosGanados=25;

	void Start(){
		AnimCofre =  GameObject.Find("Personaje").transform.FindChild("AlmacenadorMonedas").animation;
	}

    void OnTriggerEnter2D(Collider2D collider){
	if (collider.tag == "Player") {
			
		GameObject.Find("Main Camera").audio.PlayOneShot(SoundAbrirCofre);
		NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos",puntosGanados);
		NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas",10);
		AnimCofre.animation.Play("CofreAnimMonedas");
		Destroy (this.gameObject);
		}
	}

}
