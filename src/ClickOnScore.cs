/*
 * Opens the shop from the score display. Release disables the event system and every listed
 * collider, then activates the first child of the "Shop" object found in Start.
 */
using UnityEngine;

public class ClickOnScore : MonoBehaviour {

    public AudioSource soundClick;
    public BoxCollider2D[] colliders;
    GameObject shop;

    public GameObject eventSystem;

	// Use this for initialization
	void Start () {
        shop = GameObject.Find("Shop");
	}

    public void OnMouseDown()
    {
        soundClick.Play();
    }

    public void OnMouseUp()
    {
        eventSystem.SetActive(false);

        // These colliders stay off until something else re-enables them.
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = false;
        }
        shop.transform.GetChild(0).gameObject.SetActive(true);
    }
}
