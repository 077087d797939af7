using UnityEngine;

public class ClickOnRateUs : MonoBehaviour {

    public GameObject alpha;
    public AudioSource soundClick;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        // alpha shows while pressed and hides on release, before the store link opens.
        alpha.SetActive(true);
        soundClick.Play();
    }

    void OnMouseUp()
    {
        alpha.SetActive(false);

        Application.OpenURL(Utils.googleURL);
    }
}
