/*
 * Settings button that shrinks with a click sound on press, then restores its scale and loads the
 * settings scene on release.
 */
using UnityEngine;

public class ClickOnSettings : MonoBehaviour
{
    public GameObject button;
    public AudioSource soundClick;

    private int maxLevelsNumber;
    private int maxGamesNumber;


	void Start ()
    {
       // Set at start to 3 levels and 20 games.
       maxLevelsNumber = 3;
       maxGamesNumber = 20;
	}
	
	void Update ()
    {
	
	}

    void OnMouseDown()
    {
        button.transform.localScale -= new Vector3(0.15f,0.15f,0f);
        soundClick.Play();
    }

    void OnMouseUp()
    {
        button.transform.localScale += new Vector3(0.15f, 0.15f, 0f);

        Application.LoadLevel("settings");
    }



}
