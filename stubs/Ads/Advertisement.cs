// Stand-in for Unity Ads (UnityEngine.Advertisements): a video is always ready and a shown one ends Finished.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static readonly List<string> Shown = new List<string>();  // host side: placements shown

        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Advertisement.Show " + placementId + " -> Finished");
            Shown.Add(placementId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
