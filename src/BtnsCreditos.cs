/*
 * Turns a left click on the credits screen into a button press: on the frame the mouse goes down
 * it raycasts at the pointer and, by the name of the collider hit, calls OnClicDown on the close
 * or sound object that Start looked up by the same names.
 */
using UnityEngine;

public class BtnsCreditos : MonoBehaviour {


    GameObject CloseIcon;
    GameObject ButtonSound;

    //--------------------------------------
    // Use this for initialization
    void Start () {

        //BTN MENU
        CloseIcon = GameObject.Find("CloseIcon").gameObject;
        //BTN SOUND
        ButtonSound = GameObject.Find("ButtonSound").gameObject;
	
    }

    // Update is called once per frame
    void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            // A zero direction makes the ray a point query, so it reports a collider lying under
            // the cursor, if any.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);


            if (hit.collider != null)
            {
                if (hit.collider.gameObject.name == "CloseIcon")
                {
                    CloseIcon.GetComponent<PowerShop>().OnClicDown();
                }

                //Add Sound
                else if (hit.collider.gameObject.name == "ButtonSound")
                {
                    ButtonSound.GetComponent<QuitSound>().OnClicDown();
                }
            }

        }

    }
}
