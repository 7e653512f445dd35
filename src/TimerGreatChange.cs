/*
 * Counts down the great change power while the PowerGreatChange flag on FondoVerdeGreatChange is
 * set, showing the remaining seconds as 00:SS. At zero it fades the timer sprite, the text and
 * IconGC, and clears the flag.
 */
using UnityEngine;

public class TimerGreatChange : MonoBehaviour {

    public float timer;
    private GameObject FondoVerdeGreatChange;

    void Start()
    {
        FondoVerdeGreatChange = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeGreatChange").gameObject;
    }

	void Update () 
    {
        if (FondoVerdeGreatChange.GetComponent<PowerGreatChange>().activarPowerGreatChange)
        {
            timer -= Time.deltaTime;

            if (timer >= 10)
            {
                gameObject.transform.FindChild("TimeOfGreatChangePower").GetComponent<TextMesh>().text = "00:"+((int)timer).ToString();
            }
            else
            {
                gameObject.transform.FindChild("TimeOfGreatChangePower").GetComponent<TextMesh>().text = "00:0" + ((int)timer).ToString();
            }

            if (timer <= 0)
            {
                Debug.Log("FIN PODER");
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                gameObject.transform.FindChild("TimeOfGreatChangePower").GetComponent<TextMesh>().color = new Color(0, 0, 0, 0.1764f);
                gameObject.transform.FindChild("IconGC").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.2156f);
                // Clearing this flag is what lets each VerifActivTrap enable its Trap children and
                // remove itself.
                FondoVerdeGreatChange.GetComponent<PowerGreatChange>().activarPowerGreatChange = false;
            }
        }
	}
}
