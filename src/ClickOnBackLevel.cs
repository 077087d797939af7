/*
 * Back button that finds "Back" and "Backsound" by name, shrinks the sprite and plays the sound on
 * press, then restores it and loads "Select Level".
 */
using UnityEngine;

public class ClickOnBackLevel : MonoBehaviour {

    GameObject back;
    AudioSource audio;
	// Use this for initialization
	void Start () {
        // Both lookups run once and find only active objects, so both must be active when this
        // starts.
        back = GameObject.Find("Back");
        audio = GameObject.Find("Backsound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnMouseDown()
    {
        back.transform.localScale -= new Vector3(.15f, .15f, 0);
        audio.Play();
    }

    public void OnMouseUp()
    {
        back.transform.localScale += new Vector3(.15f, .15f, 0);
        Application.LoadLevel("Select Level");
    }
}
