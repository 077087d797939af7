/*
 * Example menu that requests the app link and, on mobile only, also fetches deferred app link
 * data, with both results going to HandleResult.
 */
namespace Facebook.Unity.Example
{
    internal class AppLinks : MenuBase
    {
        protected override void GetGui()
        {
            if (MenuBase.Button("Get App Link"))
            {
                FB.GetAppLink(new FacebookDelegate<IAppLinkResult>(this.HandleResult));
            }
            if (Constants.IsMobile && MenuBase.Button("Fetch Deferred App Link"))
            {
                FB.Mobile.FetchDeferredAppLinkData(new FacebookDelegate<IAppLinkResult>(this.HandleResult));
            }
        }
    }
}
