// Stand-in for the OneSignal push SDK: init is printed, tags are printed and kept.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
    public enum LOG_LEVEL { NONE, ERROR, WARN, INFO, DEBUG }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public static readonly Dictionary<string, string> Tags = new Dictionary<string, string>();  // host side
    public static string AppId { get; internal set; }

    public static Builder StartInit(string appId) => new Builder { appId = appId };

    public static void SendTag(string tagName, string tagValue)
    {
        Debug.Log("OneSignal.SendTag " + tagName + "=" + tagValue);
        Tags[tagName] = tagValue;
    }

    public class Builder
    {
        internal string appId;

        /// <summary>
        /// The handler is dropped, so opened notifications never reach it, unlike the SDK, which
        /// calls it.
        /// </summary>
        public Builder HandleNotificationOpened(NotificationOpened handler) => this;

        public void EndInit()
        {
            Debug.Log("OneSignal init " + appId);
            AppId = appId;
        }
    }
}

public class OSNotificationOpenedResult { }
