/*
 * Runs account registration, password retrieval, login, Facebook verification and code activation
 * against user-center endpoints taken from GlobalData, each as a coroutine that sends a form POST
 * or a GET, parses the JSON body into LoginResult and reports through ClientEventManager events
 * and tip text. Failed requests close the ReconnectionWaitPanel view and show a tip, and network
 * or HTTP errors are also logged. Successful account, visitor and Facebook logins set the account
 * prefix to "self_" and ask ServerStatusManager for the server list, handing the LoginResult along
 * so LoadServerStatusComplete can store the list and raise Login_Account_Succeed. The shared
 * DefaultLogin flag changes how LoginViaUserCenter reports failures.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using BrilaNo;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class LoginManager : MonoBehaviour
{
    /// <summary>
    /// Nothing in this class sets it to true; LoginViaUserCenter reads it and clears it on network
    /// errors, on non-200 status codes and on every parsed response, and while it is true a
    /// rejected login raises Default_Login_Failed instead of a tip.
    /// </summary>
    public bool DefaultLogin = false;
    /// <summary>
    /// Stays null until Awake runs, and a later LoginManager that wakes replaces the earlier one
    /// here.
    /// </summary>
    private static LoginManager _Instance = null;
    public static LoginManager Instance
    {
        get
        {
            return _Instance;
        }
    }
	void Awake () {
        _Instance = this;
	}

    [Serializable]
    [LuaCallCSharp(GenFlag.No)]
    [Hotfix(HotfixFlag.Stateless)]
    public class Data
    {
        /// <summary>
        /// Any value the server sends is overwritten with "self_" after a successful login, visitor
        /// login or Facebook check.
        /// </summary>
        public string Prefix;
        public string Account;
        public string Password;
        public string Code;
    }

    [Serializable]
    [LuaCallCSharp(GenFlag.No)]
    [Hotfix(HotfixFlag.Stateless)]
    public class LoginResult
    {
        public int ErrCode;
        /// <summary>
        /// The success paths read Data.Account and write Data.Prefix, so a body with ErrCode 200 is
        /// expected to carry this object.
        /// </summary>
        public Data Data;
    }


    #region 外网接口

    /// <summary>
    /// 注册
    /// </summary>
    /// <param name="account">账号名</param>
    /// <param name="password">账号密码</param>
    /// <param name="email">邮箱</param>
    public void Register(string account, string password, string email)
    {
        // The tracking event is dispatched right after the coroutine starts, before the server has
        // answered, so it fires whether or not registration later succeeds.
        StartCoroutine(RegisterViaUserCenter(account, password, email));
        string[] jsonStr = new string[] { account, email };     //追踪注册事件
        ClientEventManager.Instance.DispatchEvent("AppTrack_Register", jsonStr);
    }

    /// <summary>
    /// 找回密码
    /// </summary>
    /// <param name="account">账号</param>
    /// <param name="email">邮箱</param>
    public void Retrieve(string account, string email)
    {
        // The language value goes into the "language" form field next to the account and email.
        StartCoroutine(RetrieveViaUserCenter(account, email, GlobalData.UserCenterLanguage));
    }

    /// <summary>
    /// 登陆
    /// </summary>
    /// <param name="account">账号(用户)</param>
    /// <param name="password">密码</param>
    public void Login(int logintype ,string account = "", string password = "")
    {
        // Type 1 uses account and password, type 2 is a visitor login that ignores both, and any
        // other value starts nothing and raises no event.
        switch (logintype)
        {
            case 1:
                StartCoroutine(LoginViaUserCenter(account, password));
                break;
            case 2:
                StartCoroutine(VisitorsLogin());
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 第三方登陆
    /// </summary>
    /// <param name="token"></param>
    public void LoginFb(string token)
    {
        // The token travels in the query string of the GET request built by FaceBookVertify.
        StartCoroutine(FaceBookVertify(token));
    }

    /// <summary>
    /// 户激活码激活用
    /// </summary>
    /// <param name="account"></param>
    /// <param name="cdkey"></param>
    public void Activate(string account,string cdkey)
    {
        StartCoroutine(ActivateViaUserCenter(account,cdkey));
    }

    #endregion

    #region 新版
    /// <summary>
    /// Posts the fields "name", "pass" and "email" to the register endpoint; a success collects a
    /// plugin register event, closes the wait panel and raises Register_Succeed.
    /// </summary>
    IEnumerator RegisterViaUserCenter(string account, string password, string email)
    {
        Dictionary<string, string> regDict = new Dictionary<string, string>();
        regDict.Add("name", account);
        regDict.Add("pass", password);
        regDict.Add("email", email);
        UnityWebRequest www = UnityWebRequest.Post(GlobalData.RegisterServerPath, regDict);
        // A request that takes longer than 3 seconds ends with a network error and takes the first
        // branch below.
        www.timeout = 3;

        yield return www.SendWebRequest();
        // Both connection failures and HTTP error statuses show the same sys_network_001 tip, and
        // the error text goes to the log.
        if (www.isNetworkError || www.isHttpError)
        {
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            LogManager.Instance.LogError(www.error);
        }
        else
        {
            // A status that is neither an error nor 200 falls through with no event, leaving the
            // wait panel open.
            if (www.responseCode == 200)
            {
                string getContent = Encoding.UTF8.GetString(www.downloadHandler.data);
                LoginResult result = JsonMapper.ToObject<LoginResult>(getContent);

                // ErrCode in the body is the service's own result; only 200 counts as success, and
                // any other value is cast to BrilaNo.ErrCode and its enum name is used
                // as the key for the tip text.
                if(result.ErrCode == 200)
                {
                    PluginsManager.Instance.CollectRegistEvent();
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    ClientEventManager.Instance.DispatchEvent("Register_Succeed", null);
                }
                else
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    BrilaNo.ErrCode errCode = (BrilaNo.ErrCode)result.ErrCode;
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText(errCode.ToString()));
                }
            }
        }
    }

    IEnumerator RetrieveViaUserCenter(string account, string email, string language)
    {
        Dictionary<string, string> resDict = new Dictionary<string, string>();
        resDict.Add("name", account);
        resDict.Add("email", email);
        resDict.Add("language", language);
        UnityWebRequest www = UnityWebRequest.Post(GlobalData.RetrieveServerPath, resDict);       
        www.timeout = 3;

        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            LogManager.Instance.LogError(www.error);
        }
        else
        {
            if (www.responseCode == 200)
            {
                string getContent = Encoding.UTF8.GetString(www.downloadHandler.data);
                LoginResult result = JsonMapper.ToObject<LoginResult>(getContent);

                if (result.ErrCode == 200)
                {
                    // Unlike the failure branch, this success path leaves ReconnectionWaitPanel
                    // open and only shows the UI_Login_31 tip and raises Retrieve_Succeed.
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetTextByLua("UI_Login_31"));
                    ClientEventManager.Instance.DispatchEvent("Retrieve_Succeed", null);
                }
                else
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    BrilaNo.ErrCode errCode = (BrilaNo.ErrCode)result.ErrCode;
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText(errCode.ToString()));
                }
            }
        }
    }

    /// <summary>
    /// Login sends the account as "user", while registration and retrieval send it as "name".
    /// </summary>
    IEnumerator LoginViaUserCenter(string account, string password)
    {
        Dictionary<string, string> logDict = new Dictionary<string, string>();
        logDict.Add("user", account);
        logDict.Add("pass", password);
        UnityWebRequest www = UnityWebRequest.Post(GlobalData.LoginServerPath, logDict);
        www.timeout = 3;

        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            DefaultLogin = false;
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            LogManager.Instance.LogError(www.error);
        }
        else
        {
            if (www.responseCode == 200)
            {
                string getContent = Encoding.UTF8.GetString(www.downloadHandler.data);
                LoginResult result = JsonMapper.ToObject<LoginResult>(getContent);

                if (result.ErrCode == 200)
                {
                    if (DefaultLogin)
                    {
                        DefaultLogin = false;
                    }


                    // The prefix joined with the account forms the key for the server-status
                    // request; for example, Account "abc" becomes "self_abc".
                    result.Data.Prefix = "self_";

                    ClientEventManager.Instance.DispatchEvent("Normal_Succeed", null);
                    // The whole result is passed as the callback argument, and
                    // LoadServerStatusComplete casts it back to LoginResult to hand Data to
                    // listeners.
                    ServerStatusManager.Instance.PullServerStatusWithAccount(GlobalData.ServerStatusPath,
                        GlobalData.mGameID.IntParse(),
                        GlobalData.ServerStatusKey, 
                        GameTools.StringBuilder(result.Data.Prefix, result.Data.Account),
                        LoadServerStatusComplete,
                        result);
                }
                else
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    // A rejected default login raises only Default_Login_Failed and stops here, so
                    // no error tip is shown and the Has_Not_Activated check below is skipped.
                    if (DefaultLogin)
                    {
                        DefaultLogin = false;
                        ClientEventManager.Instance.DispatchEvent("Default_Login_Failed", null);
                        yield break;
                    }
                    BrilaNo.ErrCode errCode = (BrilaNo.ErrCode)result.ErrCode;
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText(errCode.ToString()));
                    // A forbidden account gets the normal tip and also raises Has_Not_Activated,
                    // so listeners can offer the activation step.
                    if (errCode == BrilaNo.ErrCode.CAS_ERR_ACCOUNT_FORBID)
                    {
                        ClientEventManager.Instance.DispatchEvent("Has_Not_Activated", null);
                    }
                }
            }
            else
            {
                // A non-error status other than 200 clears the flag but raises no event and leaves
                // the wait panel open.
                DefaultLogin = false;
            }
        }
    }

    /// <summary>
    /// Visitor login sends a GET with no parameters and sets no timeout, so UnityWebRequest's
    /// default of no timeout applies.
    /// </summary>
    IEnumerator VisitorsLogin()
    {
        string url = GameTools.StringBuilder(GlobalData.LoginVisitorsPath);
        UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            LogManager.Instance.LogError(www.error);
        }
        else
        {
            if (www.responseCode == 200)
            {
                string getContent = Encoding.UTF8.GetString(www.downloadHandler.data);
                LoginResult result = JsonMapper.ToObject<LoginResult>(getContent);
                if (result.ErrCode == 200)
                {
                    result.Data.Prefix = "self_";
                    // Unlike account login, the visitor result's Data is sent with the event
                    // before the server-status request starts.
                    ClientEventManager.Instance.DispatchEvent("Visitors_Succeed", result.Data);

                    ServerStatusManager.Instance.PullServerStatusWithAccount(
                        GlobalData.ServerStatusPath, 
                        GlobalData.mGameID.IntParse(), 
                        GlobalData.ServerStatusKey,
                        GameTools.StringBuilder(result.Data.Prefix, result.Data.Account),
                        LoadServerStatusComplete, 
                        result);

                    // The account and password the server returned for the visitor are passed to
                    // PluginsManager together.
                    PluginsManager.Instance.SetImageWithUserInfo(result.Data.Account, result.Data.Password);


                    // Visitor logins are tracked as registrations with an empty email in place of
                    // the address.
                    string[] jsonStr = new string[] { result.Data.Account, string.Empty };     //追踪注册事件
                    ClientEventManager.Instance.DispatchEvent("AppTrack_Register", jsonStr);
                }
                else
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    BrilaNo.ErrCode errCode = (BrilaNo.ErrCode)result.ErrCode;
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText(errCode.ToString()));
                }
            }
        }
    }

    IEnumerator FaceBookVertify(string token)
    {
        // The URL is the configured path followed by "?token=" and the token; for example, token
        // "t1" yields path + "?token=t1".
        string url = GameTools.StringBuilder(GlobalData.FaceBookVertifyPath, "?", "token=", token);
        UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            LogManager.Instance.LogError(www.error);
        }
        else
        {
            if (www.responseCode == 200)
            {
                string getContent = Encoding.UTF8.GetString(www.downloadHandler.data);
                LoginResult result = JsonMapper.ToObject<LoginResult>(getContent);

                if (result.ErrCode == 200)
                {
                    result.Data.Prefix = "self_";
                    ClientEventManager.Instance.DispatchEvent("FaceBook_Succeed", result.Data);

                    ServerStatusManager.Instance.PullServerStatusWithAccount(GlobalData.ServerStatusPath, 
                        GlobalData.mGameID.IntParse(), GlobalData.ServerStatusKey,
                        GameTools.StringBuilder(result.Data.Prefix, result.Data.Account),
                        LoadServerStatusComplete,
                        result);
                }
                else
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    BrilaNo.ErrCode errCode = (BrilaNo.ErrCode)result.ErrCode;
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText(errCode.ToString()));
                }
            }
        }
    }

    /// <summary>
    /// Posts the account as "user" and the code as "cdkey"; success and failure both close the wait
    /// panel before their event or tip.
    /// </summary>
    IEnumerator ActivateViaUserCenter(string account,string cdkey)
    {
        Dictionary<string, string> Dict = new Dictionary<string, string>();
        Dict.Add("user", account);
        Dict.Add("cdkey", cdkey);

        UnityWebRequest www = UnityWebRequest.Post(GlobalData.ActivateServerPath, Dict);
        www.timeout = 3;

        yield return www.SendWebRequest();
        if (www.isNetworkError || www.isHttpError)
        {
            GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemByLua("sys_network_001"));
            LogManager.Instance.LogError(www.error);
        }
        else
        {
            if (www.responseCode == 200)
            {
                string getContent = Encoding.UTF8.GetString(www.downloadHandler.data);
                LoginResult result = JsonMapper.ToObject<LoginResult>(getContent);

                if (result.ErrCode == 200)
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    ClientEventManager.Instance.DispatchEvent("Activated_Succeed", null);
                }
                else
                {
                    GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
                    BrilaNo.ErrCode errCode = (BrilaNo.ErrCode)result.ErrCode;
                    ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText(errCode.ToString()));
                }
            }
        }

    }
    #endregion

    #region 回调

    /// <summary>
    /// A null list or a non-empty Err logs and returns, so GlobalData.ServerList keeps its old
    /// value, no success event fires and this callback never closes the wait panel.
    /// </summary>
    void LoadServerStatusComplete(object args,ServerStatusManager.ServerList list)
    {
        if(list == null)
        {
            LogManager.Instance.LogError("Load ServerStatus Failed ");
            return;
        }

        if (!string.IsNullOrEmpty(list.Err))
        {
            LogManager.Instance.LogError("Load ServerStatus Failed Err:",list.Err);
            return;
        }
        
        // The list is stored before the argument is checked, so it is kept even when args is not a
        // LoginResult.
        GlobalData.ServerList = list;

        LoginResult LoginResult = args as LoginResult;
        if(LoginResult == null)
        {
            LogManager.Instance.LogError("LoadServerStatusComplete error:result is null");
            return;
        }
        // Listeners receive the same Data object that carries the "self_" prefix set in the login
        // coroutine.
        ClientEventManager.Instance.DispatchEvent("Login_Account_Succeed", LoginResult.Data);
    }
    #endregion
}
