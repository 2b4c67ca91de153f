/*
 * Wraps the Facebook Unity SDK for one scene object: it initializes the SDK on Awake, then offers
 * login with public_profile and email read permissions, logout, link sharing, profile and friend
 * Graph queries, app invites and app link lookup. Each request is asynchronous, and its outcome
 * goes to a caller-supplied delegate or, for FBLogin, to the built-in success and failure
 * handlers. AppLink is filled by FBGetAppLinkUrl and serves as the fallback link in FBInvite, so
 * that lookup must finish before inviting without an explicit link.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;


public class FacebookManager : MonoBehaviour
{
    private static FacebookManager _Instance = null;

    public static FacebookManager Instance
    {
        get { return _Instance; }
    }

    void Awake()
    {
        // Each Awake overwrites the static reference, so Instance is null until an Awake has run
        // and then points at the most recent one.
        _Instance = this;
        FBInit();
    }

    public string AppLink { get; set; }
    
    /// <summary>
    /// FB_App初始化
    /// </summary>
    public void FBInit()
    {
       
        // The completion callback only logs, and the Unity-shown callback does nothing.
        FB.Init(() =>{
            LogManager.Instance.Log("==================FB=================FBInit Complete!");

        }, (isUnityShown) => {}, null);
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void Login(OnFBLoginSuccessed onFBLoginSuccessed, OnFBLoginFailed onFBLoginFailed)
    {
        List<string> perms = new List<string>() { "public_profile", "email" };

        FB.LogInWithReadPermissions(perms, result =>
        {
            // The outcome is judged by FB.IsLoggedIn after the call rather than by fields of
            // result. On failure, the cancel flag and error text are forwarded.
            if (FB.IsLoggedIn)
            {
                if (onFBLoginSuccessed != null)
                {
                    onFBLoginSuccessed(AccessToken.CurrentAccessToken);
                }
            }
            else
            {
                if (onFBLoginFailed != null)
                {
                    onFBLoginFailed(result.Cancelled, result.Error);
                }
            }

        });
    }

    /// <summary>
    /// 退出登录
    /// </summary>
    public void Logout()
    {
        if (FB.IsLoggedIn)
        {
            FB.LogOut();
        }
    }

    /// <summary>
    /// FB分享
    /// </summary>
    /// <param name="uri">URI.</param>
    /// <param name="contentTitle">Content title.</param>
    /// <param name="contentDesc">Content desc.</param>
    /// <param name="picUri">Pic URI.</param>
    public void FBShareLink(
        string uri,
        string contentTitle,
        string contentDesc,
        string picUri,
        OnFBShareLinkSuccessed onFBShareLinkSuccessed=null,
        OnFBShareLinkFailed onFBShareLinkFailed = null)
    {
        // Both Uri constructors run before the request, so a null or malformed uri or picUri
        // throws here and neither callback fires.
        FB.ShareLink(contentURL:new Uri(uri), contentTitle:contentTitle, contentDescription:contentDesc, photoURL: new Uri(picUri), callback: result =>
        {
            // A cancel or any non-empty error counts as failure. Otherwise success is reported
            // with PostId, and a null PostId becomes an empty string.
            if(result.Cancelled || !string.IsNullOrEmpty(result.Error))
            {
                if (onFBShareLinkFailed != null)
                {
                    onFBShareLinkFailed(result.Cancelled, result.Error);
                }
            }
            else
            {
                if (onFBShareLinkSuccessed != null)
                {
                    onFBShareLinkSuccessed(string.IsNullOrEmpty(result.PostId) ? string.Empty : result.PostId);
                }
            }
        });
    }

    /// <summary>
    /// 设置GameObject显示状态
    /// </summary>
    ///<param name="enable">True or False</param>
    public void EnableGameObject(bool enable)
    {
        gameObject.SetActive(enable);
    }

    /// <summary>
	/// Gets user的信息
	/// </summary>
	/// <param name="onGetFBInfo">On get FB info.</param>
	public void GetInfo(OnGetFBInfo onGetFBInfo)
    {
        // When logged out, this logs and returns without calling onGetFBInfo, so the caller
        // receives nothing.
        if (!FB.IsLoggedIn)
        {
            LogManager.Instance.Log("==================FB=================FB.IsLoggedIn False!");
            return;
        }
        FB.API("me?fields=id,name,picture", HttpMethod.GET, result =>
        {
            if (onGetFBInfo != null)
            {
                // The raw JSON text is passed on unparsed, and the caller must parse it.
                onGetFBInfo(result.RawResult);
            }
        });
    }

    /// <summary>
    /// 获取用户好友信息
    /// </summary>
    /// <param name="onGetFBFriendInfo">On get FB friend info.</param>
    public void GetFBFriendInGame(OnGetFBFriendInfo onGetFBFriendInfo)
    {
        if (!FB.IsLoggedIn)
        {
            LogManager.Instance.Log("==================FB=================FB.IsLoggedIn False!");
            return;
        }
        FB.API("me/friends?fields=id,name,picture", HttpMethod.GET, result =>
        {
            if (onGetFBFriendInfo != null)
            {
                onGetFBFriendInfo(result.RawResult);
            }
        });
    }

    /// <summary>
	/// FB邀请好友接口
	/// </summary>
	/// <param name="assignedLink">Assigned link.</param>
	/// <param name="previewImageUrl">Preview image URL.</param>
	public void FBInvite(string assignedLink, string previewImageUrl, OnFBInvitedResult onFBInvitedResult = null)
    {
        // For example, an empty assignedLink with AppLink set uses AppLink. If both are empty, the
        // method logs and returns without calling the callback.
        if (string.IsNullOrEmpty(assignedLink))
        {
            assignedLink = AppLink;
        }
        if (string.IsNullOrEmpty(assignedLink))
        {
            LogManager.Instance.Log("==================FB=================FB AppLink Empty!");
            return;
        }
        // previewImageUrl is not checked, so a null or malformed value throws here.
        FB.Mobile.AppInvite(new Uri(assignedLink), new Uri(previewImageUrl), result =>
        {
            if (onFBInvitedResult != null)
            {
                onFBInvitedResult(result.RawResult);
            }
        });
    }

    public void FBGetAppLinkUrl()
    {
        FB.GetAppLink(result =>{
            // AppLink is overwritten whenever the SDK reports back, which may be after FBInvite
            // has already read it.
            AppLink = result.Url;
        });
    }

    /// <summary>
    /// FB Login
    /// </summary>
    public void FBLogin()
    {
        Login(FBLoginSuccessedCallBack, FBLoginFailedCallBack);
    }

    public void FBLoginSuccessedCallBack(AccessToken token)
    {
        // The token is stored globally before its string is handed to LoginManager.
        GlobalData.FacebookToken = token;
        LoginManager.Instance.LoginFb(token.TokenString);
    }

    public  void FBLoginFailedCallBack(bool status, string errorInfo)
    {
        // The event carries a null payload, so listeners cannot tell a cancel from an error.
        ClientEventManager.Instance.DispatchEvent("FaceBookLoginFailedEvent", null);
    }
}
