/*
 * Each frame, keeps this object's x at the followed character's x plus separacion, leaving y and z
 * unchanged.
 */
using UnityEngine;

public class SeguirPersonaje : MonoBehaviour {
	
	public Transform personaje;
	
	public float separacion = 5;
	
	void Start () {

	}
	
	void Update () 
	{
		transform.position = new Vector3(personaje.position.x+separacion, transform.position.y, transform.position.z);
	}
}
