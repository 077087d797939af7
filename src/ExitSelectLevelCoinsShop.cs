/*
 * Closes the coin shop when its exit button is pressed and released. It restores the input the
 * shop blocked: it turns back on the listed colliders, then the event system, or the game
 * controller if there is no event system.
 */
using UnityEngine;

public class ExitSelectLevelCoinsShop : MonoBehaviour {

	public AudioSource soundClick;
	public GameObject coinsShop;
	public GameObject exitButton;
	public GameObject eventSystem;

	public GameController gameController;
	public BoxCollider2D[] colliders;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown() {
		// Shrinks the button by 0.15 on press; OnMouseUp adds it back, so the scale returns to
		// where it started.
		exitButton.transform.localScale -= new Vector3(0.15F, 0.15F, 0);
		soundClick.Play ();
	}

	void OnMouseUp() {
		exitButton.transform.localScale += new Vector3(0.15F, 0.15F, 0);
		exit ();
	}

    public void exit () {
        coinsShop.SetActive(false);
        for (int i = 0; i < colliders.Length; i++) {
            colliders[i].enabled = true;
        } 
        // The event system is preferred; the game controller is used only when no event system is
        // assigned.
        if (eventSystem != null) {
            eventSystem.SetActive(true);
        } else if (gameController != null) {
            gameController.setEnabled(true);
        }
	}
}
