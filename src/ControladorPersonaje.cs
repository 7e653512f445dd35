using UnityEngine;

/// <summary>
/// Runs the character: the first tap starts the run, later taps jump from the ground, or at any time
/// while the flying helmet is on. Taps are ignored while ButtonPause's PauseButtons holds pause.
/// </summary>
public class ControladorPersonaje : MonoBehaviour {

	public float velocidad = 7f;
	public float fuerzaSalto = 15f;

	//Nombre del hijo del personaje elegido, lo pone Personajes:
	public string NomPJDesdeScripPJs;

	private bool corriendo = false;
	private bool enSuelo = true;
	private PauseButtons botonPausa;
	private PowerFly powerFly;

	void Start () {

		botonPausa = GameObject.Find("Main Camera").transform.FindChild("ButtonPause").GetComponent<PauseButtons>();
		powerFly = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCascoFly").GetComponent<PowerFly>();
	}

	void Update () {

		if (Input.GetMouseButtonDown(0) && !botonPausa.pause)
		{
			if (!corriendo)
			{
				corriendo = true;
				NotificationCenter.DefaultCenter().PostNotification(this, "PesonajeEmpiezaACorer");
			}
			else if (enSuelo || powerFly.activarPowerFly)
			{
				enSuelo = false;
				rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, fuerzaSalto);
			}
		}

		if (corriendo)
		{
			rigidbody2D.velocity = new Vector2(velocidad, rigidbody2D.velocity.y);
		}
	}

	void OnCollisionEnter2D (Collision2D collision) {

		enSuelo = true;
	}
}
