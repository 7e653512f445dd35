/*
 * Awards puntosGanados points once per block: the first collision with a Player-tagged collider
 * posts IncrementarPuntos, then a flag blocks repeats.
 */
using UnityEngine;

public class Bloque : MonoBehaviour {

	private bool haColisionadoConElJugador = false;
	public int puntosGanados = 1;

	void OnCollisionEnter2D (Collision2D collision) {
		if ( !haColisionadoConElJugador && collision.collider.gameObject.tag == "Player" )
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos",puntosGanados);
			haColisionadoConElJugador = true;
		}
	}
}
