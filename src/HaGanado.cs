using UnityEngine;
using UnityEngine.UI;

public class HaGanado : MonoBehaviour {

	public bool gana = false;

	GameObject LevelCleared;

	// Use this for initialization
	void Start () {
        //Accedo a Imagen:
		LevelCleared = GameObject.Find("Main Camera").transform.FindChild("LevelCleared").gameObject;
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (!gana)
        {
            if (other.tag == "Player")
            {
                gana = true;

                //Freezamos el Personaje:
                other.transform.parent.transform.parent.GetComponent<ControladorPersonaje>().velocidad = 0;
                other.transform.parent.transform.parent.GetComponent<ControladorPersonaje>().fuerzaSalto = 0;

                //Llamamos a la funcion para no reproducir el sonido de instanciar:
                NotificationCenter.DefaultCenter().PostNotification (this, "PersonajeHaMuerto");

                //Actrivamos la imagen
                LevelCleared.animation.Play("LvlCleared");
            }

        }

    }

}
