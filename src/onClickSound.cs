/*
 * Sound toggle button. It reads "soundState" (1 on, 0 off) at start to show the matching icon.
 * Each release flips the state, saves it and sets the global listener volume to match.
 */
using UnityEngine;

public class onClickSound : MonoBehaviour {

    public GameObject soundOn;
    public GameObject soundOff;
    public AudioSource soundClick;

    private int soundActive;
	// Use this for initialization
	void Start () {
        soundActive = PlayerPrefs.GetInt("soundState", 1);
        if (soundActive == 1)
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
        else
        {
            soundOn.SetActive(false);
            soundOff.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseUp()
    {
        // Toggles between 0 and 1: 1 becomes 0 (muted) and 0 becomes 1. This relies on the stored
        // value being 0 or 1.
        soundActive = 1 - soundActive;
        PlayerPrefs.SetInt("soundState", soundActive);
        // The state doubles as the volume, so 0 silences every audio source and 1 plays at full
        // volume.
        AudioListener.volume = soundActive;
        // Played after the volume change, so the click is heard only when sound is turned on.
        soundClick.Play();
        if (soundActive == 1)
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
        else
        {
            soundOn.SetActive(false);
            soundOff.SetActive(true);
        }
    }
}
