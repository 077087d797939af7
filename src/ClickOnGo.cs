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

        // With nothing saved, −1 + 1 loads the scene named level0.
        int unlockedLevel = PlayerPrefs.GetInt("unlocked-level", -1);
        unlockedLevel = unlockedLevel + 1;
        string level = "level" + unlockedLevel;
        Application.LoadLevel(level);
    }
}
