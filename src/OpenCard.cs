/*
 * Resolves a one-time bonus card click: it draws a random prize, shows the matching icon and
 * message on the card panel, grants the prize, then reveals the ButtonsPlay child and destroys the
 * clicked card. Coin prizes go out as an IncrementarMonedas notification, while power prizes are
 * added straight to saved per-power counters in PlayerPrefs. Every icon and text lookup goes
 * through this object's parent, so the card must stay a child of that panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenCard : MonoBehaviour
{
    public AudioClip soundOfOpenCard;

    int numberRandom;

    /// <summary>
    /// Click handler for the card; it requires the parent to have SuperiorText and the Icon
    /// children used below.
    /// </summary>
    public void OnClicDownCard()
    {
        // The integer overload excludes the upper bound, so the draw is 1 to 10, each with a
        // one-in-ten chance: 1 to 5 are coin prizes and 6 to 10 are powers.
        numberRandom = Random.Range(1, 11);
        // The sound plays on the camera's AudioSource before any branch runs, so every draw makes
        // it.
        GameObject.Find("Main Camera").audio.PlayOneShot(soundOfOpenCard);
        // Coin branches pay ten times the draw, e.g. a draw of 3 shows 30 coins and posts 30 to
        // IncrementarMonedas listeners.
        if (numberRandom == 1)
        {
            this.gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
            // SuperiorText must carry a TextMesh, whose text is overwritten with the prize
            // message.
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 10 coins!";
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 10);
        }
        else if (numberRandom == 2)
        {
            this.gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 20 coins!";
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 20);
        }
        else if (numberRandom == 3)
        {
            this.gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 30 coins!";
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 30);
        }
        else if (numberRandom == 4)
        {
            this.gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 40 coins!";
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 40);
        }
        else if (numberRandom == 5)
        {
            this.gameObject.transform.parent.FindChild("IconCofreCoins").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won 50 coins!";
            NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarMonedas", 50);
        }
        else if (numberRandom == 6)
        {   
            this.gameObject.transform.parent.FindChild("IconIman").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
            // Power branches add one to the saved count for that power and create the key with 1
            // if it was never stored; e.g. a stored CantidadPowerIman of 2 becomes 3.
            if (PlayerPrefs.HasKey("CantidadPowerIman"))
            {
                PlayerPrefs.SetInt("CantidadPowerIman", PlayerPrefs.GetInt("CantidadPowerIman") + 1);
            }
            else {
                PlayerPrefs.SetInt("CantidadPowerIman", 1);
            }
        }
        else if (numberRandom == 7)
        {
            this.gameObject.transform.parent.FindChild("IconEscudo").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
            if (PlayerPrefs.HasKey("CantidadPowerEscudo"))
            {
                PlayerPrefs.SetInt("CantidadPowerEscudo", PlayerPrefs.GetInt("CantidadPowerEscudo") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("CantidadPowerEscudo", 1);
            }
        }
        else if (numberRandom == 8)
        {
            this.gameObject.transform.parent.FindChild("IconCascoFly").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
            if (PlayerPrefs.HasKey("CantidadPowerCascoFly"))
            {
                PlayerPrefs.SetInt("CantidadPowerCascoFly", PlayerPrefs.GetInt("CantidadPowerCascoFly") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("CantidadPowerCascoFly", 1);
            }
        }
        else if (numberRandom == 9)
        {
            this.gameObject.transform.parent.FindChild("IconCoinsx2").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
            if (PlayerPrefs.HasKey("CantidadPowerCoinsx2"))
            {
                PlayerPrefs.SetInt("CantidadPowerCoinsx2", PlayerPrefs.GetInt("CantidadPowerCoinsx2") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("CantidadPowerCoinsx2", 1);
            }
        }
        else if (numberRandom == 10)
        {
            // Every power prize shows the same message, so the icon alone tells the player which
            // power was won.
            this.gameObject.transform.parent.FindChild("IconGreatChange").gameObject.SetActive(true);
            this.gameObject.transform.parent.FindChild("SuperiorText").GetComponent<TextMesh>().text = "You won a power!";
            if (PlayerPrefs.HasKey("CantidadPowerGreatChange"))
            {
                PlayerPrefs.SetInt("CantidadPowerGreatChange", PlayerPrefs.GetInt("CantidadPowerGreatChange") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("CantidadPowerGreatChange", 1);
            }
        }

        // Runs after any draw: shows the play buttons and destroys this card so it cannot be
        // clicked a second time.
        this.gameObject.transform.parent.FindChild("ButtonsPlay").gameObject.SetActive(true);
        Destroy(this.gameObject);
    }    

}
