/*
 * Destroys any object entering this trigger, except the six names listed in the check.
 */
using UnityEngine;

public class destructorGameObject : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if((other.name != "StarInGame1") && (other.name != "StarInGame2") && (other.name != "StarInGame3") && (other.name != "ActivadorCofre") && other.name!="PadreRecuadroPowers"&& other.name!="Cofre")
		{
			Destroy(other.gameObject);
		}
	}
}
