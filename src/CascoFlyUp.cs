/*
 * Shows and sells the upgrade level kept under the PlayerPrefs key SecondsPowerCascoFly.
 * FunctionRefreshUpdate reads the saved seconds, writes them to the Seconds child, shows the next
 * level's price and lights one small box per level reached. Start runs that refresh, then caches
 * the coin counter on the Main Camera and the Price text. OnMouseUp compares the two texts and, if
 * affordable and not "FULL", plays a click and opens the AceptOrCancel child.
 */
using UnityEngine;

public class CascoFlyUp : MonoBehaviour {
	
	/// <summary>
	/// Coin total text under the Main Camera; OnMouseUp parses it with int.Parse, so it must hold
	/// plain digits.
	/// </summary>
	private TextMesh monedasTotales;
	private TextMesh costoPowerMejora;
	
	public string Price1 = "200";
	public string Price2 = "500";
	public string Price3 = "900";
	public string Price4 = "1400";
	public string Price5 = "2000";
	/// <summary>
	/// Seconds per level are strings compared with the saved int's ToString, so an Inspector value
	/// such as "012" would never match.
	/// </summary>
	public string Time0 = "10";
	public string Time1 = "12";
	public string Time2 = "14";
	public string Time3 = "16";
	public string Time4 = "18";
	public string Time5 = "20";
	
	
	public void FunctionRefreshUpdate() {
			
			if(PlayerPrefs.HasKey("SecondsPowerCascoFly")){
				
				gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text=PlayerPrefs.GetInt("SecondsPowerCascoFly").ToString();
				
				// Example: a saved 14 becomes "14", equals Time2, so Price shows Price3 "900" and
				// boxes 1 and 2 turn opaque white. A saved value matching no Time string, such as
				// 10, updates Seconds but leaves Price unchanged.
				if(gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text==Time1){
				
					gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text=Price2;
					
					gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					
				
				}else if(gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text==Time2){
				
					gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text=Price3;
					
					gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					
				
				}else if(gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text==Time3){
				
					gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text=Price4;
					
					gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
				
				}else if(gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text==Time4){
				
					gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text=Price5;
					
					gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
				
				}else if(gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text==Time5){
				
					// Past Time5 there is no further level, so Price holds "FULL" rather than a
					// number.
					gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text="FULL";
					
					gameObject.transform.FindChild("recuadroMejoraSmall1").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall2").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall3").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall4").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
					gameObject.transform.FindChild("recuadroMejoraSmall5").GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f,1f);
				}
				
				
			}else{
				// Without a saved key the display falls back to the base level; the boxes are not
				// touched here.
				gameObject.transform.FindChild("Seconds").GetComponent<TextMesh>().text=Time0;
				gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text=Price1;	
			}
		
	}
	
	void Start(){
		FunctionRefreshUpdate();
		monedasTotales=GameObject.Find("Main Camera").transform.FindChild("MarcadorMonedas").GetComponent<TextMesh>();
		costoPowerMejora=gameObject.transform.FindChild("Price").GetComponent<TextMesh>();
		
	}
	
	void OnMouseUp(){
				
		// The "FULL" test short-circuits before int.Parse, so that word is never parsed; other
		// non-numeric text would still throw. Equal amounts pass, e.g. 500 coins against a 500
		// price.
		if(gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text!="FULL" && int.Parse(costoPowerMejora.text) <= int.Parse(monedasTotales.text) && gameObject.transform.FindChild("Price").GetComponent<TextMesh>().text!="FULL"){
					
			GameObject.Find("Main Camera").audio.PlayOneShot((AudioClip)Resources.Load ("ButtonClic",typeof(AudioClip)));
			// Only shows the confirmation child; coins and PlayerPrefs are not changed here.
			gameObject.transform.FindChild("AceptOrCancel").gameObject.SetActive(true);
			
		}
	}
}
