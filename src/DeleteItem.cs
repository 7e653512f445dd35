using UnityEngine;

public class DeleteItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeGreatChange").GetComponent<PowerGreatChange>().activarPowerGreatChange){
			Destroy(this.gameObject);
		}
	}
}
