/*
 * Counts down the shield power while the PowerEscudo flag on the FondoVerdeEscudo panel is set.
 * While active it turns the character's star and ball shield effects on every frame and writes the
 * remaining seconds as 00:SS. At zero it turns those effects off, fades the timer sprite, the text
 * and the shield icon, and clears the flag, ending the countdown.
 */
using UnityEngine;

public class TimerEscudo : MonoBehaviour {

    public float timer;
    private GameObject FondoVerdeEscudo;
    private GameObject Personaje;
    private GameObject EffectStarsEscudo;
    private GameObject BallEffectEscudo;

    void Start()
    {
        Personaje = GameObject.Find("Personaje").gameObject;
        FondoVerdeEscudo = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeEscudo").gameObject;
        EffectStarsEscudo = GameObject.Find("Personaje").transform.FindChild("EffectStarsEscudo").gameObject;
        BallEffectEscudo = GameObject.Find("Personaje").transform.FindChild("BallEffectEscudo").gameObject;
    }

	void Update () 
    {
        if (FondoVerdeEscudo.GetComponent<PowerEscudo>().activarPowerEscudo)
        {
            // A destroyed Unity object compares equal to null, so the effects, which are found
            // under the character, are only touched while the character still exists.
            if (Personaje != null)
            {
                EffectStarsEscudo.SetActive(true);
                BallEffectEscudo.SetActive(true);
            }

            timer -= Time.deltaTime;  

            // Below ten seconds a zero is inserted, e.g. 7.4 shows 00:07 rather than 00:7.
            if (timer >= 10)
            {
                gameObject.transform.FindChild("TimeOfEscudoPower").GetComponent<TextMesh>().text = "00:"+((int)timer).ToString();
            }
            else
            {
                gameObject.transform.FindChild("TimeOfEscudoPower").GetComponent<TextMesh>().text = "00:0"+((int)timer).ToString();
            }

            if (timer <= 0)
            {
                if (Personaje != null)
                {
                    EffectStarsEscudo.SetActive(false);
                    BallEffectEscudo.SetActive(false);
                }
                Debug.Log("FIN PODER");
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                gameObject.transform.FindChild("TimeOfEscudoPower").GetComponent<TextMesh>().color = new Color(0, 0, 0, 0.1764f);
                gameObject.transform.FindChild("ShieldIcon").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                FondoVerdeEscudo.GetComponent<PowerEscudo>().activarPowerEscudo = false;
            }
        }
	}
}
