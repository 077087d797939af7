using UnityEngine;

public class ClickOnGo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseUp()
    {
        int levelId = PlayerPrefs.GetInt("levelId");
        int gameId = PlayerPrefs.GetInt("gameId");

        // Marks the current icon solved under logo_<level>_<icon>, the key ClickOnReset clears.
        string solved = "logo_" + levelId + "_" + gameId;

        PlayerPrefs.SetInt(solved, 1);

        // Opens the grid of the level just unlocked.
        PlayerPrefs.SetInt("levelId", levelId + 1);
        Application.LoadLevel("level");
    }
}
