using UnityEngine;

/// <summary>
/// Buys a duration upgrade on mouse release unless the price label reads "FULL" or the coins fall
/// short. A purchase subtracts the price from the shown and saved coins, adds 2 to the shown
/// seconds, and updates the saved seconds. The parent's EscudoUp is then refreshed and this button
/// hides itself.
/// </summary>
public class EscudoAorCUP : MonoBehaviour {

	private TextMesh monedasTotales;
	private TextMesh costoPowerMejora;
	private TextMesh SecondsPower;
	// Use this for initialization
	void Start () {
		monedasTotales = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
		costoPowerMejora = transform.parent.transform.FindChild("Price").GetComponent<TextMesh>();
		SecondsPower=transform.parent.transform.FindChild("Seconds").GetComponent<TextMesh>();
	}
	
	void OnMouseUp()
	{
		// Checking "FULL" first stops int.Parse from throwing on that text.
		if(costoPowerMejora.text!="FULL"&& int.Parse(costoPowerMejora.text)<=int.Parse(monedasTotales.text))
		{
			monedasTotales.text=(int.Parse(monedasTotales.text)-int.Parse(costoPowerMejora.text)).ToString();
			SecondsPower.text=(int.Parse(SecondsPower.text)+2).ToString();
			GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy",typeof(AudioClip)));
			//GUARDAR
			PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")- int.Parse(costoPowerMejora.text));
			
			if(PlayerPrefs.HasKey("SecondsPowerEscudo")){
				PlayerPrefs.SetInt("SecondsPowerEscudo",PlayerPrefs.GetInt("SecondsPowerEscudo")+2);
			}
			else
			{
				// A missing key stores 12, not 0 plus 2.
				PlayerPrefs.SetInt("SecondsPowerEscudo",12);
			}
			transform.parent.GetComponent<EscudoUp>().FunctionRefreshUpdate();
			this.gameObject.SetActive(false);
		}
	}
}
