/*
 * Closes the coins shop when the exit button is released: it undoes the press shrink, re-enables
 * the four main-menu colliders that ClickOnShop disabled, and hides the shop.
 */
using UnityEngine;

public class exitCoinsShop : MonoBehaviour
{
    public GameObject shopButton;
    public GameObject playButton;
    public GameObject rankButton;
    public GameObject settingsButton;
    public GameObject coinsShop;
    public GameObject exitButton;



	void Start ()
    {
      
	}
	
	void Update ()
    {
	   
	}

    void OnMouseDown()
    {
        exitButton.transform.localScale -= new Vector3(0.15f,0.15f,0f);
    }

    void OnMouseUp()
    {
        exitButton.transform.localScale += new Vector3(0.15f, 0.15f, 0f);

        // These collider types must match the ones ClickOnShop disables: a box collider on play
        // and circle colliders on the other three buttons.
        shopButton.GetComponent<CircleCollider2D>().enabled = true;
        playButton.GetComponent<BoxCollider2D>().enabled = true;
        rankButton.GetComponent<CircleCollider2D>().enabled = true;
        settingsButton.GetComponent<CircleCollider2D>().enabled = true;
        coinsShop.SetActive(false);
    }
}
