// Stands in for the Facebook SDK for Unity (Facebook.Unity): FB, AccessToken and the result
// types that FacebookManager uses. No Facebook service is reached: Init completes at once, the
// login signs in one local user (AccessToken.LocalUserToken) so that the game's Facebook login
// path runs, the Graph API answers for that user with no friends, and sharing and invites are
// reported as cancelled (nothing is posted).
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Each call finishes its callback synchronously, before it returns, and every result type is
    /// served by the one LocalResult class, filled with only the fields that call sets. Login state
    /// is the static AccessToken.CurrentAccessToken: LogInWithReadPermissions sets it, LogOut
    /// clears it, and IsLoggedIn and API read it.
    /// </summary>
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    public interface IGraphResult : IResult
    {
    }

    public interface IAppInviteResult : IResult
    {
    }

    public interface IAppLinkResult : IResult
    {
        string Url { get; }
    }

    internal class LocalResult : ILoginResult, IShareResult, IGraphResult, IAppInviteResult, IAppLinkResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
        public AccessToken AccessToken { get; set; }
        public string PostId { get; set; }
        public string Url { get; set; }
    }

    public class AccessToken
    {
        /// <summary>The token of the one local user the login signs in.</summary>
        public const string LocalUserToken = "local-facebook-user";
        public const string LocalUserId = "1";

        public AccessToken(string tokenString, string userId, DateTime expirationTime, IEnumerable<string> permissions)
        {
            TokenString = tokenString;
            UserId = userId;
            ExpirationTime = expirationTime;
            Permissions = permissions;
        }

        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; private set; }
        public string UserId { get; private set; }
        public DateTime ExpirationTime { get; private set; }
        public IEnumerable<string> Permissions { get; private set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            // Unlike the SDK, which shows a login dialog and answers later, this sets the token at
            // once with a 60-day expiry from now; the permissions asked for are stored as granted,
            // and a null list is stored as an empty array.
            AccessToken.CurrentAccessToken = new AccessToken(AccessToken.LocalUserToken, AccessToken.LocalUserId, DateTime.UtcNow.AddDays(60), permissions ?? new string[0]);
            if (callback != null)
            {
                callback(new LocalResult { AccessToken = AccessToken.CurrentAccessToken, RawResult = "{}" });
            }
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            if (callback != null)
            {
                callback(new LocalResult { Cancelled = true, RawResult = "{\"cancelled\":true}" });
            }
        }

        /// <summary>"me..." answers the local user, "me/friends..." an empty list; other queries an error.</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            LocalResult result = new LocalResult();
            if (!IsLoggedIn)
            {
                result.Error = "not logged in";
            }
            else if (query.StartsWith("me/friends", StringComparison.Ordinal))
            {
                result.RawResult = "{\"data\":[]}";
            }
            else if (query.StartsWith("me", StringComparison.Ordinal))
            {
                result.RawResult = "{\"id\":\"" + AccessToken.LocalUserId + "\",\"name\":\"Local User\"}";
            }
            else
            {
                result.Error = "unknown query";
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
        {
            if (callback != null)
            {
                callback(new LocalResult { Url = string.Empty, RawResult = "{}" });
            }
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                if (callback != null)
                {
                    callback(new LocalResult { Cancelled = true, RawResult = "{\"cancelled\":true}" });
                }
            }
        }
    }
}
