/*
 * Routes platform services (analytics events, device queries, resource-server lookup, web view,
 * video, notifications, sharing) through one scene singleton that checks GlobalData.isAndroid and
 * GlobalData.isiPhone in each method. Android branches forward to AndroidInterface, whose static
 * methods call Java static methods of the same purpose through one AndroidJavaClass. iOS branches
 * are mostly empty or return fixed values, and other platforms get defaults. Native results come
 * back as string payloads to the On...Callback methods, which parse them or pass them on to
 * delegate fields that callers register, for example through Login and Logout. Screen-adaptation
 * flags are also stored here through Set... methods and read back through matching Is... methods.
 */
using LitJson;
using System;
using System.Security.Cryptography;
using UnityEngine;
using Vectrosity;


public class PluginsManager : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Awake, so Instance is null until this component's Awake has run; if a
    /// second PluginsManager wakes, it replaces the first as Instance.
    /// </summary>
    private static PluginsManager _Instance = null;
    public static PluginsManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    private void Awake()
    {
        _Instance = this;
    }

    /// <summary>
    /// Only Android does anything here; the name is passed unchanged to the native init method, and
    /// the iOS branch is empty.
    /// </summary>
    public void Init(string name)
    {
        if (GlobalData.isAndroid)
        {
            AndroidInterface.Init(name);
        }
        else if (GlobalData.isiPhone)
        {
        }
    }

    /// <summary>
    /// 统计用户注册成功事件(regist)
    /// </summary>
    public void CollectRegistEvent()
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.CollectRegistEvent();
        }
    }

    /// <summary>
    /// 异步获取手机网络类型 如GPRS,GPS,AGPS,WIFI,LTE,HSDPA,HSUPA
    /// </summary>
    /// <returns></returns>
    public string CollectMobileNetworkType()
    {
        // On Android this returns whatever the native side reports; iPhone and every other
        // platform get an empty string, so callers must accept an empty result.
        if (GlobalData.isiPhone)
        {
            return string.Empty;
        }
        else if (GlobalData.isAndroid)
        {
            return AndroidInterface.CollectMobileNetworkType();
        }

        return string.Empty;
    }

    /// <summary>
    /// 异步获取手机运营商 如中国移动,联通,电信
    /// </summary>
    /// <returns></returns>
    public string CollectMobileOperator()
    {
        if (GlobalData.isiPhone)
        {
            return string.Empty;
        }
        else if (GlobalData.isAndroid)
        {
            return AndroidInterface.CollectMobileOperator();
        }

        return string.Empty;
    }

    /// <summary>
    /// 统计应用登录事件(login)
    /// </summary>
    ///<parame name="user">玩家id。 </parame>
    ///<parame name="sex">玩家性别。 </parame>
    ///<parame name="old">玩家年龄。</parame>
    ///<parame name="profession">玩家的职业。</parame>
    ///<parame name="level">玩家等级。</parame>
    ///<parame name="login">登录时间。1487988845123 这种格式</parame>
    public void CollectLoginEvent(string user, string sex, string old, string profession, string level, string login)
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.CollectLoginEvent(user, sex, old, profession, level, login);
        }
    }

    /// <summary>
    /// 统计应用登出事件(logout)
    /// </summary>
    ///<parame name="user">玩家id。 </parame>
    ///<parame name="sex">玩家性别。 </parame>
    ///<parame name="old">玩家年龄。</parame>
    ///<parame name="profession">玩家的职业。</parame>
    ///<parame name="level">玩家等级。</parame>
    ///<parame name="logout">登出时间。1487988845123 这种格式</parame>
    public void CollectLogoutEvent(string user, string sex, string old, string profession, string level, string logout)
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.CollectLogoutEvent(user, sex, old, profession, level, logout);
        }
    }

    /// <summary>
    /// 统计自定义事件
    /// </summary>
    ///<parame name="type">数据分析后台自定义事件类型 和value具体对应关系可以看文档 。 </parame>
    ///<parame name="value">数据分析后台自定义事件类型 和value具体对应关系可以看文档。</parame>
    /// <example>
    ///     通过 DataPostHandler.GetCustomEventType() 接口获取对应的type
    /// </example>
    public void CollectCustomEvent(int type, string value)
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.CollectCustomEvent(type, value);
        }
    }

    public void ShareImageToWx(int type, string file)
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.ShareImageToWx(type, file);
        }
    }

    /// <summary>
    /// 获取手机类型
    /// </summary>
    public string GetDeviceType()
    {
        // Returns "0" on every platform, whichever branch is taken.
        if (GlobalData.isiPhone)
        {
            return "0";
        }
        else if (GlobalData.isAndroid)
        {
            return "0";
        }

        return "0";
    }

    /// <summary>
    /// 获取编译版本号
    /// </summary>
    public string GetBuildVersion()
    {
        // Like GetDeviceType, every branch returns "0".
        if (GlobalData.isiPhone)
        {
            return "0";
        }
        else if (GlobalData.isAndroid)
        {
            return "0";
        }

        return "0";
    }

    /// <summary>
    /// 获取设备当前系统语言
    /// </summary>
    /// <returns></returns>
    public string GetDeviceLanguage()
    {
        // Stays empty on iPhone because that branch sets nothing, so the check below turns it into
        // "en" unless GlobalData.Languages happens to contain an empty entry.
        string language = string.Empty;
        // 语言
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            language = AndroidInterface.GetDeviceLanguage();
        }
        else
        {
            language = "en";
        }

        // Example: Android reports "fr"; if Languages contains "fr" the result is "fr", otherwise
        // "en". When Languages is null the result is "en" even for a supported language.
        if (GlobalData.Languages != null)
        {
            return GlobalData.Languages.Contains(language) ? language : "en";
        }

        return "en";
    }

    public void ShowWebView(string url)
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.ShowWebView(url);
        }
    }

    /// <summary>
    /// Android only; no height is returned from this call.
    /// </summary>
    public void GetHeightOfKeyboard()
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.GetHeightOfKeyboard();
        }
    }

    public void RemoveKeyboardListener()
    {
        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            AndroidInterface.RemoveKeyboardListener();
        }
    }
        
    /// <summary>
    /// Returns mHost as given on every platform.
    /// </summary>
    public string GetIPv6(string mHost, string mPort)
    {
        if(GlobalData.isiPhone)
        {
            return mHost;
        }

        return mHost;
    }

    /// <summary>
    /// Android reads the value from native code; iPhone and all other platforms get the fixed value
    /// 1024.
    /// </summary>
    public float GetAvailableMemorySize()
    {
        if (GlobalData.isiPhone)
        {
            return 1024;
        }
        else if (GlobalData.isAndroid)
        {
            return AndroidInterface.GetAvailableMemorySize();
        }

        return 1024;
    }

    /// <summary>
    /// Public delegate slots; the On...Callback methods below invoke them only when they are
    /// non-null, so an unset slot makes the matching callback do nothing.
    /// </summary>
    public OnLoginCallback mOnLoginCallback;
    public OnLogoutCallback mOnLogoutCallback;
    public OnPayCallback mOnPayCallback;
    public OnPayFinishCallback mOnPayFinishCallback;
    public OnCGVideoPlayCompleteCallback mOnCGVideoPlayCompleteCallback;
    public OnKeyboardHeightCallback mOnKeyboardHeightCallback;
    public OnShareToWeChatCallback mOnShareToWeChatCallback;

    
    /// <summary>
    /// Android only; nothing happens on any other platform.
    /// </summary>
    public void PlayCGVideo(string videoPath)
    {
        if (GlobalData.isAndroid)
        {
            AndroidInterface.PlayCGVideo(videoPath);
        }
    }

    /// <summary>
    /// Set only through SetBangs, and false until it is called.
    /// </summary>
    private bool mIsBangs = false;
    public bool IsBangs()
    {
        return mIsBangs;
    }

    public void SetBangs(int bangs)
    {
        // Only the exact value 1 counts as true; 0, 2 or -1 all give false.
        mIsBangs = bangs == 1;
    }

    private bool mSuitIpad = false;

    public void SetSuitIpad(bool suit)
    {
        mSuitIpad = suit;
    }

    public bool IsSuitIpad()
    {
        return mSuitIpad;
    }

    private bool mSuitIphoneX = false;

    public void SetSuitIphoneX(bool suit)
    {
        mSuitIphoneX = suit;
    }

    public bool IsSuitIphoneX()
    {
        return mSuitIphoneX;
    }
    private bool mSuitAndroidS = false;

    public void SetSuitAndroidS(bool suit)
    {
        mSuitAndroidS = suit;
    }

    public bool IsSuitAndroidS()
    {
        return mSuitAndroidS;
    }

    /// <summary>
    /// The resource server this machine uses, from the setting GAME_RES_SERVER (e.g.
    /// http://127.0.0.1:8780/); where it is set, it stands before the addresses below.
    /// </summary>
    static string ResourceServerSetting
    {
        // Read from the process environment on every access, not cached, so a change to the
        // variable shows up on the next call.
        get { return System.Environment.GetEnvironmentVariable("GAME_RES_SERVER"); }
    }

    /// <summary>
    /// 获取资源主服务器ip
    /// </summary>
    /// <returns></returns>
    public string GetResourceServerMain()
    {
        // A non-empty setting wins on every platform, including Android, where it replaces the
        // native lookup.
        if (!string.IsNullOrEmpty(ResourceServerSetting))
            return ResourceServerSetting;
        if (GlobalData.isAndroid)
        {
            return AndroidInterface.GetResourceServerIp();
        }
        else if (GlobalData.isiPhone)
        {
            return "http://192.168.1.180/";
        }

        return "http://192.168.1.180/";
    }

    /// <summary>
    /// 获取资源备用服务器ip
    /// </summary>
    /// <returns></returns>
    public string GetResourceServerBackUp()
    {
        // Same order as GetResourceServerMain: the environment setting first, then the native
        // backup address on Android, then a fixed address.
        if (!string.IsNullOrEmpty(ResourceServerSetting))
            return ResourceServerSetting;
        if (GlobalData.isAndroid)
        {
            return AndroidInterface.GetResourceBakServerIp();
        }
        else if (GlobalData.isiPhone)
        {
            return "http://192.168.1.180/";
        }

        return "http://192.168.1.180/";
    }


    /// <summary>
    /// 获取渠道名称
    /// </summary>
    public string GetChannelName()
    {
        // Android is checked first, then iPhone, then standalone; anything else, such as the
        // editor, gets "UnityEditor".
        if (GlobalData.isAndroid)
        {
            return AndroidInterface.GetChannelName();
        }
        else if (GlobalData.isiPhone)
        {
            return "iOS";
        }
        else if (GlobalData.isStandalone)
        {
            return "Windows";
        }

        return "UnityEditor";
    }

    #region network

    public bool IsWifiConnect
    {
        get
        {
            // On mobile only a local-area connection counts as Wi-Fi; on desktop and in the editor
            // this always reports true.
            if (GlobalData.isAndroid || GlobalData.isiPhone)
            {
                return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
            }
            else
            {
                return true;
            }
        }
    }

    public bool Is4GConnect
    {
        get
        {
            // Only mobile platforms can report a carrier connection; every other platform gets
            // false.
            if (GlobalData.isAndroid || GlobalData.isiPhone)
            {
                return Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
            }

            return false;
        }
    }

    public bool IsUnConnect
    {
        get
        {
            // Unlike the two properties above, this applies the same check on every platform.
            return Application.internetReachability == NetworkReachability.NotReachable;
        }
    }

    #endregion

    #region wechat

    public void WeChatInit(string appId)
    {
    }

    public bool CheckWeChatInstall()
    {
        return false;
    }

    public void WeChatLogin()
    {
    }

    public void WeChatShare()
    {
    }

    #endregion

    #region sdk api

    /// <summary>
    /// Only stores cb, replacing any earlier callback; it is invoked later by OnLoginCallback with
    /// the native payload.
    /// </summary>
    public void Login(OnLoginCallback cb)
    {
        mOnLoginCallback = cb;
    }

    public void SetUserInfo(string userId, string serverId, string roleId)
    {
    }

    /// <summary>
    /// Only stores cb, replacing any earlier one, for OnLogoutCallback to invoke.
    /// </summary>
    public void Logout(OnLogoutCallback cb)
    {
        mOnLogoutCallback = cb;
    }

    public void SupplementOrder()
    {
    }

    public static void Pay()
    {
    }

    public void OnPayFinish(string _transaction_id)
    {
    }
    #endregion

    #region callback

    /// <summary>
    /// Expects a JSON object with a "result" field; the parsed integer is broadcast as
    /// "SharePhotoEvent" through ClientEventManager instead of going through a delegate slot.
    /// </summary>
    public void OnShareToWeChatCallback(string json)
    {
        JsonData jd = JsonMapper.ToObject(json);
        int result = GameTools.IntParse(jd["result"].ToString());
        ClientEventManager.Instance.DispatchEvent("SharePhotoEvent", result);
    }

    /// <summary>
    /// Parsing happens only when a handler is registered. The payload must carry "keyboard" and
    /// "rootview" fields; for example {"keyboard":600,"rootview":1920} calls the handler with (600,
    /// 1920). A null parse result is logged and dropped.
    /// </summary>
    public void OnKeyboardHeightCallback(string json)
    {
        if (this.mOnKeyboardHeightCallback != null)
        {
            JsonData jd = JsonMapper.ToObject(json);
            if (jd == null)
            {
                LogManager.Instance.LogError("mOnKeyboardHeightCallback json is null");
                return;
            }
            int keyboardHeight = GameTools.IntParse(jd["keyboard"].ToString());
            int rootviewHeight = GameTools.IntParse(jd["rootview"].ToString());
            this.mOnKeyboardHeightCallback(keyboardHeight, rootviewHeight);
        }
    }

    /// <summary>
    /// Passes the raw payload on unparsed to mOnCGVideoPlayCompleteCallback.
    /// </summary>
    public void OnPlayCGVideoCallback(string json)
    {
        if (mOnCGVideoPlayCompleteCallback != null)
        {
            this.mOnCGVideoPlayCompleteCallback(json);
        }
    }

    /// <summary>
    /// The JSON string goes unparsed to the handler stored by Login.
    /// </summary>
    public void OnLoginCallback(string json)
    {
        if (this.mOnLoginCallback != null)
        {
            this.mOnLoginCallback(json);
        }
    }

    public void OnLogoutCallback()
    {
        if (this.mOnLogoutCallback != null)
        {
            this.mOnLogoutCallback();
        }
    }

    /// <summary>
    /// Like OnPayFinishCallback, this forwards the raw payload only if the public delegate has been
    /// assigned.
    /// </summary>
    public void OnPayCallback(string json)
    {
        if (this.mOnPayCallback != null)
        {
            this.mOnPayCallback(json);
        }
    }

    public void OnPayFinishCallback(string json)
    {
        if (this.mOnPayFinishCallback != null)
        {
            this.mOnPayFinishCallback(json);
        }
    }

    public void OnWeChatShareCallback()
    {

    }
    #endregion

    #region Notification
    /// <summary>
    /// Android only call. weekday, hour and minute are passed to the native scheduler as
    /// given.
    /// </summary>
    public void localNotification(string id, int weekday, int hour, int minute, string title, string content)
    {
        // Platform guard: nothing is scheduled on iOS or desktop.
        if (GlobalData.isAndroid)
        {
            AndroidInterface.localNotification(id, weekday, hour, minute, title, content);
        }
    }
    #endregion
    /// <summary>
    /// Android only; both strings go to the native method unchanged.
    /// </summary>
    public void SetImageWithUserInfo(string account, string password)
    {
        if (GlobalData.isAndroid)
        {
            AndroidInterface.SetImageWithUserInfo(account, password);
        }
    }
}

