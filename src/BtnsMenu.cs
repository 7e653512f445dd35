/*
 * Routes left clicks on the main menu to its four buttons. Start finds each button by name once;
 * Update, on the frame the mouse goes down, converts the pointer to world space, raycasts with no
 * direction to pick the collider under it and, matching its name, calls OnClicDown on the level
 * selection, character selection, power shop or sound component.
 */
using UnityEngine;

public class BtnsMenu : MonoBehaviour {


    GameObject ButtonSelectLevel;
    GameObject ButtonCharacterSelection;
    GameObject ButtonPowerShop;
    GameObject SHOP;
    GameObject VerVideoButton;
    GameObject ButtonSound;
	
    //--------------------------------------
	// Use this for initialization
	void Start () {
        ButtonSelectLevel = GameObject.Find("ButtonSelectLevel").gameObject;
        ButtonCharacterSelection = GameObject.Find("ButtonCharacterSelection").gameObject;
        ButtonPowerShop = GameObject.Find("ButtonPowerShop").gameObject;
        ButtonSound = GameObject.Find("ButtonSound").gameObject;
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            // The z of 10 sets how far in front of the camera the screen point is placed before
            // conversion; the ray then only tests that point.
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);


            if (hit.collider != null)
            {
                if (hit.collider.gameObject.name == "ButtonSelectLevel")
                {
                    ButtonSelectLevel.GetComponent<LevelSelection>().OnClicDown();
                }
                else if (hit.collider.gameObject.name == "ButtonCharacterSelection")
                {
                    ButtonCharacterSelection.GetComponent<CharacterSelection>().OnClicDown();
                }
                else if (hit.collider.gameObject.name == "ButtonPowerShop")
                {
                    ButtonPowerShop.GetComponent<PowerShop>().OnClicDown();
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
