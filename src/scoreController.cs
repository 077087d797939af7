/*
 * Seeds default PlayerPrefs values on the first launch, using the "firstTime" flag so this runs
 * once per saved-preferences store.
 */
using UnityEngine;
using System;

public class scoreController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int firstTime = PlayerPrefs.GetInt ("firstTime", 0);
        if (firstTime == 0)
        {
            PlayerPrefs.SetInt ("firstTime", 1);
            // New players start with 400 coins and sound enabled.
            PlayerPrefs.SetInt ("gamePoints", 400);
            PlayerPrefs.SetInt ("unlocked-level", 0);
            PlayerPrefs.SetInt ("soundState", 1);
            PlayerPrefs.SetInt ("freeCoinsStep", 0);

            // Saved as culture-dependent text from DateTime.ToString.
            PlayerPrefs.SetString ("LastTime", DateTime.Now.ToString());
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
