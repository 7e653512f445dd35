using UnityEngine;

public class PlatSalto : MonoBehaviour {
	//variable para agregar la fuerza de fisica de la plataforma
	public AudioClip AudioHongo; 
	private GameObject mainCameraLevel;


	public float cantidadSalto = 23.8f; 
	// Use this for > initialization
	void Start () {
		
		
		mainCameraLevel=GameObject.Find("Main Camera");
		
		
	}
	
	//para detectar cuando el player choca con la platafomra
	
	void OnCollisionEnter2D(Collision2D objColisionado){
		
		mainCameraLevel.audio.PlayOneShot(AudioHongo);
		if(objColisionado.collider.tag=="Player")
		{
			objColisionado.transform.rigidbody2D.velocity=new Vector2(objColisionado.transform.rigidbody2D.velocity.x, cantidadSalto);
		}
	}
}
