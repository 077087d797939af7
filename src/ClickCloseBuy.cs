using UnityEngine;

public class ClickCloseBuy : MonoBehaviour {

    public GameObject buymenu;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Fires only if this object has a collider.
    /// </summary>
    void OnMouseDown()
    {
        buymenu.SetActive(false);
        FindObjectOfType<GameController>().setEnabled(true);
    }
}
