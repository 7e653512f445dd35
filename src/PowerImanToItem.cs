using UnityEngine;

public class PowerImanToItem : MonoBehaviour {

	private bool EntraEnUpdate;
	private float timer;
	private GameObject FondoVerdeIman; //Objeto que contiene el script PowerIman
	private GameObject FondoVerdeCoinsx2; //Objeto que contiene el script PowerCoinsx2 al que se debe referenciar en caso de que esté activo

	void Start()
	{
		FondoVerdeCoinsx2 = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeCoinsx2").gameObject;
		FondoVerdeIman = GameObject.Find ("Main Camera").transform.FindChild ("PanelPowers").transform.FindChild ("FondoVerdeIman").gameObject;
	}

	void OnTriggerEnter2D(Collider2D objeto) //Al entrar en contacto con el trigger del personaje
	{
		if (FondoVerdeIman.GetComponent<PowerIman>().activarPowerIman && objeto.gameObject.name == "Cuerpo") { //Si el poder IMÁN esta activo y el objeto es el "Cuerpo" del personaje
			transform.parent = objeto.transform; //Asigna como parent al objeto "Cuerpo"
			EntraEnUpdate = true; //Actualiza la variable EntraEnUpdate a true por el IF que entra en el Update
		}
}

	void Update()
	{
		if (EntraEnUpdate) {

			//MOVIMIENTO DE LAS MONEDAS
			if(FondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2 == false)
				transform.position = Vector3.MoveTowards (transform.position, transform.parent.transform.position, Time.deltaTime * 13f); // <---Velocidad de atracción
			else 
				transform.position = Vector3.MoveTowards (transform.position, transform.parent.transform.position, Time.deltaTime * 15f);
		
			if(transform.position == transform.parent.transform.position) //Cuando el Objeto llega al personaje se destruye
			{
				Destroy(gameObject);
				EntraEnUpdate = false;
			}
		}
	}
}
