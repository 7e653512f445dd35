/*
 * Handles the yes and no buttons of a character purchase prompt. The button sits two levels below
 * the character panel, whose ComprarPJySel holds the price. Yes plays a sound. If the saved coin
 * total covers the price, it deducts the price, marks the panel's name plus Comprado in
 * PlayerPrefs, updates the coin display and hides the price bar, the disabled overlay and the
 * button's parent. No only plays a click and hides the parent.
 */
using UnityEngine;

public class BuyPJyOn : MonoBehaviour {

    public int PrecioPJ;

	void Start () 
    {
        // The price is copied from the grandparent panel once at start, so a price changed later
        // on that panel is not seen here.
        PrecioPJ = gameObject.transform.parent.gameObject.transform.parent.gameObject.GetComponent<ComprarPJySel>().PrecioPJ;
	}

    void OnMouseUp()
    {
        if (name ==  "BtnYes")
        {
            GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy", typeof(AudioClip)));
            if (PlayerPrefs.GetInt("totalCoins") >= PrecioPJ)
            {
                int coins = PlayerPrefs.GetInt("totalCoins") - PrecioPJ;
                PlayerPrefs.SetInt("totalCoins", coins);

                // The shown readers in ComprarPJySel and PJcomprados only call HasKey on this key,
                // so its presence is what counts, not the stored string.
                PlayerPrefs.SetString(gameObject.transform.parent.gameObject.transform.parent.gameObject.name + "Comprado", "a");
                GameObject.Find("MarcadorMonedas").gameObject.GetComponent<TextMesh>().text = coins.ToString();
                gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.FindChild("BarraPrecioPJ").gameObject.SetActive(false);
                gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.FindChild("RecuadroDesactivado").gameObject.SetActive(false);
                gameObject.transform.parent.gameObject.SetActive(false);
            }
        }
        else if (name == "BtnNot")
        {
            GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
            gameObject.transform.parent.gameObject.SetActive(false);
        }


    }
}
