// Stand-in for the AppLovin SDK: an interstitial is ready once the SDK is set up and preloaded; shows are counted.
using UnityEngine;

public static class AppLovin
{
    public static string SdkKey { get; internal set; }
    public static int InterstitialsShown;  // host side
    internal static bool initialized, preloaded;

    public static void SetSdkKey(string key) { SdkKey = key; }

    public static void InitializeSdk()
    {
        Debug.Log("AppLovin.InitializeSdk");
        initialized = true;
    }

    public static void PreloadInterstitial() { preloaded = initialized; }

    public static bool HasPreloadedInterstitial() => preloaded;

    public static void ShowInterstitial()
    {
        if (!preloaded)
            return;
        Debug.Log("AppLovin.ShowInterstitial");
        InterstitialsShown++;
    }
}
