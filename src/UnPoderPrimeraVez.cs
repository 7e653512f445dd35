/*
 * Gives each of the five powers a starting count of 2 on first run; a count that already exists is
 * never overwritten, because each key is written only when absent.
 */
using UnityEngine;

public class UnPoderPrimeraVez : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
		if(!PlayerPrefs.HasKey("CantidadPowerIman"))
		{
			PlayerPrefs.SetInt("CantidadPowerIman", 2);	
		}
		
		if(!PlayerPrefs.HasKey("CantidadPowerEscudo"))
		{
			PlayerPrefs.SetInt("CantidadPowerEscudo", 2);	
		}
		
		if(!PlayerPrefs.HasKey("CantidadPowerCoinsx2"))
		{
			PlayerPrefs.SetInt("CantidadPowerCoinsx2", 2);
		}
		
		if(!PlayerPrefs.HasKey("CantidadPowerCascoFly"))
		{
			PlayerPrefs.SetInt("CantidadPowerCascoFly", 2);
		}
		
		if(!PlayerPrefs.HasKey("CantidadPowerGreatChange"))
		{
			PlayerPrefs.SetInt("CantidadPowerGreatChange", 2);
		}

	}

}
