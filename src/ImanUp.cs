/*
 * Shows and gates the magnet power upgrade. FunctionRefreshUpdate reads the saved duration in
 * SecondsPowerIman and matches it as text against Time1 to Time5. From that it sets the next price
 * and lights one small box per level reached. With no saved duration it shows Time0 and the first
 * price. A click opens the AceptOrCancel confirmation only when the price is not FULL and the
 * displayed coin count covers it. The click changes no coins or saved values.
 */
using UnityEngine;

public class ImanUp : MonoBehaviour {

    

    private TextMesh monedasTotales;
    private TextMesh costoPowerMejora;

    /// <summary>
    /// Prices and durations are strings because they are compared with and copied into TextMesh
    /// text. PriceN is the cost shown while the duration equals Time(N-1), e.g. 12 seconds shows
    /// Price2, 500.
    /// </summary>
    public string Price1 = "200";
    public string Price2 = "500";
    public string Price3 = "900";
    public string Price4 = "1400";
	public string Price5 = "2000";
	/// <summary>
	/// Time0 is the duration shown before any upgrade, and each TimeN is the duration at level N,
	/// two seconds apart with the defaults.
	/// </summary>
	public string Time0 = "10";
    public string Time1 = "12";
    public string Time2 = "14";
    public string Time3 = "16";
    public string Time4 = "18";
    public string Time5 = "20";

    public void FunctionRefreshUpdate()
    {
        if (PlayerPrefs.HasKey("SecondsPowerIman"))
        {
            // Matching is done on text, so a saved value equal to none of Time1 to Time5, Time0
            // included, leaves Price and the boxes as they were.
            gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("SecondsPowerIman").ToString();

            if (gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == Time1)
            {
                gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = Price2;
                // Opaque white marks a level box as reached, and boxes for higher levels keep
                // their scene colour.
                gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            else if (gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == Time2)
            {
                gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = Price3;
                gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            else if (gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == Time3)
            {
                gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = Price4;
                gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            else if (gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == Time4)
            {
                gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = Price5;
                gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            else if (gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text == Time5)
            {
                // At the top level the price becomes FULL, which OnMouseUp treats as nothing left
                // to buy.
                gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = "FULL";
                gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                gameObject.transform.FindChild("recuadroMejoraSmall5").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
        }
        else
        {
            // No saved key means no upgrade yet, so the base duration and first price are shown.
            gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text = Time0;
            gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text = Price1;
        }
    }

    void Start(){
		// The refresh runs before costoPowerMejora is cached, but both refer to the same Price
		// TextMesh, so the cached reference reads the text just written.
		FunctionRefreshUpdate();

        // The coin count is read back from the scoreboard text, not PlayerPrefs, so that text must
        // hold a plain integer for the parse below.
        monedasTotales = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
        costoPowerMejora = gameObject.transform.FindChild("Price").GetComponent<TextMesh>();


    }

    void OnMouseUp()
    {
        
        if (gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text != "FULL")
        {
            // int.Parse throws on non-numeric text, which is why FULL is excluded first. Example:
            // with a price of 500, a shown total of 620 opens the prompt with a click sound, while
            // 480 does nothing and plays no sound.
            if (int.Parse(costoPowerMejora.text) <= int.Parse(monedasTotales.text))
            {
                if (gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text != "FULL")
                {
                    GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("ButtonClic", typeof(AudioClip)));
                    gameObject.transform.FindChild("AceptOrCancel").gameObject.SetActive(true);
                }
            }
        }
    }

}
