/*
 * Holds app-wide settings as mutable static fields that are read without creating an instance:
 * store links for each platform, a server base address, the app's name and description, and AdMob
 * interstitial unit IDs.
 */
using UnityEngine;

public class Utils
{
    public static string googleURL = "https://play.google.com/store/apps/details?id=com.example.guessgame";
    public static string appleURL = "https://itunes.apple.com/us/app/word-pics-game/id0000000000";
    public static string facebookURL = string.Empty;

    public static string serverURL = "https://files.example/release/guess/guess2pics1word";
    public static string appName = "Guess the logo - Food Quiz";
    public static string appDescription = "For all Puzzle fans!";

    // ADS
    public static string admobInterstitialIDAndroid = "ca-app-pub-0000000000000000/0000000000";
    public static string admobInterstitialIDApple = "ca-app-pub-0000000000000000/0000000000";
}
