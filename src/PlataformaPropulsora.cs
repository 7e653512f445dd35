/*
 * Speeds up the player's ControladorPersonaje on contact and turns the "Flechas" sprite fully
 * opaque.
 */
using UnityEngine;
	
	public class PlataformaPropulsora : MonoBehaviour {
		
		public float VelocidadAPropulsar = 150f;
		
		
		void OnCollisionEnter2D(Collision2D objColisionado){
			if(objColisionado.collider.tag=="Player")
			{
				// Scaled by frame time: 150 at 0.02 s adds 3.
				objColisionado.transform.GetComponent<ControladorPersonaje>().velocidad+=VelocidadAPropulsar*Time.deltaTime;
				transform.FindChild("Flechas").GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			}
		}
	}
