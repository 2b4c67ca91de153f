/*
 * Bootstraps the app at startup: it records the screen aspect ratio, attaches a set of manager
 * components to this GameObject, and loads a localized XML string table from Resources. It then
 * loads the web config and either opens a forced-update URL, runs a resource update check or goes
 * straight to preparing local resources. Control moves through coroutines and callbacks passed to
 * the managers, and the chain ends by adding Main. Network or prepare errors show a dialog whose
 * retry re-enters the chain and whose other choice quits. mLaunchUpdater is shared state, created
 * in InitUpdater and used by every later update step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Updater : MonoBehaviour
{

    void Awake()
    {
        // Taking max over min makes the ratio independent of orientation, e.g. 1080x1920 or
        // 1920x1080 both give about 1.778.
        float maxValue = Mathf.Max(Screen.width, Screen.height);
        float minValue = Mathf.Min(Screen.width, Screen.height);
        GlobalData.WHRate = maxValue / minValue;

        CheckAPPUpdate();
    }

    void CheckAPPUpdate()
    {
        gameObject.AddComponent<LogManager>();
        gameObject.AddComponent<MoviePlayerManager>();
        gameObject.AddComponent<AtlasManager>();
        gameObject.AddComponent<PluginsManager>();
        PluginsManager.Instance.Init(gameObject.name);
        gameObject.AddComponent<PaymentManager>();
        gameObject.AddComponent<WebStreamManager>();
        gameObject.AddComponent<PlayerPrefsManager>();
        gameObject.AddComponent<QualityManager>();
        gameObject.AddComponent<ServerStatusManager>();
        gameObject.AddComponent<ConnectResServerManager>();
        gameObject.AddComponent<ClientEventManager>();
        gameObject.AddComponent<AppTrackManager>();
        AppTrackManager.Instance.AppTraceStart();
        AppTrackManager.Instance.RegisterAllEvent();

        //本地配置信息
        gameObject.AddComponent<IResManager>();

        //设置语言包,开始读取配置文件  刚开始进入游戏没有资源加载的提示
        StartCoroutine(SetLocalJson());
    }

    IEnumerator SetLocalJson()
    {
        // The string load starts only after the current frame ends.
        yield return new WaitForEndOfFrame();

        // iPhone keeps the "en" default, and only Android asks the device for its language, e.g.
        // "de" gives "Local/de/InitString".
        string curentLanguage = "en";

        if (GlobalData.isiPhone)
        {
        }
        else if (GlobalData.isAndroid)
        {
            curentLanguage = AndroidInterface.GetDeviceLanguage();
        }
        string pathName = "Local/" + curentLanguage + "/" + "InitString";
        TextAsset jsonFile = Resources.Load(pathName) as TextAsset;
        if (jsonFile == null)
        {
            Debug.LogError("load InitString error:" + pathName);
        }
        // Lookup falls back from the device language to "Local/en", then to "Local/EN".
        if (jsonFile == null)
        {
            jsonFile = Resources.Load("Local/en/" + "InitString" ) as TextAsset;
        }
        if (jsonFile == null)
        {
            jsonFile = Resources.Load("Local/EN/" + "InitString") as TextAsset;
        }

        XmlDocument doc = new XmlDocument();
        // The asset is parsed as XML even though the variable name says JSON.
        doc.LoadXml(jsonFile.text);

        XmlNode xn = doc.SelectSingleNode("InitStrings");
        //迭代InitStrings下的所有子节点
        foreach (XmlNode xn1 in xn.ChildNodes)
        {
            //转换类型
            XmlElement xe = xn1 as XmlElement;
            // Each child of the root InitStrings element adds one ID/Value pair, and a missing
            // attribute yields an empty string.
            string name = xe.GetAttribute("ID");
            string value = xe.GetAttribute("Value");
            GlobalData.AddInitString(name, value);
        }


        //初始化提示连接的界面的提示
        ConnectResServerManager.Instance.InitString();
        // This runs only after the loop has filled the string table.
        ConnectResServerManager.Instance.ShowConnecting();
        //加载文件

        StartCoroutine(DelayLoadAllWebConfig());
    }

    void LoadAllWebConfigError(long errorCode)
    {
        LogManager.Instance.LogError("LoadAllWebConfigError", errorCode);
        // Retry goes through ConnectResServer, which shows the connecting view and restarts the
        // config load, while the other choice quits.
        ConnectResServerManager.Instance.ShowNetError(ConnectResServer, DontConnectResServer);
    }

    //连接资源服务器
    void ConnectResServer()
    {
        ConnectResServerManager.Instance.ShowConnecting();

        StartCoroutine(DelayLoadAllWebConfig());
    }

    IEnumerator DelayLoadAllWebConfig()
    {
        // A zero-second wait defers the request to a later frame.
        yield return new WaitForSeconds(0f);

        WebStreamManager.Instance.LoadAllWebConfig(LoadAllWebConfigComplete, LoadAllWebConfigError);
    }

    //不连接资源服务器
    void DontConnectResServer()
    {
        Application.Quit();
    }

    void LoadAllWebConfigComplete()
    {
        CheckAPPResUpdate();
    }

    void CheckAPPResUpdate()
    {
        {
            // Debug mode skips the version check and the ResourcesUpdater and prepares local
            // resources directly.
            if (GlobalData.mDebug)
            {
                CheckResUpdate(false);
            }
            else
            {
                CheckForceUpdate();
            }
        }
    }

    void CheckForceUpdate()
    {
        if (GlobalData.mForceUpdate)
        {
            System.Version curentVersion = new System.Version(GlobalData.AppBuildVersion);
            System.Version targetVersion = new System.Version(GlobalData.mTargetVersion);
            // System.Version compares fields numerically, so 1.2.10 is newer than 1.2.9. When the
            // target is newer, only the URL opens and the chain stops.
            if (targetVersion > curentVersion)
            {
                Application.OpenURL(GlobalData.mForceUpdateUrl);
            }
            else
            {
                InitUpdater();
            }
        }
        else
        {
            InitUpdater();
        }
    }

    ResourcesUpdater mLaunchUpdater;

    void InitUpdater()
    {
        mLaunchUpdater = gameObject.AddComponent<ResourcesUpdater>();
        // The handler is attached before PrepareResource so that its finish event reaches
        // RVLFinished, which then calls SetResServerUrl.
        mLaunchUpdater.MoveResFinishedEvent += RVLFinished;

        mLaunchUpdater.PrepareResource();
    }

    void SetResServerUrl(string url)
    {
        mLaunchUpdater.SetResServerUrl(url);

        mLaunchUpdater.OnConnectResServerErrorEvent = ConnectResServerError;
        mLaunchUpdater.CheckUpdateEvent = CheckResUpdate;
        mLaunchUpdater.OnUpdatingEvent = ResUpdating;

        // All three callbacks are assigned before CheckUpdater so that its result, error and
        // progress are routed here.
        mLaunchUpdater.CheckUpdater();
    }

    void RVLFinished(ResourcesUpdater updater, float progress)
    {
        SetResServerUrl(GlobalData.mResourceServer);
    }

    void ConnectResServerError(long code)
    {
        ConnectResServerManager.Instance.ShowNetError(ReConnectServerResversion, DontConnectResServer);
    }

    void ConnectOnlineResServerError(long code)
    {
        ConnectResServerManager.Instance.ShowNetError(ReConnectServerOnlineResversion, DontConnectResServer);
    }

    void ReConnectServerResversion()
    {
        ConnectResServerManager.Instance.ShowConnecting();
        // The retry waits one second, then reruns CheckUpdater on the same updater with the URL
        // already set.
        StartCoroutine(IDelayReConnectServerResversion());
    }

    IEnumerator IDelayReConnectServerResversion()
    {
        yield return new WaitForSeconds(1f);
        mLaunchUpdater.CheckUpdater();
    }

    void ReConnectServerOnlineResversion()
    {

    }

    void OnConnectOnlineResServerErrorEvent()
    {
        ConnectResServerManager.Instance.ShowNetError(ConnectResServer, DontConnectResServer);
    }

    void OnConnectOnlineResServerSuccessEvent()
    {
        CheckAPPResUpdate();
    }

    void CheckResUpdate(bool needUpdate)
    {
        // False prepares resources right away, while true shows loading and prompts the user after
        // 0.1 s.
        if (!needUpdate)
        {
            LogManager.Instance.Log("CheckResUpdate:false");
            IResManager.Instance.Prepare(ResPrepareComplete, PrepareError);
        }
        else
        {
            LogManager.Instance.Log("CheckResUpdate:true");
            ConnectResServerManager.Instance.ShowLoading();
            StartCoroutine(DelayShowUserUpdateInfo());
        }
    }

    IEnumerator DelayShowUserUpdateInfo()
    {
        yield return new WaitForSeconds(0.1f);
        ShowUserUpdateInfo(UpdateRes, DontUpdate);
    }

    void ResUpdating(ResourcesUpdater updater, float progress)
    {
        // Both sizes are divided by 1024 before display, e.g. 2048 becomes 2.
        ConnectResServerManager.Instance.ShowUpdating(mLaunchUpdater.UpdatedSize / 1024f, mLaunchUpdater.UpdateTotalSize / 1024f);
    }

    void ShowUserUpdateInfo(ResUpdateDelegate cbUpdateRes, ResUpdateDelegate cbDontUpdate)
    {
        // The size is rounded to two decimals, e.g. 3000/1024 = 2.9296875 gives "2.93".
        string totalSize = string.Empty + System.Math.Round((double)(mLaunchUpdater.UpdateTotalSize / 1024f), 2);

        ConnectResServerManager.Instance.ShowResLoad(totalSize, UpdateRes, DontUpdate);
    }

    void UpdateRes()
    {
        mLaunchUpdater.StartUpdate();
    }

    void DontUpdate()
    {
        Application.Quit();
    }

    //Lua相关加载
    void ResPrepareComplete()
    {
        // Config and Lua data are set before Main is added.
        IResManager.Instance.SetConfigData();
        IResManager.Instance.SetLuaData();
        gameObject.AddComponent<Main>();
    }

    void PrepareError()
    {
        LogManager.Instance.LogError("PrepareError");
        // Retry reruns only the local prepare, not the server check.
        ConnectResServerManager.Instance.ShowNetError(() => CheckResUpdate(false), DontConnectResServer);
    }
}
