/*
 * Initializes the AppLovin SDK in Awake and preloads an interstitial, then shows it from showAd,
 * unless the "no_ads" preference is nonzero.
 */
using UnityEngine;

public class AdmobController : MonoBehaviour
{
    private void Awake()
    {
        if (PlayerPrefs.GetInt("no_ads", 0) == 0)
        {

            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();

        }
    }


    public void showAd()
    {
        print("Ad-1");
        if (PlayerPrefs.GetInt("no_ads", 0) == 0)
        {
            print("Ad-2");
            // If the preload has not finished yet, the call does nothing, and no new preload is
            // requested here.
            if (AppLovin.HasPreloadedInterstitial())
            {
                print("Ad-3");
                AppLovin.ShowInterstitial();
            }
        }
    }
}
