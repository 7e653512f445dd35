/*
 * Counts down the magnet power while the PowerIman flag on the FondoVerdeIman panel is set. While
 * active it keeps the character's star and ball magnet effects on and writes the remaining seconds
 * as 00:SS. At zero it turns those effects off, fades the timer sprite, the text and the Magnet
 * icon, and clears the flag so Update stops counting.
 */
using UnityEngine;

public class TimerIman : MonoBehaviour 
{
    public float timer;
    private GameObject FondoVerdeIman;
    private GameObject Personaje;
    private GameObject EffectStarsIman;
    private GameObject BallEffectIman;
    private GameObject TimeOfImanPower;

    void Start()
    {
        Personaje = GameObject.Find("Personaje").gameObject;
        FondoVerdeIman = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeIman").gameObject;
        EffectStarsIman = GameObject.Find("Personaje").transform.FindChild("EffectStarsIman").gameObject;
        BallEffectIman = GameObject.Find("Personaje").transform.FindChild("BallEffectIman").gameObject;
        // Unlike the sibling timers, the time text object is cached once here instead of being
        // looked up every frame.
        TimeOfImanPower = gameObject.transform.FindChild("TimeOfImanPower").gameObject;
    }

	void Update () 
    {
        if (FondoVerdeIman.GetComponent<PowerIman>().activarPowerIman)
        {
            // A destroyed character compares equal to null, so its child effects are only switched
            // while it exists.
            if (Personaje != null)
            {
                EffectStarsIman.gameObject.SetActive(true);
                BallEffectIman.SetActive(true);
            }

            timer -= Time.deltaTime;  

            if (timer >= 10)
            {
                // Example: 15.8 seconds shows 00:15, and 3.2 shows 00:03 through the branch below.
                TimeOfImanPower.GetComponent<TextMesh>().text = "00:" + ((int)timer).ToString();
            }
            else
            {
                TimeOfImanPower.GetComponent<TextMesh>().text = "00:0"+((int)timer).ToString();
            }

            if (timer <= 0)
            {
                if (Personaje != null)
                {
                    EffectStarsIman.SetActive(false);
                    BallEffectIman.gameObject.SetActive(false);
                }
                Debug.Log("FIN PODER");
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                TimeOfImanPower.GetComponent<TextMesh>().color = new Color(0, 0, 0, 0.1764f);
                gameObject.transform.FindChild("Magnet").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                FondoVerdeIman.GetComponent<PowerIman>().activarPowerIman = false;
            }
        }
	}
}
