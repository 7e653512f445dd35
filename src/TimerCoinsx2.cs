/*
 * Counts down the coins x2 power while the PowerCoinsx2 flag on the FondoVerdeCoinsx2 panel is
 * set, showing the remaining whole seconds as 00:SS. When time runs out it fades the sprite, the
 * timer text, the x2 label and the coin icon. It then clears the flag, which stops the countdown.
 */
using UnityEngine;

public class TimerCoinsx2 : MonoBehaviour {

    public float timer;
    private GameObject FondoVerdeCoinsx2;

    void Start() {

        FondoVerdeCoinsx2 = GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeCoinsx2").gameObject;

	}
	
	void Update () 
    {
        if (FondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2)
        {
            timer -= Time.deltaTime;

            // Example: 12.3 seconds left shows 00:12, while 9.7 falls below 10 and takes the
            // zero-padded form, 00:09.
            if (timer >= 10)
            {
                gameObject.transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().text = "00:"+((int)timer).ToString();
            }
            else
            {
                gameObject.transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().text = "00:0"+((int)timer).ToString();
            }

            if (timer <= 0)
            {
                Debug.Log("FIN PODER");
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);
                gameObject.transform.FindChild("TimeOfCoinsx2Power").GetComponent<TextMesh>().color = new Color(0, 0, 0, 0.1764f);
                gameObject.transform.FindChild("x2").GetComponent<TextMesh>().color = new Color(1, 1, 1, 0.39f);
                gameObject.transform.FindChild("Moneda32").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.1764f);

                FondoVerdeCoinsx2.GetComponent<PowerCoinsx2>().activarPowerCoinsx2 = false;
            }
        }
	}
}
