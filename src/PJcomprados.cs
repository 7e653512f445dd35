/*
 * At start, for each character panel in PersonajesRecuadro, shows its price bar with the price
 * from its ComprarPJySel. It then hides the bar and the disabled overlay if PlayerPrefs holds the
 * panel's name plus Comprado.
 */
using UnityEngine;

public class PJcomprados : MonoBehaviour {

    public GameObject[] PersonajesRecuadro;

	void Start () 
    {
        for (int i = 0; i < PersonajesRecuadro.LongLength; i++)
        {
            PersonajesRecuadro[i].transform.FindChild("BarraPrecioPJ").gameObject.SetActive(true);
            PersonajesRecuadro[i].transform.FindChild("BarraPrecioPJ").transform.FindChild("PrecioPJText").GetComponent<TextMesh>().text = PersonajesRecuadro[i].transform.GetComponent<ComprarPJySel>().PrecioPJ.ToString();
            if (PlayerPrefs.HasKey(PersonajesRecuadro[i].name + "Comprado"))
            {
                PersonajesRecuadro[i].transform.FindChild("BarraPrecioPJ").gameObject.SetActive(false);
                PersonajesRecuadro[i].transform.FindChild("RecuadroDesactivado").gameObject.SetActive(false);
            }
        }
	}
}
