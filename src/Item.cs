using UnityEngine;

public class Item : MonoBehaviour {

    //---------------------------------------------------------------------------------
    //Variables:

    private Vector3 scaleGameObject;

    //Los sonidos que hacen las monedas y el cofre:
    public AudioClip SoundMoneda;
    public AudioClip SoundActivarCofre;

    //Para controlar el sonido de instanciar ítem reutilizable:
    private bool yaAgarroMoneda;

    //Para controlar el Power Up IMAN:
    private GameObject fondoVerdeIman;

    //Para controlar el Power Up COINSX2:
    private GameObject fondoVerdeCoinsx2;

    //MainCamera/Accedo al sonido de las monedas:
    private GameObject mainCamera;

    //Accedo al GameObject Cofre:
    private GameObject cofreGameObject;

    //Puntos que te da ganar una moneda:
    public int puntosGanados = 5;

    //Para controlar el POWERS:
    private bool entra1vez = true;

    //---------------------------------------------------------------------------------
    
    // Use this for initialization
    void Start () {
        //Inicializo PowerIman:
        fondoVerdeIman = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeIman").gameObject;

        //Inicializo PowerCoinsx2:
		fondoVerdeCoinsx2 = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCoinsx2").gameObject;

        //Obtenemos el SFX del recogido de monedas:
        mainCamera = GameObject.Find("Main Camera").gameObject;

        //Como en los nivles 1-2 no hay cofre, le doy un chequeo para que no me tire error:
        if(GameObject.Find("PadreActivadorCofre").transform.FindChild("Cofre") != null)
            cofreGameObject = GameObject.Find("PadreActivadorCofre").transform.FindChild("Cofre").gameObject;

        //Cacheo el tamaño original de las monedas:
        scaleGameObject = new Vector3(this.gameObject.transform.localScale.x, this.gameObject.transform.localScale.y, this.gameObject.transform.localScale.z);

	}
	
	// Update is called once per frame
	void Update () {

        //Funcion que modifica el radio de las monedas (COMPROBACION POWER IMAN):
        if (gameObject.name == "Item")//Lo pongo para que aplique el power sólo a las monedas y no a la puerta y a la moneda doble:
        {
            if (fondoVerdeIman.GetComponent<PowerIman>().activarPowerIman) {
                GetComponent<CircleCollider2D> ().radius = 8.68f;
            } else {
                GetComponent<CircleCollider2D> ().radius = 0.65f;
            }
        }

        //Power Up COINSx2---------------------------------------------------------------------------------------
        //Lo pongo para que aplique el power sólo cuando no tenga padre:
        //Modificamos el tamaño de las monedas:
        if (this.gameObject.transform.parent == null)
        {
            if (fondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2)
            {
                //Multiplicamos el scale del coin en x2:
                if (gameObject.name == "Item" && entra1vez)
                {
                    this.gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x * 2, this.gameObject.transform.localScale.y * 2, this.gameObject.transform.localScale.z);
                    entra1vez = false;
                }
            }
            else
            {
                if (!entra1vez)
                {
                    this.gameObject.transform.localScale = new Vector3(scaleGameObject.x, scaleGameObject.y, scaleGameObject.z);
                    entra1vez = true;
                }
            }
        }
        
        if (this.gameObject.transform.parent != null)
        {
            this.gameObject.transform.localScale = new Vector3(scaleGameObject.x * 1.5f, scaleGameObject.y * 1.5f, scaleGameObject.z);
        }
        //-------------------------------------------------------------------------------------------------------
	}

    //Funcion que maneja la colision con el jugador, destruirlo y aumentar puntaje:
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player" && collider.name == "Cuerpo")
        {
            if (this.gameObject.name == "ActivadorCofre")
            {
                //Reproducimos el sonido:
                mainCamera.audio.PlayOneShot(SoundActivarCofre);

                cofreGameObject.gameObject.SetActive(true);

                //Chequeo PowerIman y si está activo no se destruye al activador:
                if (!fondoVerdeIman.GetComponent<PowerIman>().activarPowerIman)
                {
                    //Lo destruyo a él: 
                    Object.Destroy(this.gameObject);
                }

            }
            else
            {
                //Para que el sonido de las monedas n entre en conflicto al hacer varias rondas rapidas:
                if (!yaAgarroMoneda)
                {
                    yaAgarroMoneda = true;

                    //Reproducimos el sonido:
                    mainCamera.audio.PlayOneShot(SoundMoneda);

                    //Avisamos a él:
                    NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", puntosGanados);

                    if(!fondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2)
                        //Avisamos a ella:
                        NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 1);
                    else
                        //Avisamos a ella:
                        NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 2);


                    //Reproducción de la animación de desaparición:
                    gameObject.animation.Play("Item");

                    //Creamos la "partícula" de las estrellas:
                    GameObject effectStar = Instantiate(Resources.Load("EffectStars", typeof(GameObject)),
                                                        new Vector3(this.gameObject.transform.position.x,
                                                                    this.gameObject.transform.position.y,
                                                                    this.gameObject.transform.position.z),
                                                        Quaternion.identity) as GameObject;
                    
                    //Destruimos la "partícula" de las estrellas:
                    Object.Destroy(effectStar, 1);

                    //Destruimos el item:
                    Object.Destroy(this.gameObject, 1);

                }
                
            }

        }

    }

}
