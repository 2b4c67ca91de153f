/*
 * Downloads the game's remote configuration as a chain of Unity coroutines and copies the results
 * into GlobalData and other shared holders. LoadAllWebConfig saves a completion callback and an
 * error callback, then fetches Config.json and parses its settings. It then hands off to
 * QualityManager, whose success callback fetches Shop.json. The shop step starts the notice
 * request and the preload_res.xml request, and the parsed preload list ends the chain with the
 * completion callback. Each step starts the next from inside its own completion handler, so the
 * steps run in that fixed order. The mLoadMainConfig flag, flipped on base-config or language
 * failures, picks the main or backup resource server for every config, language, shop and preload
 * path built afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using XLua;

/// <summary>
/// XLua attributes: Hotfix lets Lua code replace these methods at runtime, and LuaCallCSharp
/// generates Lua bindings so scripts can call into this class.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class WebStreamManager : MonoBehaviour
{
    /// <summary>
    /// The constructor starts with the main server selected, so the first LoadAllWebConfig builds
    /// its path from GetResourceServerMain.
    /// </summary>
    public WebStreamManager()
    {
        mLoadMainConfig = true;
    }

    /// <summary>
    /// Set only in Awake, so Instance is null until this component has been awakened. A second
    /// instance that awakens later replaces the first one.
    /// </summary>
    static WebStreamManager _Instance = null;
    public static WebStreamManager Instance
    {
        get { return _Instance; }
    }

    void Awake()
    {
        _Instance = this;
    }

    /// <summary>
    /// Entry point of the chain. The callbacks are stored before the request starts because every
    /// later step reports through these fields, including the empty-path check. Calling this again
    /// replaces both callbacks and starts a new chain, using whichever server mLoadMainConfig
    /// selects at that moment.
    /// </summary>
    public void LoadAllWebConfig(LoadAllWebConfigComplete cb, LoadAllWebConfigError cbError)
    {
        mLoadAllWebConfigComplete = cb;
        mLoadAllWebConfigError = cbError;

        // The path is built before any request is sent, so it reflects mLoadMainConfig as left by
        // earlier failures.
        LoadWebConfig(GetPlatformPath(), LoadBaseConfigComplete);
    }

    /// <summary>
    /// Shared by all steps. The completion callback fires at the end of a successful chain: after
    /// the preload list is parsed, or after a server list is stored.
    /// </summary>
    private LoadAllWebConfigComplete mLoadAllWebConfigComplete;
    /// <summary>
    /// Receives 0 for an empty path, 100 for transport errors, 4xx/5xx replies and parse failures,
    /// or the raw status code for any other non-200 reply.
    /// </summary>
    private LoadAllWebConfigError mLoadAllWebConfigError;
    //判断是加载主配置还是备份配置
    private bool mLoadMainConfig;

    /// <summary>
    /// Rejects an empty path before a coroutine is started. This is the only place the error
    /// callback is null-checked, and it reports code 0.
    /// </summary>
    private void LoadWebConfig(string path, LoadWebConfigComplete cb)
    {
        if (string.IsNullOrEmpty(path))
        {
            LogManager.Instance.LogError("LoadWebConfig() path is null or empty, path is ", path);
            if (mLoadAllWebConfigError != null)
                mLoadAllWebConfigError.Invoke(0);
            return;
        }
        StartCoroutine(WebStreamLoader(path, cb));
    }

    /// <summary>
    /// The flag is toggled rather than set, so two failures in a row lead back to the main server:
    /// true, then false, then true.
    /// </summary>
    private void ResetLoadMainConfig()
    {
        mLoadMainConfig = !mLoadMainConfig;
    }

    /// <summary>
    /// Fetches the base config. The p query parameter comes from GameTools.GetTimestamp(300), and
    /// the request gives up after 3 seconds.
    /// </summary>
    IEnumerator WebStreamLoader(string path, LoadWebConfigComplete cb)
    {
        var www = UnityWebRequest.Get(path + "?p=" + GameTools.GetTimestamp(300));
        www.timeout = 3;
        yield return www.SendWebRequest();

        // Unity sets isHttpError for status codes of 400 and above, so this branch covers
        // transport failures and 4xx/5xx replies alike. The server flag flips before error 100 is
        // reported, so a retry started from the error callback already uses the other server.
        if (www.isNetworkError || www.isHttpError)
        {
            ResetLoadMainConfig();
            mLoadAllWebConfigError(100);
            Debug.LogError("WebStreamLoader error 1:" + path);
        }
        else if (www.responseCode == 200)
        {
            // Only an exact 200 hands the body on. Any other non-error code, such as 204, falls to
            // the last branch and is passed through as the error code.
            cb(www.downloadHandler.text);
        }
        else
        {
            Debug.LogError("WebStreamLoader error 2:" + path);
            ResetLoadMainConfig();
            mLoadAllWebConfigError(www.responseCode);
        }
        // The request is released after whichever branch ran. The callbacks have already received
        // the body as a string, so they don't depend on the request afterwards.
        www.Dispose();
    }

    /// <summary>
    /// Builds the base-config location from the selected server, app version, build version and
    /// channel. The server string is joined straight to the version, so it must carry its own
    /// trailing separator. With server S/, version 1.0, build 3 and channel c, the result is
    /// S/1.0/3/c/Config.json.
    /// </summary>
    private string GetPlatformPath()
    {
        string url = PluginsManager.Instance.GetResourceServerMain();
        if (!mLoadMainConfig)
            url = PluginsManager.Instance.GetResourceServerBackUp();
        string path = string.Empty;
        path = GameTools.StringBuilder(url, GlobalData.AppVersion, "/", PluginsManager.Instance.GetBuildVersion(), "/", PluginsManager.Instance.GetChannelName(), "/Config.json");
        return path;
    }

    /// <summary>
    /// Same layout as GetPlatformPath, but it ends in preload_res.xml.
    /// </summary>
    private string GetPreloadPath()
    {
        string url = PluginsManager.Instance.GetResourceServerMain();
        if (!mLoadMainConfig)
            url = PluginsManager.Instance.GetResourceServerBackUp();
        string path = string.Empty;
        path = GameTools.StringBuilder(url, GlobalData.AppVersion, "/", PluginsManager.Instance.GetBuildVersion(), "/", PluginsManager.Instance.GetChannelName(), "/preload_res.xml");
        return path;
    }

    /// <summary>
    /// Unlike the other paths, the language file sits at the server root with no version or channel
    /// segments: server S/ gives S/Lang/Language.json.
    /// </summary>
    private string GetLangPath()
    {
        string url = PluginsManager.Instance.GetResourceServerMain();
        if (!mLoadMainConfig)
            url = PluginsManager.Instance.GetResourceServerBackUp();
        string path = GameTools.StringBuilder(url, "Lang/Language.json");
        return path;
    }

    /// <summary>
    /// Same layout as GetPlatformPath, with Shop.json as the file name.
    /// </summary>
    private string GetShopPath()
    {
        string url = PluginsManager.Instance.GetResourceServerMain();
        if (!mLoadMainConfig)
            url = PluginsManager.Instance.GetResourceServerBackUp();
        string path = string.Empty;
        path = GameTools.StringBuilder(url, GlobalData.AppVersion, "/", PluginsManager.Instance.GetBuildVersion(), "/", PluginsManager.Instance.GetChannelName(), "/Shop.json");
        return path;
    }

    /// <summary>
    /// Starts the language branch. On success it continues into the base config, so it can stand in
    /// for LoadAllWebConfig's first request once the callbacks are set.
    /// </summary>
    private void LoadLangConfig()
    {
        StartCoroutine(LangStreamLoader(GetLangPath()));
    }

    /// <summary>
    /// Uses the same request settings and failure handling as WebStreamLoader, including the server
    /// flip. A 200 reply, though, is parsed here instead of being passed to a callback.
    /// </summary>
    IEnumerator LangStreamLoader(string path)
    {
        var www = UnityWebRequest.Get(path + "?p=" + GameTools.GetTimestamp(300));
        www.timeout = 3;
        yield return www.SendWebRequest();

        if (www.isNetworkError || www.isHttpError)
        {
            ResetLoadMainConfig();
            Debug.LogError("LangStreamLoader100:" + path);
            mLoadAllWebConfigError(100);
        }
        else if (www.responseCode == 200)
        {
            // Each element of the Languages array contributes its lan value in array order: a
            // two-element array whose lan values are en and fr yields the list [en, fr].
            JsonData langJsonData = JsonMapper.ToObject(www.downloadHandler.text);
            JsonData langData = langJsonData["Languages"];
            // A null Languages value leaves GlobalData.Languages as it was. The base config is
            // requested in either case.
            if (langData != null)
            {
                List<string> languages = new List<string>();
                for (int i = 0, jsonCount = langData.Count; i < jsonCount; ++i)
                {
                    string language = langData[i]["lan"].ToString();
                    languages.Add(language);
                }
                GlobalData.Languages = languages;
            }
            // Continues the same chain as LoadAllWebConfig, so the language list is in place
            // before any base setting is read.
            LoadWebConfig(GetPlatformPath(), LoadBaseConfigComplete);
        }
        else
        {
            Debug.LogError("LangStreamLoader error:" + path);
            ResetLoadMainConfig();
            mLoadAllWebConfigError(www.responseCode);
        }
        www.Dispose();
    }

    /// <summary>
    /// Parses the base config and copies each known key into GlobalData. Every key is optional: a
    /// missing key logs config eror:&lt;key&gt;, keeps whatever value GlobalData already held, and
    /// parsing moves on to the next key. Boolean flags are taken from JsonData.Equals("true"), and
    /// numbers go through GameTools.IntParse or FloatParse.
    /// </summary>
    private void LoadBaseConfigComplete(string json)
    {
        JsonData gameConfigJson = null;
        try
        {
            gameConfigJson = JsonMapper.ToObject(json);
        }
        catch (Exception e)
        {
            Debug.LogError("config json error->" + e.ToString());
            mLoadAllWebConfigError(100);
            return;
        }

        // If the parse above threw, error 100 is reported and no settings are read. The chain
        // then stops before the quality, shop and preload loads.
        if (gameConfigJson.Keys.Contains("gameid"))
        {
            GlobalData.mGameID = gameConfigJson["gameid"].ToString();
        }
        else
        {
            Debug.LogError("config eror:gameid");
        }

        if (gameConfigJson.Keys.Contains("language"))
        {
            GlobalData.mLanguageVersion = gameConfigJson["language"].ToString();
        }
        else
        {
            Debug.LogError("config eror:language");
        }

        if (gameConfigJson.Keys.Contains("debug"))
        {
            // The later boolean keys (globalxml, fps, createguide, hdgremotedebug, LoadSync) use
            // this same Equals("true") test.
            GlobalData.mDebug = gameConfigJson["debug"].Equals("true");
        }
        else
        {
            Debug.LogError("config eror:debug");    
        }

        if (gameConfigJson.Keys.Contains("trace"))
        {
            GlobalData.mTrace = false;
        }
        else
        {
            Debug.LogError("config eror:trace");    
        }

        if (gameConfigJson.Keys.Contains("globalxml"))
        {
            GlobalData.mGlobalXML = gameConfigJson["globalxml"].Equals("true");
        }
        else
        {
            Debug.LogError("config eror:globalxml");    
        }

        if (gameConfigJson.Keys.Contains("hotfixenable"))
        {
            // Uses int.Parse instead of GameTools.IntParse. Only the value 1 enables the flag; 0
            // or any other integer disables it.
            GlobalData.mHotfixEnable = int.Parse(gameConfigJson["hotfixenable"].ToString()) == 1;
        }
        else
        {
            Debug.LogError("config eror:hotfixenable");    
        }

        if (gameConfigJson.Keys.Contains("onlineresserver"))
        {
            GlobalData.mOnlineResServer = gameConfigJson["onlineresserver"].ToString();
        }
        else
        {
            Debug.LogError("config eror:onlineresserver");    
        }

        if (gameConfigJson.Keys.Contains("fps"))
        {
            GlobalData.isStatus = gameConfigJson["fps"].Equals("true");
        }
        else
        {
            Debug.LogError("config eror:fps");    
        }
        if (gameConfigJson.Keys.Contains("stateservergroup"))
        {
            GlobalData.StateServerGroup = GameTools.IntParse(gameConfigJson["stateservergroup"].ToString());
        }
        else
        {
            Debug.LogError("config eror:stateservergroup");    
        }
        if (gameConfigJson.Keys.Contains("heartbeat"))
        {
            GlobalData.HeartBeat = GameTools.IntParse(gameConfigJson["heartbeat"].ToString());
        }
        else
        {
            Debug.LogError("config eror:heartbeat");
        }
        if (gameConfigJson.Keys.Contains("timeoutbeat"))
        {
            GlobalData.TimeoutBeat = GameTools.IntParse(gameConfigJson["timeoutbeat"].ToString());
        }
        else
        {
            Debug.LogError("config eror:timeoutbeat");
        }
        if (gameConfigJson.Keys.Contains("pausetime"))
        {
            GlobalData.PauseTime = GameTools.FloatParse(gameConfigJson["pausetime"].ToString());
        }
        else
        {
            Debug.LogError("config eror:pausetime");
        }
        if (gameConfigJson.Keys.Contains("createguide"))
        {
            GlobalData.CreateGuide = gameConfigJson["createguide"].Equals("true");
        }
        else
        {
            Debug.LogError("config eror:createguide");
        }
        if (gameConfigJson.Keys.Contains("hdgremotedebug"))
        {
            GlobalData.HdgRemoteDebug = gameConfigJson["hdgremotedebug"].Equals("true");
        }
        else
        {
            Debug.LogError("config eror:hdgremotedebug");
        }
        if (gameConfigJson.Keys.Contains("reconnectinterval"))
        {
            GlobalData.ReConnectInterval = GameTools.FloatParse(gameConfigJson["reconnectinterval"].ToString());
        }
        else
        {
            Debug.LogError("config eror:reconnectinterval");
        }
        if (gameConfigJson.Keys.Contains("reconnectcount"))
        {
            GlobalData.ReConnectCount = GameTools.IntParse(gameConfigJson["reconnectcount"].ToString());
        }
        else
        {
            Debug.LogError("config eror:reconnectcount");
        }

        if (gameConfigJson.Keys.Contains("QrCode"))
        {
            GlobalData.QrCode = gameConfigJson["QrCode"].ToString();
        }
        else
        {
            Debug.LogError("config eror:QrCode");
        }
        
        if (gameConfigJson.Keys.Contains("ShareImagePath"))
        {
            GlobalData.ShareImagePath = gameConfigJson["ShareImagePath"].ToString();
        }
        else
        {
            Debug.LogError("config eror:ShareImagePath");
        }

        if (gameConfigJson.Keys.Contains("registerserver"))
        {
            GlobalData.RegisterServerPath = gameConfigJson["registerserver"].ToString();
        }
        else
        {
            Debug.LogError("config eror:registerserver");    
        }

        if (gameConfigJson.Keys.Contains("activateserver"))
        {
            GlobalData.ActivateServerPath = gameConfigJson["activateserver"].ToString();
        }
        else
        {
            Debug.LogError("config eror:activateserver");    
        }

        if (gameConfigJson.Keys.Contains("loginserver"))
        {
            GlobalData.LoginServerPath = gameConfigJson["loginserver"].ToString();
        }
        else
        {
            Debug.LogError("config eror:loginserver");    
        }

        if (gameConfigJson.Keys.Contains("serverstatus"))
        {
            GlobalData.ServerStatusPath = gameConfigJson["serverstatus"].ToString();
        }
        else
        {
            Debug.LogError("config eror:serverstatus");    
        }
        if (gameConfigJson.Keys.Contains("serverstatuskey"))
        {
            GlobalData.ServerStatusKey = gameConfigJson["serverstatuskey"].ToString();
        }
        else
        {
            Debug.LogError("config eror:serverstatuskey");    
        }
        if (gameConfigJson.Keys.Contains("resserver"))
        {
            GlobalData.mResourceServer = gameConfigJson["resserver"].ToString();
        }
        else
        {
            Debug.LogError("config eror:resserver");    
        }
        if (gameConfigJson.Keys.Contains("erroruploadpath"))
        {
            GlobalData.mErrorUploadPath = gameConfigJson["erroruploadpath"].ToString();
        }
        else
        {
            Debug.LogError("config eror:erroruploadpath");
        }

        // Only the path string is stored here. The quality step at the end of this method runs
        // after it has been set.
        if (gameConfigJson.Keys.Contains("qualityconfig"))
        {
            GlobalData.mQualityConfigPath = gameConfigJson["qualityconfig"].ToString();
        }
        else
        {
            Debug.LogError("config eror:qualityconfig");
        }
        if (gameConfigJson.Keys.Contains("retrieveserver"))
        {
            GlobalData.RetrieveServerPath = gameConfigJson["retrieveserver"].ToString();
        }
        else
        {
            Debug.LogError("config eror:retrieveserver");    
        }
        if (gameConfigJson.Keys.Contains("loginvisitors"))
        {
            GlobalData.LoginVisitorsPath = gameConfigJson["loginvisitors"].ToString();
        }
        else
        {
            Debug.LogError("config eror:loginvisitors");    
        }
        if (gameConfigJson.Keys.Contains("loginfacebook"))
        {
            GlobalData.FaceBookVertifyPath = gameConfigJson["loginfacebook"].ToString();
        }
        else
        {
            Debug.LogError("config eror:loginfacebook");    
        }
        if (gameConfigJson.Keys.Contains("usercenterlanguage"))
        {
            GlobalData.UserCenterLanguage = gameConfigJson["usercenterlanguage"].ToString();
        }
        else
        {
            Debug.LogError("config eror:usercenterlanguage");    
        }
        // Nested groups work the same way throughout. When the parent key is missing, a single
        // error is logged and none of its children are touched. When the parent exists, each child
        // is checked and logged separately.
        if (gameConfigJson.Keys.Contains("gvoice"))
        {
            if (gameConfigJson["gvoice"].Keys.Contains("gvoiceAppId"))
            {
                GlobalData.GVoiceAppId = gameConfigJson["gvoice"]["gvoiceAppId"].ToString();
            }
            else
            {
                Debug.LogError("config eror:gvoiceAppId");
            }

            if (gameConfigJson["gvoice"].Keys.Contains("gvoiceAppKey"))
            {
                GlobalData.GVoiceAppKey = gameConfigJson["gvoice"]["gvoiceAppKey"].ToString();    
            }
            else
            {
                Debug.LogError("config eror:gvoiceAppKey");
            }

            if (gameConfigJson["gvoice"].Keys.Contains("gvoiceServer"))
            {
                GlobalData.GVoiceServer = gameConfigJson["gvoice"]["gvoiceServer"].ToString();    
            }
            else
            {
                Debug.LogError("config eror:gvoiceServer");
            }
        }
        else
        {
            Debug.LogError("config eror:gvoice");    
        }
        
        if (gameConfigJson.Keys.Contains("tp2"))
        {
            if (gameConfigJson["tp2"].Keys.Contains("tp2gameid"))
            {
                GlobalData.TP2GameId = GameTools.IntParse(gameConfigJson["tp2"]["tp2gameid"].ToString());
            }
            else
            {
                Debug.LogError("config eror:tp2gameid");
            }
            if (gameConfigJson["tp2"].Keys.Contains("tp2appkey"))
            {
                GlobalData.TP2AppKey = gameConfigJson["tp2"]["tp2appkey"].ToString();    
            }
            else
            {
                Debug.LogError("config eror:tp2appkey");
            }
        }
        else
        {
            Debug.LogError("config eror:tp2");
        }

        // The group and its inner flag share the name forceupdate. The flag is read from
        // forceupdate.forceupdate, alongside version and url in the same group.
        if (gameConfigJson.Keys.Contains("forceupdate"))
        {
            if (gameConfigJson["forceupdate"].Keys.Contains("forceupdate"))
            {
                GlobalData.mForceUpdate = gameConfigJson["forceupdate"]["forceupdate"].Equals("true");
            }
            else
            {
                Debug.LogError("config eror:forceupdate->forceupdate");    
            }

            if (gameConfigJson["forceupdate"].Keys.Contains("version"))
            {
                GlobalData.mTargetVersion = gameConfigJson["forceupdate"]["version"].ToString();    
            }
            else
            {
                Debug.LogError("config eror:forceupdate->version");
            }

            if (gameConfigJson["forceupdate"].Keys.Contains("url"))
            {
                GlobalData.mForceUpdateUrl = gameConfigJson["forceupdate"]["url"].ToString();    
            }
            else
            {
                Debug.LogError("config eror:forceupdate->url");
            }
        }
        else
        {
            Debug.LogError("config eror:forceupdate");
        }

        if (gameConfigJson.Keys.Contains("Bugly"))
        {
            if (gameConfigJson["Bugly"].Keys.Contains("android"))
            {
                GlobalData.AndroidBuglyAppId = gameConfigJson["Bugly"]["android"].ToString();
            }
            else
            {
                Debug.LogError("config eror:Bugly->android");
            }

            if (gameConfigJson["Bugly"].Keys.Contains("iphone"))
            {
                GlobalData.iPhoneBuglyAppId = gameConfigJson["Bugly"]["iphone"].ToString();
            }
            else
            {
                Debug.LogError("config eror:Bugly->iphone");
            }
        }
        else
        {
            Debug.LogError("config eror:Bugly");
        }

        if (gameConfigJson.Keys.Contains("ActivityPath"))
        {
            GlobalData.ActivityPath = gameConfigJson["ActivityPath"].ToString();
        }
        else
        {
            Debug.LogError("config eror:ActivityPath");
        }

        if (gameConfigJson.Keys.Contains("NoticePath"))
        {
            GlobalData.NoticePath = gameConfigJson["NoticePath"].ToString();
        }
        else
        {
            Debug.LogError("config eror:NoticePath");
        }

        if (gameConfigJson.Keys.Contains("AppTrackPath"))
        {
            // The path is stored before the event is dispatched, so listeners of
            // AppTrack_DeviceActive can read it. The event fires only when the key is present.
            GlobalData.AppTrackPath = gameConfigJson["AppTrackPath"].ToString();
            ClientEventManager.Instance.DispatchEvent("AppTrack_DeviceActive", null);
        }
        else
        {
            Debug.LogError("config eror:AppTrackPath");
        }

        if (gameConfigJson.Keys.Contains("AppsFlyerDevKey"))
        {
            GlobalData.AppsFlyerDevKey = gameConfigJson["AppsFlyerDevKey"].ToString();
        }
        else
        {
            Debug.LogError("config eror:AppsFlyerDevKey");
        }

        if (gameConfigJson.Keys.Contains("AppID"))
        {
            GlobalData.AppID = gameConfigJson["AppID"].ToString();
        }
        else
        {
            Debug.LogError("config eror:AppID");
        }

        if (gameConfigJson.Keys.Contains("AnySDK"))
        {
            if (gameConfigJson["AnySDK"].Keys.Contains("AnySDK_AppKey"))
            {
                GlobalData.AnySDK_AppKey = gameConfigJson["AnySDK"]["AnySDK_AppKey"].ToString();
            }
            else
            {
                Debug.LogError("config eror:AnySDK->AnySDK_AppKey");
            }

            if (gameConfigJson["AnySDK"].Keys.Contains("AnySDK_AppSecret"))
            {
                GlobalData.AnySDK_AppSecret = gameConfigJson["AnySDK"]["AnySDK_AppSecret"].ToString();
            }
            else
            {
                Debug.LogError("config eror:AnySDK->AnySDK_AppSecret");
            }

            if (gameConfigJson["AnySDK"].Keys.Contains("AnySDK_AppPrivateKey"))
            {
                GlobalData.AnySDK_AppPrivateKey = gameConfigJson["AnySDK"]["AnySDK_AppPrivateKey"].ToString();
            }
            else
            {
                Debug.LogError("config eror:AnySDK->AnySDK_AppPrivateKey");
            }

            if (gameConfigJson["AnySDK"].Keys.Contains("AnySDK_AppOauthLoginServer"))
            {
                GlobalData.AnySDK_AppOauthLoginServer = gameConfigJson["AnySDK"]["AnySDK_AppOauthLoginServer"].ToString();
            }
            else
            {
                Debug.LogError("config eror:AnySDK->AnySDK_AppOauthLoginServer");
            }
        }
        else
        {
            Debug.LogError("config eror:AnySDK");
        }

        if (gameConfigJson.Keys.Contains("CDKURL"))
        {
            GlobalData.CDKUrl = gameConfigJson["CDKURL"].ToString();
        }
        else
        {
            Debug.LogError("config eror:CDKURL");
        }

        // Requests in this class keep their fixed 3-second timeout; this value is only stored in
        // GlobalData.
        if (gameConfigJson.Keys.Contains("WebRequestTimeOut"))
        {
            GlobalData.WebRequestTimeOut = GameTools.IntParse(gameConfigJson["WebRequestTimeOut"].ToString());
        }
        else
        {
            Debug.LogError("config eror:WebRequestTimeOut");
        }

        if (gameConfigJson.Keys.Contains("LoadSync"))
        {
            GlobalData.LoadSync = gameConfigJson["LoadSync"].Equals("true");
        }
        else
        {
            Debug.LogError("config eror:LoadSync");
        }
        // Runs after every key has been processed, whatever was missing. QualityManager calls back
        // into LoadQualityConfigCallback or LoadQualityConfigError, which continue the chain or
        // end it.
        QualityManager.Instance.LoadConfigFromWeb(LoadQualityConfigCallback, LoadQualityConfigError);
    }

    /// <summary>
    /// Quality failures report the generic code 100 and don't flip the server flag.
    /// </summary>
    private void LoadQualityConfigError()
    {
        mLoadAllWebConfigError(100);
    }
    /// <summary>
    /// The shop, other and preload loaders each run in their own coroutine. None of them flips
    /// mLoadMainConfig on failure.
    /// </summary>
    private void LoadShopWebConfig(string path, LoadWebConfigComplete cb)
    {
        StartCoroutine(WebShopStreamLoader(path, cb));
    }

    IEnumerator WebShopStreamLoader(string path, LoadWebConfigComplete cb)
    {
        // When GlobalData.mDebug is set, the timestamp argument is 1 instead of 300. mDebug is
        // filled in by LoadBaseConfigComplete, which always runs before this request in the chain.
        var www = UnityWebRequest.Get(path + "?p=" + (GlobalData.mDebug ? GameTools.GetTimestamp(1) : GameTools.GetTimestamp(300)));
        www.timeout = 3;
        yield return www.SendWebRequest();

        // Transport errors and 4xx/5xx replies report 100, and other non-200 codes are passed
        // through, as in WebStreamLoader.
        if (www.isNetworkError || www.isHttpError)
        {
            LogManager.Instance.LogError("WebShopStreamLoader error1:", path);
            mLoadAllWebConfigError(100);
        }
        else if (www.responseCode == 200)
        {
            cb(www.downloadHandler.text);
        }
        else
        {
            mLoadAllWebConfigError(www.responseCode);
            LogManager.Instance.LogError("WebShopStreamLoader error2:", path);
        }
        www.Dispose();
    }

    private void LoadOtherWebConfig(string path, LoadWebConfigComplete cb)
    {
        StartCoroutine(WebOtherStreamLoader(path, cb));
    }

    /// <summary>
    /// Used here for the notice file. Failures are only logged and neither stored callback is
    /// invoked, so a missing notice neither blocks nor fails the chain.
    /// </summary>
    IEnumerator WebOtherStreamLoader(string path, LoadWebConfigComplete cb)
    {
        var www = UnityWebRequest.Get(path + "?p=" + (GlobalData.mDebug ? GameTools.GetTimestamp(1) : GameTools.GetTimestamp(300)));
        www.timeout = 3;
        yield return www.SendWebRequest();

        if (www.isNetworkError || www.isHttpError)
        {
            LogManager.Instance.LogError("WebOtherStreamLoader error1:", path);
        }
        else if (www.responseCode == 200)
        {
            cb(www.downloadHandler.text);
        }
        else
        {
            LogManager.Instance.LogError("WebOtherStreamLoader error2:", path);
        }
        www.Dispose();
    }

    /// <summary>
    /// Runs once the quality config has loaded. Device quality detection runs only when no default
    /// quality has been saved, while the bangs and suit setup run every time.
    /// </summary>
    private void LoadQualityConfigCallback()
    {
        string defaultQuality = PlayerPrefsManager.Instance.GameOptions_DefaultQuality;
        if (string.IsNullOrEmpty(defaultQuality))
        {
            QualityManager.Instance.TestDeviceQuality();
        }

        QualityManager.Instance.InitDeviceBangs();
        QualityManager.Instance.InitDeviceSuit();

        string quality = PlayerPrefsManager.Instance.GameOptions_Quality;
        // The current quality falls back to the saved default, and to Mid when that is still
        // empty. With no saved quality and a default still empty after detection, the result is
        // Mid; with a default of High, the result is High.
        if (string.IsNullOrEmpty(quality))
        {
            string deQuality = PlayerPrefsManager.Instance.GameOptions_DefaultQuality;
            PlayerPrefsManager.Instance.GameOptions_Quality = string.IsNullOrEmpty(deQuality) ? "Mid" : deQuality;
        }

        // The shop load is the next link in the chain. Its path uses the server chosen by
        // mLoadMainConfig at this moment.
        LoadShopWebConfig(GetShopPath(), LoadShopComplete);
    }

    /// <summary>
    /// Stores a server-status result and finishes the chain. A null list or a non-empty Err string
    /// falls back to the bundled local list, which invokes the completion callback itself.
    /// </summary>
    private void LoadServerStatusComplete(ServerStatusManager.ServerList list)
    {
        if (list == null)
        {
            LoadLocalServerList();
            return;
        }

        if (!string.IsNullOrEmpty(list.Err))
        {
            LogManager.Instance.LogError("Load ServerStatus Failed Err:", list.Err);
            LoadLocalServerList();
            return;
        }

        GlobalData.ServerList = list;

        if (mLoadAllWebConfigComplete != null)
            mLoadAllWebConfigComplete();
    }

    /// <summary>
    /// Builds the activity list from ActivityAnnouncement.ActivityNumber. Empty input returns
    /// without touching GlobalData.
    /// </summary>
    private void LoadActivityComplete(string json)
    {
        if (string.IsNullOrEmpty(json))
            return;
        JsonData activityData = JsonMapper.ToObject(json);
        if (activityData.Keys.Contains("ActivityAnnouncement"))
        {
            if (activityData["ActivityAnnouncement"] != null)
            {
                List<ActivtyPanelItem> list = new List<ActivtyPanelItem>();
                JsonData JActivityNumber = activityData["ActivityAnnouncement"]["ActivityNumber"];
                for (int i = 0; i < JActivityNumber.Count; i++)
                {
                    ActivtyPanelItem item = new ActivtyPanelItem();
                    // Ids are 1-based array positions, and the image path is ActivityPath, a
                    // slash, then imagepath. With ActivityPath P and imagepath a.png, the first
                    // entry gets id 1 and path P/a.png.
                    item.Id = i + 1;
                    item.imapath = GameTools.StringBuilder(GlobalData.ActivityPath, "/", JActivityNumber[i]["imagepath"].ToString());
                    item.key = JActivityNumber[i]["key"].ToString();
                    list.Add(item);
                }
                // The whole list is replaced, not merged with the previous one.
                GlobalData.GetActivityList = list;
            }
        }
        else
        {
            Debug.LogError("Activity error:ActivityAnnouncement");
        }
    }

    /// <summary>
    /// Notice counterpart of LoadActivityComplete. It reads title and content from each
    /// Notice.NoticeNumber element and replaces GlobalData.NoticeList. A missing Notice key is
    /// logged under the Activity error prefix.
    /// </summary>
    private void LoadNoticeComplete(string json)
    {
        if (string.IsNullOrEmpty(json))
            return;
        JsonData noticeJson = JsonMapper.ToObject(json);
        if (noticeJson.Keys.Contains("Notice"))
        {
            if (noticeJson["Notice"] != null)
            {
                List<NoticePanelItem> list = new List<NoticePanelItem>();
                JsonData JNoticeNumber = noticeJson["Notice"]["NoticeNumber"];
                for (int i = 0; i < JNoticeNumber.Count; i++)
                {
                    NoticePanelItem item = new NoticePanelItem();
                    item.title = JNoticeNumber[i]["title"].ToString();
                    item.content = JNoticeNumber[i]["content"].ToString();
                    list.Add(item);
                }
                GlobalData.NoticeList = list;
            }
        }
        else
        {
            Debug.LogError("Activity error:Notice");
        }
    }

    /// <summary>
    /// Empty text returns without calling either callback, so the chain stops here with neither
    /// completion nor an error report.
    /// </summary>
    private void LoadShopComplete(string json)
    {
        if (string.IsNullOrEmpty(json))
            return;

        JsonData shopJson = null;
        try
        {
            shopJson = JsonMapper.ToObject(json);
        }
        catch (Exception e)
        {
            Debug.LogError("shop json error->" + e.ToString());
            mLoadAllWebConfigError(100);
            return;
        }
        if (shopJson.Keys.Contains("RmbItem"))
        {
            JsonData JRmbItem = shopJson["RmbItem"];
            // Items are appended to ShopDefine.mRmbList, which this method never clears, so each
            // successful load adds its entries after any already there. Prices are read with
            // GameTools.DoubleParse.
            for (int i = 0; i < JRmbItem.Count; i++)
            {
                RmbItem item = new RmbItem();
                item.Name = JRmbItem[i]["Name"].ToString();
                item.Price = GameTools.DoubleParse(JRmbItem[i]["Price"].ToString());
                ShopDefine.mRmbList.Add(item);
            }
        }
        else
        {
            Debug.LogError("shop error:RmbItem");
        }

        // The notice and preload requests start together and run independently. Only the preload
        // path reaches the completion callback, so completion doesn't wait for the notice.
        LoadOtherWebConfig(GlobalData.NoticePath, LoadNoticeComplete);
        LoadPreloadConfig(GetPreloadPath(), LoadPreloadComplete);
    }

    /// <summary>
    /// Turns preload_res.xml into GlobalData preload entries, then reports completion.
    /// </summary>
    private void LoadPreloadComplete(string txt)
    {
        XmlDocument doc = new XmlDocument();
        // LoadXml throws on malformed text, which is reported through the error callback. A
        // preload request that fails at the network level is also reported as an error.
        try
        {
            doc.LoadXml(txt);
        }
        catch (Exception e)
        {
            Debug.LogError("preload xml error->" + e.ToString());
            mLoadAllWebConfigError(100);
            return;
        }
        // Only preload_res elements directly under a preload_ress root are read. No matches yields
        // no entries, but the chain still completes.
        XmlNodeList nodeList = doc.SelectNodes("preload_ress/preload_res");
        foreach (XmlNode node in nodeList)
        {
            GlobalData.PreLoadResData data = new GlobalData.PreLoadResData();
            data.resPath = string.Empty;
            // Res is optional; without it the entry keeps an empty path.
            if (node.Attributes.GetNamedItem("Res") != null)
            {
                data.resPath = node.Attributes.GetNamedItem("Res").Value;
            }
            data.sceneId = new List<int>();
            // SceneId has three cases. If it is absent, the entry gets an empty scene list. If it
            // is present but empty, the whole element is skipped and never added. A value such as
            // 1,2 gives [1, 2].
            if (node.Attributes.GetNamedItem("SceneId") != null)
            {
                string strId = node.Attributes.GetNamedItem("SceneId").Value;
                if (string.IsNullOrEmpty(strId))
                    continue;
                string[] scenes = strId.Split(',');
                foreach (string scene in scenes)
                {
                    data.sceneId.Add(GameTools.IntParse(scene));
                }
            }
            GlobalData.AddPreLoadRes(data);
        }

        // Reached after every element has been handled, so listeners see the full preload list.
        if (mLoadAllWebConfigComplete != null)
            mLoadAllWebConfigComplete();
    }

    /// <summary>
    /// Uses the same request pattern as the shop loader. Failures report through the error callback
    /// but leave the server flag unchanged.
    /// </summary>
    private void LoadPreloadConfig(string path, LoadWebConfigComplete cb)
    {
        StartCoroutine(WebPreloadStreamLoader(path, cb));
    }

    IEnumerator WebPreloadStreamLoader(string path, LoadWebConfigComplete cb)
    {
        var www = UnityWebRequest.Get(path + "?p=" + (GlobalData.mDebug ? GameTools.GetTimestamp(1) : GameTools.GetTimestamp(300)));
        www.timeout = 3;
        yield return www.SendWebRequest();

        if (www.isNetworkError || www.isHttpError)
        {
            LogManager.Instance.LogError("WebPreloadStreamLoader error1:", path);
            mLoadAllWebConfigError(100);
        }
        else if (www.responseCode == 200)
        {
            cb(www.downloadHandler.text);
        }
        else
        {
            LogManager.Instance.LogError("WebPreloadStreamLoader error2:", path);
            mLoadAllWebConfigError(www.responseCode);
        }
        www.Dispose();
    }

    /// <summary>
    /// Fallback used when the server status is unusable: loads the bundled Local/ServerList asset
    /// with a .json extension through IResManager.
    /// </summary>
    private void LoadLocalServerList()
    {
        IResManager.Instance.LoadAsset("Local/ServerList", LoadLocalServerListComplete, null, ".json", true);
    }

    /// <summary>
    /// A missing or empty asset returns without calling the completion callback. A parse failure is
    /// logged, the completion callback still fires, and GlobalData.ServerList keeps its earlier
    /// value.
    /// </summary>
    private void LoadLocalServerListComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
            return;

        TextAsset ta = o as TextAsset;
        if (ta == null || string.IsNullOrEmpty(ta.text))
            return;

        try
        {
            GlobalData.ServerList = JsonMapper.ToObject<ServerStatusManager.ServerList>(ta.text);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
        if (mLoadAllWebConfigComplete != null)
            mLoadAllWebConfigComplete();
    }
}
