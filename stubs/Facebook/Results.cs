// Stand-in for the Facebook SDK's result types (Facebook.Unity).
namespace Facebook.Unity
{
    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    /// <summary>
    /// ILoginResult adds no members here, though the SDK's also carries an AccessToken.
    /// </summary>
    public interface ILoginResult : IResult { }
    public interface IGraphResult : IResult { }
    public interface IAppRequestResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IAppLinkResult : IResult { }
    public interface IAccessTokenRefreshResult : IResult { }
    public interface IPayResult : IResult { }

    public class FacebookResult : ILoginResult, IGraphResult, IAppRequestResult, IShareResult, IAppLinkResult,
        IAccessTokenRefreshResult, IPayResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
    }
}
