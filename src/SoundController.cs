using UnityEngine;

public class SoundController : MonoBehaviour {

	// Use this for initialization
	void Start () {
        int soundParam = PlayerPrefs.GetInt("soundState", 1);
        AudioListener.volume = soundParam;
    }
	
	// Update is called once per frame
	void Update () {
	}
}
