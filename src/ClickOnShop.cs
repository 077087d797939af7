/*
 * Opens the coins shop overlay when the shop button is released, after shrinking it with a click
 * sound on press.
 */
using UnityEngine;

public class ClickOnShop : MonoBehaviour
{
    public GameObject shopButton;
    public GameObject playButton;
    public GameObject rankButton;
    public GameObject settingsButton;
 
    public AudioSource soundClick;

    public GameObject coinsShop;

    void OnMouseDown()
    {
        shopButton.transform.localScale -= new Vector3(0.15f, 0.15f, 0f);
       
        soundClick.Play();
    }

    void OnMouseUp()
    {
        shopButton.transform.localScale += new Vector3(0.15f, 0.15f, 0f);
     
        coinsShop.SetActive(true);

        // Turns off the four menu buttons' colliders so they ignore clicks behind the shop;
        // exitCoinsShop turns them back on.
        shopButton.GetComponent<CircleCollider2D>().enabled = false;
        playButton.GetComponent<BoxCollider2D>().enabled = false;
        rankButton.GetComponent<CircleCollider2D>().enabled = false;
        settingsButton.GetComponent<CircleCollider2D>().enabled = false;
    }

   

}
