using UnityEngine;

/// <summary>
/// Buys one unit of a power on mouse release if the coins shown cover the price. The shown coins
/// drop by the price, the shown quantity rises by one, and the saved "totalCoins" and quantity keys
/// change the same way. The button then deactivates itself.
/// </summary>
public class ImanAorC : MonoBehaviour {
	private TextMesh monedasTotales;
	private TextMesh costoPower;
	private TextMesh cantidadPower;
	// Use this for initialization
	void Start () {
		monedasTotales = GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
		costoPower = transform.parent.transform.FindChild("Price").GetComponent<TextMesh>();
		cantidadPower=transform.parent.transform.FindChild("Cantidad").GetComponent<TextMesh>();
	}
	
	void OnMouseUp()
	{
		// Equal coins and price still pass, so the balance can reach 0.
		if(int.Parse(costoPower.text)<=int.Parse(monedasTotales.text))
		{
			monedasTotales.text=(int.Parse(monedasTotales.text)-int.Parse(costoPower.text)).ToString();
			cantidadPower.text=(int.Parse(cantidadPower.text)+1).ToString();
			GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load("Buy",typeof(AudioClip)));
			//GUARDAR
			PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins")- int.Parse(costoPower.text));
			
			if(PlayerPrefs.HasKey("CantidadPowerIman")){
				PlayerPrefs.SetInt("CantidadPowerIman",PlayerPrefs.GetInt("CantidadPowerIman")+1);
			}
			else
			{
				// A first purchase with no saved key writes 1.
				PlayerPrefs.SetInt("CantidadPowerIman",1);
			}
			this.gameObject.SetActive(false);
		}
	}
}
