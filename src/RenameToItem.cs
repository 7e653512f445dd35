/*
 * Renames the object this is attached to as Item when it starts.
 */
using UnityEngine;

public class RenameToItem : MonoBehaviour {
	
	void Start () 
	{
		gameObject.name = "Item";
	}
	
}
