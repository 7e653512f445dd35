using UnityEngine;
using UnityEngine.UI;

public class MuertePJ : MonoBehaviour {

    GameObject FondoVerdeGreatChange;
    GameObject FondoVerdeEscudo;

    //Entrar solo una vez al update (para el poder Great Change):
    public bool entra1vez = true;

    //Accedo a LevelCleared para usarlo cuando los enemigos toquen al pj:
    GameObject LevelCleared;

    // Use this for initialization
    void Start()
    {
        //Accedo a LevelCleared para usarlo cuando los enemigos toquen al pj:
		LevelCleared = GameObject.Find("LevelCleared");

        FondoVerdeGreatChange = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeGreatChange").gameObject;
        FondoVerdeEscudo = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeEscudo").gameObject;
    }

    void Update()
    {
        if (FondoVerdeGreatChange.GetComponent<PowerGreatChange>().activarPowerGreatChange)
        {
            if (entra1vez)
            {
                entra1vez = false;
                //Instanciamos un item:
                GameObject item = Instantiate(Resources.Load("ItemOfTrap", typeof(GameObject)),
                                              new Vector3(this.gameObject.transform.position.x,
                                                          this.gameObject.transform.position.y,
                                                          this.gameObject.transform.position.z),
                                              Quaternion.identity) as GameObject;

                item.name = "Item";

                //Instanciamos un padre para convertirse en el hijo de los movimientos:
                GameObject padreTrap = Instantiate(Resources.Load("padreTrap", typeof(GameObject)),
                                                   new Vector3(this.gameObject.transform.position.x,
                                                               this.gameObject.transform.position.y,
                                                               this.gameObject.transform.position.z),
                                                   Quaternion.identity) as GameObject;

                padreTrap.name = "padreTrap";

                //Lo desctivo:
                if (this.gameObject.transform.parent == null)
                {
                    this.gameObject.SetActive(false);
                }
                else
                {
                    this.gameObject.transform.parent.gameObject.SetActive(false);
                }


                //Le damos el padre a la plaquita:
                if (this.gameObject.transform.parent == null)
                {
                    this.gameObject.transform.parent = padreTrap.transform;
                }
                else if (this.gameObject.transform.parent != null)
                {
                    this.gameObject.transform.parent.gameObject.transform.parent = padreTrap.transform;
                }
            }
        }
        else
        {
            entra1vez = true;
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.collider.tag == "Player" && !FondoVerdeEscudo.GetComponent<PowerEscudo>().activarPowerEscudo)
        {
            //Llamamos a la funcion para no reproducir el sonido de instanciar:
			NotificationCenter.DefaultCenter ().PostNotification (this, "PersonajeHaMuerto");

            //Reproducimos la animación:
            other.collider.GetComponentInParent<Animator>().SetBool("HaMuerto", true);

            //Freezamos el Personaje:
            other.transform.GetComponent<ControladorPersonaje>().velocidad = 0;
            other.transform.GetComponent<ControladorPersonaje>().fuerzaSalto = 0;
            //Para que no me siga el personaje, le ponemos a él en kinetic:
            other.collider.GetComponentInParent<Rigidbody2D>().isKinematic = true;

            //------
            //La imagen
            LevelCleared.animation.Play("LvlCleared");
        }
    }

}
