/*
 * Shares the app to Facebook. Press shows alpha and plays a click. Release hides alpha,
 * initializes the SDK if needed and logs in with public_profile when needed. It then shares the
 * store link with the app name, description and a server icon, saving the raw result in "log".
 */
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine;

public class ClickOnShare : MonoBehaviour {

    public GameObject alpha;
    public AudioSource soundClick;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        alpha.SetActive(true);
        soundClick.Play();
    }

    void OnMouseUp()
    {
        alpha.SetActive(false);

        if (!FB.IsInitialized)
        {
            // Init calls onInitComplete once it is ready, so both branches end up in the same
            // login-or-share step.
            FB.Init(onInitComplete, null);
        }
        else
        {
            onInitComplete();
        }
    }

    private void onInitComplete()
    {
        if (!FB.IsLoggedIn)
        {
            var permissions = new List<string>();
            permissions.Add("public_profile");

            FB.LogInWithReadPermissions(permissions, loginCallback);
        } else
        {
            share();
        }
    }

    /// <summary>
    /// If the login is cancelled or fails, IsLoggedIn stays false and nothing is shared.
    /// </summary>
    private void loginCallback(IResult result)
    {
        if (FB.IsLoggedIn)
        {
            share();
        }
    }

    private void share()
    {
        FB.ShareLink(
            new System.Uri(Utils.googleURL),
            Utils.appName, 
            Utils.appDescription, 
            new System.Uri(Utils.serverURL +"/facebook/img/icon.png"),
            shareCallback);
    }

    private void shareCallback(IShareResult result)
    {
        PlayerPrefs.SetString("log", ""+result.RawResult);
    }
}
