/*
 * Back button: press shrinks it and plays a sound, release restores size and loads the "main"
 * scene.
 */
using UnityEngine;

public class onClickBack : MonoBehaviour {

    private GameObject back;
    private AudioSource audio;

    // Use this for initialization
    void Start () {
        // Both objects are looked up by name once at Start, so they must exist and be active then.
        back = GameObject.Find("Back");
        audio = GameObject.Find("Backsound").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnMouseDown()
    {
        back.transform.localScale -= new Vector3(0.15F, 0.15F, 0);
        audio.Play();
    }

    public void OnMouseUp() {
        back.transform.localScale += new Vector3(0.15F, 0.15F, 0);
        // Loads the "main" scene as soon as the button is released.
        Application.LoadLevel("main");
    }

}
