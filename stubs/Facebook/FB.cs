// Stand-in for the Facebook SDK (Facebook.Unity): a plain sign-in whose answers come from FacebookUser (host input).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET }

    public static class Constants
    {
        public static bool IsMobile => true;
    }

    public static class FB
    {
        public static readonly List<string> LoggedEvents = new List<string>();  // host side: app events logged
        public static readonly List<string> Shared = new List<string>();        // host side: links shared
        internal static int requests;

        public static string AppId => "YOUR_FACEBOOK_APP_ID";
        public static bool IsInitialized { get; internal set; }
        static bool loggedIn;
        // Signed out once the host clears the profile, as a cancelled login is.
        public static bool IsLoggedIn { get => loggedIn && FacebookUser.Profile != null; internal set => loggedIn = value; }

        internal static FacebookResult Answer(string raw, string error = null, bool cancelled = false)
        {
            return new FacebookResult { RawResult = raw, Error = error, Cancelled = cancelled };
        }

        static FacebookResult Cancel() => Answer("{\"cancelled\":true}", null, true);
        static FacebookResult NotLoggedIn() => Answer(null, "not logged in");

        /// <summary>
        /// onInitComplete runs before Init returns, and onHideUnity is never called; the SDK calls
        /// it when its dialogs hide or show the game.
        /// </summary>
        public static void Init(Action onInitComplete = null, Action<bool> onHideUnity = null)
        {
            Debug.Log("FB.Init");
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        /// <summary>
        /// No dialog opens and the permissions are only printed; FacebookUser.Profile alone decides
        /// between sign-in and cancel.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            IsLoggedIn = FacebookUser.Profile != null;
            Debug.Log("FB.LogInWithReadPermissions " + string.Join(",", permissions) + (IsLoggedIn ? " -> signed in" : " -> cancelled"));
            callback?.Invoke(IsLoggedIn ? Answer(FacebookUser.Profile) : Cancel());
        }

        /// <summary>
        /// The query is never run: every Graph call while signed in gets the profile JSON back.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            Debug.Log("FB.API " + method + " " + query);
            callback?.Invoke(IsLoggedIn ? Answer(FacebookUser.Profile) : NotLoggedIn());
        }

        /// <summary>
        /// Recipients are the first maxRecipients ids of FacebookUser.Friends; to, filters,
        /// excludeIds, data and title are ignored.
        /// </summary>
        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            string ids = string.Join(",", (FacebookUser.Friends ?? new List<string>()).Take(maxRecipients ?? int.MaxValue));
            Debug.Log("FB.AppRequest \"" + message + "\" -> " + (ids == "" ? "cancelled" : ids));
            callback?.Invoke(ids == "" ? Cancel() : Answer("{\"request\":\"" + ++requests + "\",\"to\":\"" + ids + "\"}"));
        }

        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "",
            Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            Debug.Log("FB.ShareLink " + contentURL + " \"" + contentTitle + "\" \"" + contentDescription + "\"");
            Shared.Add(contentURL?.ToString());
            callback?.Invoke(Answer("{\"post_id\":\"" + ++requests + "\"}"));
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log("FB.LogAppEvent " + logEvent);
            LoggedEvents.Add(logEvent);
        }

        public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
        {
            Debug.Log("FB.GetAppLink");
            callback?.Invoke(Answer("{\"url\":\"\"}"));
        }

        public static class Mobile
        {
            public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
            {
                Debug.Log("FB.Mobile.RefreshCurrentAccessToken");
                callback?.Invoke(IsLoggedIn ? Answer("{\"refreshed\":true}") : NotLoggedIn());
            }

            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback)
            {
                Debug.Log("FB.Mobile.FetchDeferredAppLinkData");
                callback?.Invoke(Answer("{\"url\":\"\"}"));
            }
        }

        public static class Canvas
        {
            // Billing: never paid here.
            public static void Pay(string product, string action = "purchaseitem", int quantity = 1, FacebookDelegate<IPayResult> callback = null)
            {
                Debug.Log("FB.Canvas.Pay " + product + " " + action + " x" + quantity + " -> unpaid");
                callback?.Invoke(Answer(null, "payment not made"));
            }
        }
    }
}
