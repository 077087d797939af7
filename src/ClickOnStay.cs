using UnityEngine;

public class ClickOnStay : MonoBehaviour {

    public GameObject staygo;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseUp()
    {
        // Hides staygo on release, with no scene change.
        staygo.SetActive(false);
    }
}
