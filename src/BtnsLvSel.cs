/*
 * Handles clicks on the level selection screen. Start caches the character, home, sound and shop
 * buttons by name; on each new left click, Update raycasts at the pointer and hands the click to
 * the matching object's OnClicDown, so the names in Start and in the comparisons must stay in step
 * with the scene.
 */
using UnityEngine;

public class BtnsLvSel : MonoBehaviour {

    GameObject ButtonCharacter;
    GameObject VerVideoButton;
    GameObject homeIcon;
    GameObject ButtonSound;
    GameObject ButtonShopPowers;



//--------------------------------------
    // Use this for initialization
    void Start () {

        ButtonCharacter = GameObject.Find("ButtonCharacter").gameObject;

        homeIcon = GameObject.Find("homeIcon").gameObject;
        ButtonSound = GameObject.Find("ButtonSound").gameObject;
        // The shop object is looked up as ButtonShop, the same name the click test below compares
        // against.
        ButtonShopPowers = GameObject.Find("ButtonShop").gameObject;
    }

    // Update is called once per frame
    void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10)), Vector2.zero);


            if (hit.collider != null)
            {
                //Personaje
                if (hit.collider.gameObject.name == "ButtonCharacter")
                {
                    ButtonCharacter.GetComponent<CharacterSelection>().OnClicDown();
                }

                else if (hit.collider.gameObject.name == "homeIcon")
                {
                    // The home button reuses the PowerShop component for its click.
                    homeIcon.GetComponent<PowerShop>().OnClicDown();
                }

                else if (hit.collider.gameObject.name == "ButtonSound")
                {
                    ButtonSound.GetComponent<QuitSound>().OnClicDown();
                }

                else if (hit.collider.gameObject.name == "ButtonShop")
                {
                    ButtonShopPowers.GetComponent<PowerShop>().OnClicDown();
                }
            }

        }

    }
}
