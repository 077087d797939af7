/*
 * Shares the current puzzle to Facebook on release, while the game accepts input. It initializes
 * the SDK if needed, then logs in with public_profile if not logged in. It then shares a link
 * built from the stored level and game ids, the answer length and the offered letters. The raw
 * share result is saved in the "log" preference.
 */
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

public class ClickOnFacebook : MonoBehaviour {

    public GameController gameController;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseUp()
    {
        if (gameController.isEnabled())
        {
            if (!FB.IsInitialized)
            {
                // When initialization finishes, FB.Init calls onInitComplete, so both branches
                // continue the same way.
                FB.Init(onInitComplete, null);
            }
            else
            {
                onInitComplete();
            }
        }
    }

    private void onInitComplete()
    {
        if (!FB.IsLoggedIn)
        {
            var permissions = new List<string>();
            permissions.Add("public_profile");

            FB.LogInWithReadPermissions(permissions, loginCallback);
        }
        else
        {
            share();
        }
    }


    /// <summary>
    /// A cancelled or failed login leaves IsLoggedIn false, so nothing is shared.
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
        int levelId = PlayerPrefs.GetInt("levelId");
        int gameId = PlayerPrefs.GetInt("gameId");

        int length = gameController.getGameName().Length;
        string playerLetters = gameController.getPossibleLetters();

        // The puzzle number is levelId*12+gameId+1. For example, level 2 and game 5 give 30, which
        // is used both as the page id and as the image file name.
        FB.ShareLink(
            new System.Uri(Utils.serverURL + "/mobile/?id=" + (levelId*12+gameId+1)),
            "Can you help me guess this icon?", 
            "" + length + "-letter word from " + playerLetters, 
            new System.Uri(Utils.serverURL + "/mobile/logos/"+(levelId*12+gameId+1)+".png"),
            shareCallback);
    }

    private void shareCallback(IShareResult result)
    {
        PlayerPrefs.SetString("log", ""+result.RawResult);
    }
}
