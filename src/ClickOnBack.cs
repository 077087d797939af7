/*
 * Back button that works only while the game controller accepts input. Pressing shrinks it by 0.15
 * and plays a click; releasing restores the scale and loads the "level" scene.
 */
using UnityEngine;

public class ClickOnBack : MonoBehaviour {

    public AudioSource soundClick;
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
            // The shrink and the restore use the same 0.15, so a press followed by a release
            // leaves the scale unchanged.
            transform.localScale -= new Vector3(0.15f, 0.15f, 0f);
            soundClick.Play();
        }
    }

    void OnMouseUp()
    {
        if (gameController.isEnabled())
        {
            transform.localScale += new Vector3(0.15f, 0.15f, 0f);
            Application.LoadLevel("level");
        }
    }
}
