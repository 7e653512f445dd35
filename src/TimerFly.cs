/*
 * Counts down the fly power while the PowerFly flag on FondoVerdeCascoFly is set. While active it
 * keeps the character's fly star effect on and writes the remaining seconds as 00:SS. At zero it
 * turns the effect and the winged helmet off, fades the timer sprite, the text and the helmet
 * icon, and clears the flag.
 */
using UnityEngine;

public class TimerFly : MonoBehaviour {

    public float timer;

    private GameObject FondoVerdeCascoFly;
    private GameObject EffectStarsFly;
    private GameObject Personaje;
    private GameObject objetoCascoAlas;

    void Start() 
    {
        FondoVerdeCascoFly = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCascoFly").gameObject;
        EffectStarsFly = GameObject.Find("Personaje").transform.FindChild("EffectStarsFly").gameObject;
        Personaje = GameObject.Find("Personaje").gameObject;
        // The helmet is found under the child named by ControladorPersonaje.NomPJDesdeScripPJs,
        // then Cuerpo. That name must already be set when Start runs, or FindChild returns null
        // and the chain throws.
        objetoCascoAlas = GameObject.Find("Personaje").transform.FindChild(GameObject.Find("Personaje").GetComponent<ControladorPersonaje>().NomPJDesdeScripPJs).transform.FindChild("Cuerpo").transform.FindChild("Casco_de_alas").gameObject;
    }
	
	void Update () 
    {
        if (FondoVerdeCascoFly.GetComponent<PowerFly>().activarPowerFly)
        {
            if (Personaje != null)
            {
                EffectStarsFly.gameObject.SetActive(true);
            }

            timer -= Time.deltaTime;

            if (timer >= 10)
            {
                gameObject.transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh>().text = "00:"+((int)timer).ToString();
            }
            else
            {
                gameObject.transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh>().text = "00:0"+((int)timer).ToString();
            }

            if (timer <= 0)
            {
                // The helmet and the effect belong to the character, so they are only switched off
                // while it has not been destroyed.
                if (Personaje != null)
                {
                    EffectStarsFly.gameObject.SetActive(false);
                    Debug.Log("FIN PODER");
                    objetoCascoAlas.SetActive(false);
                }
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                gameObject.transform.FindChild("TimeOfFlyPower").GetComponent<TextMesh>().color = new Color(0, 0, 0, 0.1764f);
                gameObject.transform.FindChild("CascoIcon").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2156f);
                FondoVerdeCascoFly.GetComponent<PowerFly>().activarPowerFly = false;
            }
        }
	}
}
