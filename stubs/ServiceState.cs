// Stand-in support, not part of any SDK: clears the service stand-ins' state between tests (Flurry's is on its instance).
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

internal static class ServiceState
{
    internal static void Reset()
    {
        FB.IsInitialized = FB.IsLoggedIn = false;
        FB.LoggedEvents.Clear();
        FB.Shared.Clear();
        FB.requests = 0;
        FacebookUser.Profile = null;
        FacebookUser.Friends = new System.Collections.Generic.List<string>();
        LogView.Logs.Clear();
        UnityPurchasing.Requested.Clear();
        Advertisement.Shown.Clear();
        AppLovin.SdkKey = null;
        AppLovin.initialized = AppLovin.preloaded = false;
        AppLovin.InterstitialsShown = 0;
        OneSignal.Tags.Clear();
        OneSignal.AppId = null;
    }
}
