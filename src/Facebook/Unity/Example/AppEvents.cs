/*
 * Example menu whose button logs an achievement-unlocked app event with a description parameter,
 * sets the status text, and logs where analytics for this app id can be viewed.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (MenuBase.Button("Log FB App Event"))
            {
                base.Status = "Logged FB.AppEvent";
                FB.LogAppEvent("fb_mobile_achievement_unlocked", null, new Dictionary<string, object> { { "fb_description", "Clicked 'Log AppEvent' button" } });
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