/// <summary>
/// Thin static wrappers: each method calls one static Java method on aj, passing its arguments in
/// the same order and returning the Java result converted to the C# type given to CallStatic.
/// </summary>
public class AndroidInterface
{

    /// <summary>
    /// Created when AndroidInterface is first touched; PluginsManager reaches this class only
    /// inside isAndroid branches, so on other platforms no Java class is bound through those calls.
    /// </summary>
    public static AndroidJavaClass aj = new AndroidJavaClass("com.velsania.naruto.GameMainActivity");


    public static string CollectMobileNetworkType()
    {
        return aj.CallStatic<string>("collectMobileNetworkType");
    }

    public static string CollectMobileOperator()
    {
        return aj.CallStatic<string>("collectMobileOperator");
    }

    public static void CollectRegistEvent()
    {
        aj.CallStatic("collectRegistEvent");
    }

    public static void CollectLoginEvent(string user, string sex, string old, string profession, string level, string login)
    {
        aj.CallStatic("collectLoginEvent", user, sex, old, profession, level, login);
    }

    public static void CollectLogoutEvent(string user, string sex, string old, string profession, string level, string logout)
    {
        aj.CallStatic("collectLogoutEvent", user, sex, old, profession, level, logout);
    }

    /// <summary>
    /// type travels as a Java int and value as a Java string, so the Java method's parameters must
    /// match in order and type.
    /// </summary>
    public static void CollectCustomEvent(int type, string value)
    {
        aj.CallStatic("collectCustomEvent", type, value);
    }

