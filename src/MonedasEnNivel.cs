/*
 * Keeps the level's coin count: it listens for IncrementarMonedas, adds the int carried by each
 * notification and writes the total into marcadorMonedas, which must already be set when Awake
 * runs.
 */
using UnityEngine;

public class MonedasEnNivel : MonoBehaviour {

    public int monedasEnNivel;

    public TextMesh marcadorMonedas;


    // Use this for initialization
    void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarMonedas");
        ActualizarMarcador();
    }

    void IncrementarMonedas(Notification notificacion)
    {
        int valor = (int)notificacion.data;

        monedasEnNivel += valor;

        ActualizarMarcador();

    }


    // Update is called once per frame
    void Update()
    {

    }

    void ActualizarMarcador()
    {
        marcadorMonedas.text = monedasEnNivel.ToString();
    }

}
