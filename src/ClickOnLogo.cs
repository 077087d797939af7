using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickOnLogo : MonoBehaviour {
    
    public AudioSource soundClick;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void goToGame(int gameId)
    {
        soundClick.Play();

        // gameId is saved before the load, so the game scene knows which icon to show.
        PlayerPrefs.SetInt("gameId", gameId);
        Application.LoadLevel("game");
    }
}
