/*
 * Example menu with one button that refreshes the current Facebook access token, handing the
 * result to HandleResult.
 */
namespace Facebook.Unity.Example
{
    internal class AccessTokenMenu : MenuBase
    {
        protected override void GetGui()
        {
            if (MenuBase.Button("Refresh Access Token"))
            {
                FB.Mobile.RefreshCurrentAccessToken(new FacebookDelegate<IAccessTokenRefreshResult>(this.HandleResult));
            }
        }
    }
}
