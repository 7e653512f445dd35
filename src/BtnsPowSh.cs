/*
 * Dispatches left clicks on the power shop screen. Start caches the menu, home and sound buttons
 * and, only when they exist in the scene, the character and power shop buttons; Update raycasts at
 * the pointer on each new click and calls OnClicDown on the component of the button whose name the
 * hit collider carries.
 */
using UnityEngine;

public class BtnsPowSh : MonoBehaviour {

    GameObject ButtonMenu;
    GameObject ButtonCharacter;
    GameObject ButtonShopMoney;
    GameObject VerVideoButton;
    GameObject homeIcon;
    GameObject ButtonSound;
    GameObject ButtonShopPowers;

    // Use this for initialization
    void Start () {
        //BTN MENU
        ButtonMenu = GameObject.Find("ButtonMenu").gameObject;

        //BTN PJ
        if (GameObject.Find("ButtonCharacter") != null)
        {
            ButtonCharacter = GameObject.Find("ButtonCharacter").gameObject;
        }

        homeIcon = GameObject.Find("homeIcon").gameObject;
        ButtonSound = GameObject.Find("ButtonSound").gameObject;
        // Same optional lookup as the character button.
        if (GameObject.Find("ButtonShopPowers") != null)
        {
            ButtonShopPowers = GameObject.Find("ButtonShopPowers").gameObject;
        }

    }

    // Update is called once per frame
    void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);


            // A miss leaves hit.collider null, so clicks outside any collider do nothing.
            if (hit.collider != null)
            {
                if (hit.collider.gameObject.name == "ButtonMenu")
                {
                    // The menu button uses LevelSelection, not a menu component, to act on the
                    // click.
                    ButtonMenu.GetComponent<LevelSelection>().OnClicDown();
                }

                else if (hit.collider.gameObject.name == "ButtonCharacter")
                {
                    ButtonCharacter.GetComponent<CharacterSelection>().OnClicDown();
                }

                else if (hit.collider.gameObject.name == "homeIcon")
                {
                    homeIcon.GetComponent<PowerShop>().OnClicDown();
                }

                else if (hit.collider.gameObject.name == "ButtonSound")
                {
                    ButtonSound.GetComponent<QuitSound>().OnClicDown();
                }
                else if (hit.collider.gameObject.name == "ButtonShopPowers")
                {
                    ButtonShopPowers.GetComponent<PowerShop>().OnClicDown();
                }
            }

        }

    }
}
