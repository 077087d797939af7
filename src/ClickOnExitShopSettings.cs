/*
 * Closes the coin shop on the settings screen with press-shrink and release-restore feedback, then
 * re-enables every collider in the colliders array.
 */
using UnityEngine;

public class ClickOnExitShopSettings : MonoBehaviour {

    public AudioSource soundClick;
    public GameObject coinsShop;
    public GameObject exitButton;

    public BoxCollider2D[] colliders;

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

    public void exit()
    {
        coinsShop.SetActive(false);
        // An empty array just hides the shop. A null entry throws partway through, leaving the
        // later colliders disabled.
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = true;
        }
    }
}
