using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Process-wide settings and session values. The platform and device values come from the
/// engine; most of the rest is filled by WebStreamManager from the remote Config.json, and the
/// session values (account, login strings, servers) by the login and network code.
/// </summary>
public static class GlobalData
{
    #region platform and device
    public static bool isAndroid { get { return Application.platform == RuntimePlatform.Android; } }
    public static bool isiPhone { get { return Application.platform == RuntimePlatform.IPhonePlayer; } }
    public static bool isMobile { get { return isAndroid || isiPhone; } }
    public static bool isEditor { get { return Application.isEditor; } }
    public static bool isStandalone
    {
        get
        {
            RuntimePlatform p = Application.platform;
            return p == RuntimePlatform.WindowsPlayer || p == RuntimePlatform.OSXPlayer || p == RuntimePlatform.LinuxPlayer;
        }
    }

    /// <summary>
    /// The notched iPhones report a long side over short side ratio above 2.
    /// </summary>
    public static bool isiPhoneX { get { return isiPhone && WHRate > 2f; } }

    public static string DeviceModel { get { return SystemInfo.deviceModel ?? string.Empty; } }
    public static string DeviceUID { get { return SystemInfo.deviceUniqueIdentifier; } }

    /// <summary>
    /// The screen size the process started with, before QualityManager lowers the resolution.
    /// </summary>
    public static int DeviceDefaultScreenWidth = Screen.width;
    public static int DeviceDefaultScreenHeight = Screen.height;

    /// <summary>
    /// Long side over short side of the screen, set by Updater.Awake.
    /// </summary>
    public static float WHRate = 1f;

    public static string AppVersion { get { return Application.version; } }

    /// <summary>
    /// Compared with the forced-update target as a System.Version, so it keeps the
    /// major.minor[.build] form.
    /// </summary>
    public static string AppBuildVersion { get { return Application.version; } }
    #endregion

    #region remote configuration (Config.json)
    public static string mGameID = "0";
    public static string mLanguageVersion = "en";
    public static List<string> Languages;
    public static bool mDebug = false;
    public static bool mTrace = false;
    public static bool mGlobalXML = true;
    public static bool mHotfixEnable = false;
    public static string mOnlineResServer = string.Empty;
    public static bool isStatus = false;
    public static int StateServerGroup = 0;
    public static int HeartBeat = 5;
    public static int TimeoutBeat = 10;
    public static float PauseTime = 0f;
    public static bool CreateGuide = false;
    public static bool HdgRemoteDebug = false;
    public static float ReConnectInterval = 3f;
    public static int ReConnectCount = 3;
    public static string QrCode = string.Empty;
    public static string ShareImagePath = string.Empty;
    public static string RegisterServerPath = string.Empty;
    public static string ActivateServerPath = string.Empty;
    public static string LoginServerPath = string.Empty;
    public static string ServerStatusPath = string.Empty;
    public static string ServerStatusKey = string.Empty;
    public static string mResourceServer = string.Empty;
    public static string mErrorUploadPath = string.Empty;
    public static string mQualityConfigPath = string.Empty;
    public static string RetrieveServerPath = string.Empty;
    public static string LoginVisitorsPath = string.Empty;
    public static string FaceBookVertifyPath = string.Empty;
    public static string UserCenterLanguage = string.Empty;
    public static string GVoiceAppId = string.Empty;
    public static string GVoiceAppKey = string.Empty;
    public static string GVoiceServer = string.Empty;
    public static int TP2GameId = 0;
    public static string TP2AppKey = string.Empty;
    public static int TP2AccountType = 0;
    public static bool mForceUpdate = false;
    public static string mTargetVersion = string.Empty;
    public static string mForceUpdateUrl = string.Empty;
    public static string AndroidBuglyAppId = string.Empty;
    public static string iPhoneBuglyAppId = string.Empty;
    public static string ActivityPath = string.Empty;
    public static string NoticePath = string.Empty;
    public static string AppTrackPath = string.Empty;
    public static string AppsFlyerDevKey = string.Empty;
    public static string AppID = string.Empty;
    public static string AnySDK_AppKey = string.Empty;
    public static string AnySDK_AppSecret = string.Empty;
    public static string AnySDK_AppPrivateKey = string.Empty;
    public static string AnySDK_AppOauthLoginServer = string.Empty;
    public static string CDKUrl = string.Empty;
    public static int WebRequestTimeOut = 3;
    public static bool LoadSync = false;
    #endregion

    #region lists fetched with the configuration
    public static ServerStatusManager.ServerList ServerList;
    public static List<ActivtyPanelItem> GetActivityList = new List<ActivtyPanelItem>();
    public static List<NoticePanelItem> NoticeList = new List<NoticePanelItem>();
    #endregion

    #region session
    public static string UserAccount = string.Empty;
    public static string UserChargeAccount = string.Empty;
    public static string LoginStr = string.Empty;
    public static string FightLoginStr = string.Empty;
    public static string FightServerId = string.Empty;
    public static string ServerId = string.Empty;
    public static string ServerName = string.Empty;
    public static string RoleName = string.Empty;
    public static Facebook.Unity.AccessToken FacebookToken;
    public static string mDistrictId = "0";
    public static bool FirstLogin = true;
    public static bool MaskNinjaSports = false;
    public static bool MaskTowerScene = false;
    #endregion

    #region init strings
    // The strings the launch screens show before any table is loaded (Resources/Local/<lang>/InitString).
    static Dictionary<string, string> mInitStrings = new Dictionary<string, string>();

    /// <summary>
    /// A repeated id keeps the last value.
    /// </summary>
    public static void AddInitString(string id, string value)
    {
        if (id == null)
            return;
        mInitStrings[id] = value;
    }

    /// <summary>
    /// An unknown id returns the id itself, so a missing string shows its key.
    /// </summary>
    public static string GetInitString(string id)
    {
        string value;
        if (id != null && mInitStrings.TryGetValue(id, out value))
            return value;
        return id;
    }
    #endregion

    #region preload resources (preload_res.xml)
    public class PreLoadResData
    {
        public string resPath;
        /// <summary>
        /// The scenes that preload resPath; an empty list means every scene.
        /// </summary>
        public List<int> sceneId;
    }

    static List<PreLoadResData> mPreLoadResList = new List<PreLoadResData>();

    public static void AddPreLoadRes(PreLoadResData data)
    {
        if (data == null || string.IsNullOrEmpty(data.resPath))
            return;
        mPreLoadResList.Add(data);
    }

    /// <summary>
    /// The resource paths to preload and instantiate in the given scene.
    /// </summary>
    public static List<string> GetInstResList(int sceneId)
    {
        List<string> list = new List<string>();
        for (int i = 0; i < mPreLoadResList.Count; i++)
        {
            PreLoadResData data = mPreLoadResList[i];
            if (data.sceneId == null || data.sceneId.Count == 0 || data.sceneId.Contains(sceneId))
                list.Add(data.resPath);
        }
        return list;
    }
    #endregion
}
