/*
 * Reads the saved session count into a static field and increments the stored value. It also logs
 * a one-time Facebook event once saved progress reaches 25.
 */
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

public class sessionData : MonoBehaviour {
    public static int numSession;
	// Use this for initialization
	void Start () {
        numSession = getNumSesiones();
        setNumSesiones();
        // The flag is set before the delayed log runs, so the event is tried only once, even if
        // the SDK is not ready by then.
        if (PlayerPrefs.GetInt("last_level", 0) >= 25 && PlayerPrefs.GetString("paso25", "NO") == "NO"){
            PlayerPrefs.SetString("paso25", "SI");
            StartCoroutine(LogLastLevelMilestone());
        }
    }

    IEnumerator LogLastLevelMilestone()
    {
        yield return new WaitForSeconds(2f);
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("lastLevel Min 25");
        }
    }

    private int getNumSesiones()
    {
        return PlayerPrefs.GetInt("sesNum", 1);
    }

    private void setNumSesiones()
    {
        PlayerPrefs.SetInt("sesNum", getNumSesiones() + 1);
    }
}
