using UnityEngine;

public class ClickOnScoreSettings : MonoBehaviour {

    public AudioSource soundClick;
    public GameObject coinsShop; 
    public BoxCollider2D[] colliders;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        soundClick.Play();
    }

    void OnMouseUp()
    {
        // ClickOnExitShopSettings re-enables the same colliders when the shop closes.
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = false;
        }
        coinsShop.SetActive(true);
    }
}