    public static void ShareImageToWx(int type, string file)
    {
        aj.CallStatic("shareImageToWX", type, file);
    }

    public static string GetDeviceLanguage()
    {
        return aj.CallStatic<string>("getDeviceLanguage");
    }

    public static void GetHeightOfKeyboard()
    {
        aj.CallStatic("getHeightOfKeyboard");
    }

    public static void RemoveKeyboardListener()
    {
        aj.CallStatic("removeKeyboardListener");
    }

    /// <summary>
    /// CallStatic&lt;float&gt; requires the Java method to return a float.
    /// </summary>
    public static float GetAvailableMemorySize()
    {
        return aj.CallStatic<float>("getAvailableMemorySize");
    }

    public static void Init(string name)
    {        
        aj.CallStatic("init", name);
    }

    public static string GetResourceServerIp()
    {
        return aj.CallStatic<string>("getResourceServerIp");
    }

    public static string GetResourceBakServerIp()
    {
        return aj.CallStatic<string>("getResourceBakServerIp");
    }

    public static string GetChannelName()
    {
        return aj.CallStatic<string>("getChannelName");
    }

    public static string GetChannelId()
    {
        return aj.CallStatic<string>("getChannelId");
    }


    public static void PlayCGVideo(string videoPath)
    {
        aj.CallStatic("playCGVideo", videoPath);
    }

    public static void ShowWebView(string url)
    {
        aj.CallStatic("showWebView", url);
    }

    #region Notification

    public static void localNotification(string id, int weekday, int hour, int minute, string title, string content)
    {
        aj.CallStatic("localNotification", id, weekday, hour, minute, title, content);
    }
    public static void SetImageWithUserInfo(string account, string password)
    {
        aj.CallStatic("setImageWithUserInfo", account, password);
    }
    #endregion
}
