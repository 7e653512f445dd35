/*
 * Each frame, once the great change flag is clear, enables every direct child tagged Trap,
 * detaches all children and destroys this object.
 */
using UnityEngine;

public class VerifActivTrap : MonoBehaviour {

	void Start () 
    {

	}

	void Update () 
    {
        if (!GameObject.Find("Main Camera").transform.FindChild("PanelPowers").transform.FindChild("FondoVerdeGreatChange").GetComponent<PowerGreatChange>().activarPowerGreatChange)
        {
            foreach (Transform child in transform)
            {
                if (child.tag == "Trap")
                {
                    child.gameObject.SetActive(true);
                }
            }

            // Detaching first keeps the children in the scene, since destroying a parent also
            // destroys its children.
            transform.DetachChildren();
            Destroy(gameObject);  
        }

	}
}
