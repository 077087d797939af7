/*
 * Closes the main menu's coin shop. Pressing the exit button shrinks it by 0.15 and plays a click.
 * Releasing restores its size, and exit re-enables the shop, play, rank and settings colliders and
 * hides the shop.
 */
using UnityEngine;

public class ClickOnExitShopMain : MonoBehaviour {

    public AudioSource soundClick;
    public GameObject shopButton;
    public GameObject playButton;
    public GameObject rankButton;
    public GameObject settingsButton;
    /// <summary>
    /// This is the object that gets scaled, and it need not be the object this script is on.
    /// </summary>
    public GameObject exitButton;

    public GameObject coinsShop;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        exitButton.transform.localScale -= new Vector3(.15f, .15f, 0f);
        soundClick.Play();
    }

    void OnMouseUp()
    {
        exitButton.transform.localScale += new Vector3(.15f, .15f, 0f);
        exit();
    }

    /// <summary>
    /// Being public, exit can also be called directly. Each button must still have the collider
    /// type fetched here: a CircleCollider2D for shop, rank and settings, and a BoxCollider2D for
    /// play.
    /// </summary>
    public void exit()
    {
        shopButton.GetComponent<CircleCollider2D> ().enabled = true;
        playButton.GetComponent<BoxCollider2D> ().enabled = true;
        rankButton.GetComponent<CircleCollider2D> ().enabled = true;
        settingsButton.GetComponent<CircleCollider2D> ().enabled = true;

        coinsShop.SetActive(false);
    }
}
