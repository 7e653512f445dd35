/*
 * Drives a character panel on the selection screen. A click plays a sound. For any panel other
 * than RecuadroFinn, it opens the purchase prompt with the price if the character is unbought and
 * affordable, or saves the panel's name as the selected character once bought. RecuadroFinn is
 * always selected without a purchase. Every click ends by asking the Personaje object's Personajes
 * component to refresh.
 */
using UnityEngine;

public class ComprarPJySel : MonoBehaviour 
{
    public int PrecioPJ;

    void Start()
    {
        GameObject.Find("Personaje").GetComponent<Personajes>().RefrescarPJ();
    }

    void OnMouseUp()
    {
        GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip))); 

        if (name != "RecuadroFinn")
        {
            if (!PlayerPrefs.HasKey(gameObject.name + "Comprado"))
            {
                // With too few coins nothing opens, and the shortfall is only logged.
                if (PlayerPrefs.GetInt("totalCoins") < PrecioPJ)
                {
                    Debug.Log("No tiene suficientes Coins");
                }
                else if (PlayerPrefs.GetInt("totalCoins") >= PrecioPJ)
                {
                    gameObject.transform.FindChild("AceptOrCancel").gameObject.SetActive(true);
                    gameObject.transform.FindChild("AceptOrCancel").transform.FindChild("Precio").transform.GetComponent<TextMesh>().text = PrecioPJ.ToString();
                }
            }
            if (PlayerPrefs.HasKey(gameObject.name + "Comprado"))
            {
                if (!PlayerPrefs.HasKey("PJseleccionado"))
                {
                    PlayerPrefs.SetString("PJseleccionado", gameObject.name);
                }
                else
                {
                    PlayerPrefs.SetString("PJseleccionado", gameObject.name);
                }
            }
        }
        if (name == "RecuadroFinn")
        {
            PlayerPrefs.SetString("PJseleccionado", "RecuadroFinn");
        }
        GameObject.Find("Personaje").GetComponent<Personajes>().RefrescarPJ();
    }
}
