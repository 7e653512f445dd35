/*
 * On Awake, makes the sibling Personajes component refresh the shown character.
 */
using UnityEngine;

public class CargaPJsaved : MonoBehaviour {

	void Awake () 
    {
        gameObject.GetComponent<Personajes>().RefrescarPJ();
	}
}
