/*
 * In the game scene, tapping the score plays a click and releasing opens the coin shop. Both
 * happen only while the controller accepts input.
 */
using UnityEngine;

public class ClickOnScoreGame : MonoBehaviour {

    public AudioSource soundClick;
    public GameObject coinsShop;
    public GameController gameController;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        if (gameController.isEnabled())
        {
            soundClick.Play();
        }
    }

    void OnMouseUp()
    {
        if (gameController.isEnabled())
        {
            // Disabling the controller first makes the buttons that check isEnabled ignore taps
            // while the shop is open.
            gameController.setEnabled (false);

            coinsShop.SetActive(true);
        }
    }
}
