/*
 * Reads a JSON quality configuration over HTTP and uses it to pick and apply rendering quality for
 * the current device. LoadConfigFromWeb starts the WebStreamLoader coroutine, which passes the
 * response text to LoadJson and then fires the caller's callback. LoadJson fills the quality
 * table, the hardware thresholds, the device-name table and the screen-fit name lists.
 * TestDeviceQuality and InitDeviceSuit use those to pick a default quality and screen-fit flags.
 * SetDeviceQuality, SettingDetails and SetRenderPrec then push the chosen values into Unity's
 * quality settings, the main camera, shader culling and screen resolution. The table-backed calls
 * only see config data after a load has completed.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using XLua;
using Naruto.ImageEffect;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;

/// <summary>
/// 质量管理器
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class QualityManager : MonoBehaviour
{
    /// <summary>
    /// 当前的配置信息
    /// </summary>
    public QualityInfo mQualityInfo;

    /// <summary>
    /// 加载配置文件完成回调
    /// </summary>
    private LoadQualityConfigComplete mLoadQualityConfigComplete;

    /// <summary>
    /// Stored by LoadConfigFromWeb and invoked by the coroutine without a null check on both error
    /// branches.
    /// </summary>
    private LoadQualityConfigError mLoadQualityConfigError;

    private int mScoreHigh = 100;

    private int mScoreMid = 80;

    /// <summary>
    /// Keyed by each entry's QualityType, which SetDeviceQuality matches against 0 for Low, 1 for
    /// Mid and 2 for High and also passes to QualitySettings.SetQualityLevel.
    /// </summary>
    private Dictionary<int, QualityInfo> mQualityDic;

    /// <summary>
    /// Maps a device-name fragment to a quality index. TestDeviceQuality matches it
    /// case-insensitively as a substring of the device model.
    /// </summary>
    private Dictionary<string, int> mDeviceDic;

    /// <summary>
    /// Maps a device-name fragment to the value handed to PluginsManager.SetBangs.
    /// </summary>
    private Dictionary<string, int> mDeviceBangsDic;

    private Dictionary<string, int> mCpuDic = new Dictionary<string, int>();
    private Dictionary<int, int> mCpuCountDic = new Dictionary<int, int>();
    private Dictionary<float, int> mFrequencyDic = new Dictionary<float, int>();
    private Dictionary<float, int> mMemoryDic = new Dictionary<float, int>();

    /// <summary>
    /// CPU frequency thresholds in MHz, the unit of SystemInfo.processorFrequency. These defaults
    /// apply until LoadJson reads HighCPUFre or MidCPUFre.
    /// </summary>
    private int mHighCPUFre = 2200;
    private int mMidCPUFre = 1800;

    /// <summary>
    /// Minimum core counts for High and Mid, compared with &gt;= against SystemInfo.processorCount.
    /// </summary>
    private int mHighCPUCount = 8;
    private int mMidCPUCount = 4;

    /// <summary>
    /// Minimum memory in MB, the unit of SystemInfo.systemMemorySize.
    /// </summary>
    private int mHighMemory = 3300;
    private int mMidMemory = 2300;

    /// <summary>
    /// Assigned only in Awake, so Instance is null until this component has woken.
    /// </summary>
    private static QualityManager _Instance = null;
    public static QualityManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    /// <summary>
    /// Device-name fragments read from IphoneXSuit, IpadSuit and AndroidSuit, each used by the
    /// matching InitDevice*Suit method.
    /// </summary>
    private List<string> mIphoneXSuitList = new List<string>();
    private List<string> mIpadSuitList = new List<string>();
    private List<string> mAndroidSuitList = new List<string>();
    /// <summary>
    /// The tables are created here rather than at their declarations, so LoadJson can add to them
    /// before anything else runs.
    /// </summary>
    public QualityManager()
    {
        mQualityDic = new Dictionary<int, QualityInfo>();
        mDeviceDic = new Dictionary<string, int>();
        mDeviceBangsDic = new Dictionary<string, int>();
    }

    void Awake()
    {
        _Instance = this;
    }

    /// <summary>
    /// 通过server获取配置信息,默认HTTP化
    /// </summary>
    public void LoadConfigFromWeb(LoadQualityConfigComplete cb, LoadQualityConfigError errCb)
    {
        // With no config path, the error callback runs at once and no request is made; errCb is
        // called without a null check here.
        if (string.IsNullOrEmpty(GlobalData.mQualityConfigPath))
        {
            errCb();
            return;
        }

        // The callbacks are kept in fields because the coroutine finishes later and has no other
        // way to reach them.
        mLoadQualityConfigComplete = cb;
        mLoadQualityConfigError = errCb;
        StartCoroutine(WebStreamLoader());
    }

    IEnumerator WebStreamLoader()
    {
        // The timestamp query parameter makes each request URL distinct.
        UnityWebRequest www = UnityWebRequest.Get(GlobalData.mQualityConfigPath + "?p=" + GameTools.GetTimestamp());

        // Timeout is in seconds; a request slower than 3 seconds ends as a network error and takes
        // the error branch.
        www.timeout = 3;

        yield return www.SendWebRequest();

        if (www.isNetworkError || www.isHttpError)
        {
            LogManager.Instance.LogError(new object[] { "QualityLoader error1:", GlobalData.mQualityConfigPath });
            mLoadQualityConfigError();
        }
        else if (www.responseCode == 200)
        {
            // LoadJson returns quietly on empty or unparsable text, so the complete callback below
            // still fires even when no data was loaded.
            LoadJson(www.downloadHandler.text);
            if (mLoadQualityConfigComplete != null)
            {
                mLoadQualityConfigComplete();
            }
        }
        else
        {
            mLoadQualityConfigError();
            LogManager.Instance.LogError(new object[] { "QualityLoader error2:", GlobalData.mQualityConfigPath });
        }

        // Runs on every branch, after the callbacks, releasing the request.
        www.Dispose();
    }

    /// <summary>
    /// Parses the whole config; any section or key that is absent is logged and skipped, and the
    /// earlier value or default is kept.
    /// </summary>
    private void LoadJson(string json)
    {
        if (string.IsNullOrEmpty(json))
            return;

        JsonData jd;
        try
        {
            // A parse exception is swallowed and the load stops here, with nothing changed.
            jd = JsonMapper.ToObject(json);
        }
        catch (Exception)
        {
            return;
        }
        if (jd == null)
        {
            return;
        }

        JsonData qualityJson = null;
        // Every non-Android platform, the editor included, reads the iOSQuality array.
        if (GlobalData.isAndroid)
        {
            if (jd.Keys.Contains("AndroidQuality"))
            {
                qualityJson = jd["AndroidQuality"];
            }
            else
            {
                Debug.LogError("quality->AndroidQuality");
            }
        }
        else
        {
            if (jd.Keys.Contains("iOSQuality"))
            {
                qualityJson = jd["iOSQuality"];
            }
            else
            {
                Debug.LogError("quality->iOSQuality");
            }
        }



        if (qualityJson != null)
        {
            // Each array element becomes one QualityInfo; a missing key only logs and leaves that
            // field at QualityInfo's starting value.
            int length = qualityJson.Count;
            for (int i = 0; i < length; i++)
            {
                QualityInfo info = new QualityInfo();

                if (qualityJson[i].Keys.Contains("Quality"))
                {
                    info.mQualityName = qualityJson[i]["Quality"].ToString();
                }
                else
                {
                    Debug.LogError("qualityData->Quality");
                }

                if (qualityJson[i].Keys.Contains("QualityType"))
                {
                    info.mQualityType = GameTools.IntParse(qualityJson[i]["QualityType"].ToString());
                }
                else
                {
                    Debug.LogError("qualityData->QualityType");
                }

                if (qualityJson[i].Keys.Contains("PostEffect"))
                {
                    // A JSON boolean true prints as "True" through ToString, so it becomes true;
                    // every other value, including the string "true", becomes false.
                    info.mPostEffect = (qualityJson[i]["PostEffect"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->PostEffect");
                }

                if (qualityJson[i].Keys.Contains("CameraBloom"))
                {
                    info.mCameraBloom = (qualityJson[i]["CameraBloom"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->CameraBloom");
                }

                if (qualityJson[i].Keys.Contains("CameraDepth"))
                {
                    info.mCameraDepth = (qualityJson[i]["CameraDepth"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->CameraDepth");
                }

                if (qualityJson[i].Keys.Contains("CameraColorGrading"))
                {
                    info.mCameraColorGrading = (qualityJson[i]["CameraColorGrading"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->CameraColorGrading");
                }

                if (qualityJson[i].Keys.Contains("CameraMSAA"))
                {
                    info.mCameraMSAA = (qualityJson[i]["CameraMSAA"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->CameraMSAA");
                }

                if (qualityJson[i].Keys.Contains("CameraFar"))
                {
                    // CameraFar and MaxScreenWidth go through GameTools.IntParse, so fractional
                    // values in the JSON are read as that parser allows.
                    info.mCameraFar = GameTools.IntParse(qualityJson[i]["CameraFar"].ToString());
                }
                else
                {
                    Debug.LogError("qualityData->CameraFar");
                }

                if (qualityJson[i].Keys.Contains("MaxScreenWidth"))
                {
                    info.mMaxScreenWidth = GameTools.IntParse(qualityJson[i]["MaxScreenWidth"].ToString());
                }
                else
                {
                    Debug.LogError("qualityData->MaxScreenWidth");
                }

                if (qualityJson[i].Keys.Contains("ShadowOcclusion"))
                {
                    info.mShadowOcclusion = (qualityJson[i]["ShadowOcclusion"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->ShadowOcclusion");
                }

                if (qualityJson[i].Keys.Contains("SelfShadow"))
                {
                    info.mSelfShadow = (qualityJson[i]["SelfShadow"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->SelfShadow");
                }

                if (qualityJson[i].Keys.Contains("MaxLOD"))
                {
                    info.mMaxLOD = GameTools.IntParse(qualityJson[i]["MaxLOD"].ToString());
                }
                else
                {
                    Debug.LogError("qualityData->MaxLOD");
                }

                if (qualityJson[i].Keys.Contains("CurveFog"))
                {
                    info.mCurveFog = (qualityJson[i]["CurveFog"].ToString().Equals("True") ? true : false);
                }
                else
                {
                    Debug.LogError("qualityData->CurveFog");
                }

                // Entries are keyed by QualityType, so SetDeviceQuality can look them up by the
                // index that GetQualityType returns.
                mQualityDic.Add(info.mQualityType, info);
            }

        }

        // These top-level thresholds feed only the Android hardware check in TestDeviceQuality.
        if (jd.Keys.Contains("HighCPUFre"))
        {
            mHighCPUFre = GameTools.IntParse(jd["HighCPUFre"].ToString());
        }
        else
        {
            Debug.LogError("quality->HighCPUFre");
        }

        if (jd.Keys.Contains("HighCPUCount"))
        {
            mHighCPUCount = GameTools.IntParse(jd["HighCPUCount"].ToString());
        }
        else
        {
            Debug.LogError("quality->HighCPUCount");
        }

        if (jd.Keys.Contains("HighMemory"))
        {
            mHighMemory = GameTools.IntParse(jd["HighMemory"].ToString());
        }
        else
        {
            Debug.LogError("quality->HighMemory");
        }

        if (jd.Keys.Contains("MidCPUFre"))
        {
            mMidCPUFre = GameTools.IntParse(jd["MidCPUFre"].ToString());
        }
        else
        {
            Debug.LogError("quality->MidCPUFre");
        }

        if (jd.Keys.Contains("MidCPUCount"))
        {
            mMidCPUCount = GameTools.IntParse(jd["MidCPUCount"].ToString());
        }
        else
        {
            Debug.LogError("quality->MidCPUCount");
        }

        if (jd.Keys.Contains("MidMemory"))
        {
            mMidMemory = GameTools.IntParse(jd["MidMemory"].ToString());
        }
        else
        {
            Debug.LogError("quality->MidMemory");
        }

        // These sections are read only when their key is present. An absent key leaves the table
        // empty.
        JsonData deviceJson = jd.Keys.Contains("Device") ? jd["Device"] : null;
        if (deviceJson != null)
        {
            int length = deviceJson.Count;
            for (int i = 0; i < length; i++)
            {
                // An entry needs both keys to be used. If a name repeats, the first entry's
                // quality wins and later ones are only warned about.
                if (deviceJson[i].Keys.Contains("DeviceName") && deviceJson[i].Keys.Contains("QualityType"))
                {
                    string name = deviceJson[i]["DeviceName"].ToString();
                    int qualityType = GameTools.IntParse(deviceJson[i]["QualityType"].ToString());
                    if (!mDeviceDic.ContainsKey(name))
                    {
                        mDeviceDic.Add(name, qualityType);
                    }
                    else
                    {
                        LogManager.Instance.LogWarning(new object[] { "qualityconfig devicename exist:", name });
                    }
                }
                else
                {
                    Debug.LogError("Device->DeviceName QualityType");
                }
            }
        }

        JsonData bangsJson = jd.Keys.Contains("Bangs") ? jd["Bangs"] : null;
        if (bangsJson != null)
        {
            int length = bangsJson.Count;
            for (int i = 0; i < length; i++)
            {
                if (bangsJson[i].Keys.Contains("DeviceName") && bangsJson[i].Keys.Contains("Bang"))
                {
                    string name = bangsJson[i]["DeviceName"].ToString();
                    int qualityType = GameTools.IntParse(bangsJson[i]["Bang"].ToString());
                    // The Bang value is stored as given and later passed to
                    // PluginsManager.SetBangs without any checks.
                    mDeviceBangsDic.Add(name, qualityType);
                }
                else
                {
                    Debug.LogError("Device->DeviceName Bang");
                }
            }
        }

        JsonData iphoneXJson = jd.Keys.Contains("IphoneXSuit") ? jd["IphoneXSuit"] : null;
        if (iphoneXJson != null)
        {
            int length = iphoneXJson.Count;
            for (int i = 0; i < length; i++)
            {
                if (iphoneXJson[i].Keys.Contains("DeviceName"))
                {
                    string name = iphoneXJson[i]["DeviceName"].ToString();

                    // Names are stored as written; case is ignored only later, when matching
                    // against the device model.
                    mIphoneXSuitList.Add(name);
                }
                else
                {
                    Debug.LogError("IphoneXSuit->DeviceName");
                }
            }
        }

        JsonData ipadJson = jd.Keys.Contains("IpadSuit") ? jd["IpadSuit"] : null;
        if (ipadJson != null)
        {
            int length = ipadJson.Count;
            for (int i = 0; i < length; i++)
            {
                if (ipadJson[i].Keys.Contains("DeviceName"))
                {
                    string name = ipadJson[i]["DeviceName"].ToString();

                    mIpadSuitList.Add(name);
                }
                else
                {
                    Debug.LogError("IpadSuit->DeviceName");
                }
            }
        }

        JsonData androidSJson = jd.Keys.Contains("AndroidSuit") ? jd["AndroidSuit"] : null;
        if (androidSJson != null)
        {
            int length = androidSJson.Count;
            for (int i = 0; i < length; i++)
            {
                if (androidSJson[i].Keys.Contains("DeviceName"))
                {
                    string name = androidSJson[i]["DeviceName"].ToString();

                    mAndroidSuitList.Add(name);
                }
                else
                {
                    Debug.LogError("AndroidSuit->DeviceName");
                }
            }
        }
    }

    /// <summary>
    /// Applies the player's saved quality, then runs SettingDetails again. This means the shadow
    /// and anti-aliasing settings are still applied when the string overload returns early because
    /// the quality type is unknown or there is no main camera.
    /// </summary>
    public void SetDeviceQuality()
    {
        SetDeviceQuality(PlayerPrefsManager.Instance.GameOptions_Quality);
        SettingDetails();
    }

    /// <summary>
    /// 设置质量
    /// </summary>
    /// <param name="type">High Mid Low</param>
    public void SetDeviceQuality(string type)
    {
        // Example: "High" maps to 2, null or empty maps to 1 (Mid), and any other unknown text
        // maps to 0 (Low). A config with no entry for that index makes the method stop here with
        // nothing changed.
        int qualityType = GetQualityType(type);
        if (!mQualityDic.ContainsKey(qualityType))
        {
            return;
        }

        mQualityInfo = mQualityDic[qualityType];

        if (mQualityInfo == null)
            return;

        // The config's QualityType is used directly as Unity's quality level index, so config
        // types must line up with the project's quality levels.
        QualitySettings.SetQualityLevel(mQualityInfo.mQualityType);

        Camera sceneCamera = Camera.main;
        // Without a main camera, the camera, post-effect, shader and fog steps are all skipped.
        // The Unity quality level set above still stays in effect.
        if (sceneCamera == null)
            return;

        sceneCamera.allowMSAA = mQualityInfo.mCameraMSAA;
        sceneCamera.farClipPlane = mQualityInfo.mCameraFar;

        // Post effects are set before the culling calls. Their order does not depend on each other
        // in the code shown.
        ProcessQuality(sceneCamera, mQualityInfo);

        // shader lod
        QualityCulling.ShaderLOD.Culling_CelShadingTree(mQualityInfo.mQualityType, mQualityInfo.mMaxLOD);
        QualityCulling.ShaderLOD.Culling_CelShadingBuilding(mQualityInfo.mMaxLOD);
        QualityCulling.ShaderLOD.Culling_RoleNpcShader(mQualityInfo.mMaxLOD);
        // mask
        QualityCulling.ShadowOcclusionLOD.Culliing(mQualityInfo.mQualityType, mQualityInfo);
        // curve fog
        QualityCulling.Fog.CullingCurveFog(mQualityInfo.mCurveFog);
     
        SettingDetails();
    }

    /// <summary>
    /// 设置相机下的特效
    /// </summary>
    private void ProcessQuality(Camera sceneCamera, QualityInfo info)
    {
        // The player's SceneProcess switch overrides the config: when it is off, the image effect
        // is disabled whatever mPostEffect says.
        if (!PlayerPrefsManager.Instance.SceneProcess)
        {
            if (sceneCamera.GetComponent<ImageEffectBehaviour>())
            {
                sceneCamera.GetComponent<ImageEffectBehaviour>().enabled = false;
            }
            return;
        }

        ImageEffectBehaviour effect = sceneCamera.GetComponent<ImageEffectBehaviour>();
        // A camera without the effect component, or with no profile, is left untouched.
        if (effect != null && effect.profile != null)
        {
            effect.enabled = info.mPostEffect;
            // Bloom and the user LUT are only updated while the effect is enabled. When it is
            // disabled they keep their earlier state.
            if (effect.enabled)
            {
                effect.profile.bloomPro.enabled = info.mCameraBloom;
                effect.profile.userLut.enabled = info.mCameraColorGrading;
            }
        }
    }

    /// <summary>
    /// 设备套装辨识
    /// </summary>
    public void InitDeviceSuit()
    {
        // Bangs are checked on every platform; the suit lists are checked only on iPhone or
        // Android.
        InitDeviceBangs();
        if (GlobalData.isiPhone)
        {
            InitDeviceIphoneXSuit();
            InitDeviceIpadSuit();
        }
        else if (GlobalData.isAndroid)
        {
            InitDeviceAndroidSuit();
        }
    }

    public void InitDeviceBangs()
    {
        // Case-insensitive substring match on the device model; the first matching entry in
        // dictionary enumeration order wins.
        string name = GlobalData.DeviceModel.ToLower();
        foreach (KeyValuePair<string, int> pair in mDeviceBangsDic)
        {
            if (name.Contains(pair.Key.ToLower()))
            {
                PluginsManager.Instance.SetBangs(pair.Value);
                return;
            }
        }
    }

    /// <summary>
    /// 苹果iphoneX套装
    /// </summary>
    private void InitDeviceIphoneXSuit()
    {
        // Only the first match matters, since the flag is only ever set to true; if nothing
        // matches, no call is made.
        string deviceName = GlobalData.DeviceModel.ToLower();
        foreach (string name in mIphoneXSuitList)
        {
            if (deviceName.Contains(name.ToLower()))
            {
                PluginsManager.Instance.SetSuitIphoneX(true);
                return;
            }
        }
    }

    /// <summary>
    /// iPad 分辨率比例大于2:1的适配
    /// </summary>
    private void InitDeviceIpadSuit()
    {
        string deviceName = GlobalData.DeviceModel.ToLower();
        foreach (string name in mIpadSuitList)
        {
            if (deviceName.Contains(name.ToLower()))
            {
                PluginsManager.Instance.SetSuitIpad(true);
                return;
            }
        }
    }

    /// <summary>
    /// 安卓设备适配AndroidS
    /// </summary>
    private void InitDeviceAndroidSuit()
    {
        string deviceName = GlobalData.DeviceModel.ToLower();
        foreach (string name in mAndroidSuitList)
        {
            if (deviceName.Contains(name.ToLower()))
            {
                PluginsManager.Instance.SetSuitAndroidS(true);
                return;
            }
        }
    }

    /// <summary>
    /// 自动检测设备类型
    /// </summary>
    public void TestDeviceQuality()
    {
        // A configured device name takes precedence over every hardware check below. An index
        // outside 0..2 is stored as an empty string.
        string deviceName = GlobalData.DeviceModel.ToLower();
        foreach (KeyValuePair<string, int> pair in mDeviceDic)
        {
            if (deviceName.Contains(pair.Key.ToLower()))
            {
                PlayerPrefsManager.Instance.GameOptions_DefaultQuality = GetQualityType(pair.Value);
                return;
            }
        }

        // Editor and standalone builds always default to High. On other platforms with no device
        // match, such as iOS, the default quality is not changed.
        if (GlobalData.isEditor || GlobalData.isStandalone)
        {
            PlayerPrefsManager.Instance.GameOptions_DefaultQuality = "High";
        }
        else if (GlobalData.isAndroid)
        {
            // 处理器的CPU主频兆赫
            int processorFrequency = SystemInfo.processorFrequency;
            // 获取CPU的总的核数
            int cpuCount = SystemInfo.processorCount;
            // 获取操作系统的总内存大小
            int memorySize = SystemInfo.systemMemorySize;
            // Frequency must be strictly above the threshold, while cores and memory only need to
            // reach it. Example with the built-in defaults: 2400 MHz, 8 cores and 4000 MB gives
            // High; 2000 MHz with the same cores and memory gives Mid; 1800 MHz gives Low.
            if (processorFrequency > mHighCPUFre && cpuCount >= mHighCPUCount && memorySize >= mHighMemory)
            {
                PlayerPrefsManager.Instance.GameOptions_DefaultQuality = "High";
            }
            else if (processorFrequency > mMidCPUFre && cpuCount >= mMidCPUCount && memorySize >= mMidMemory)
            {
                PlayerPrefsManager.Instance.GameOptions_DefaultQuality = "Mid";
            }
            else
            {
                PlayerPrefsManager.Instance.GameOptions_DefaultQuality = "Low";
            }
        }
    }

    /// <summary>
    /// String->Int
    /// </summary>
    private int GetQualityType(string quality)
    {
        // Empty input falls back to Mid (1), whereas unknown text falls to Low (0) through the
        // default case.
        if (string.IsNullOrEmpty(quality))
            return 1;

        int result = -1;
        switch (quality)
        {
            case "Low":
                result = 0;
                break;
            case "Mid":
                result = 1;
                break;
            case "High":
                result = 2;
                break;
            default:
                result = 0;
                break;
        }

        return result;
    }

    /// <summary>
    /// Int->String
    /// </summary>
    private string GetQualityType(int quality)
    {
        // The range guard already excludes every value the switch would not handle.
        if (quality < 0 || quality > 2)
            return string.Empty;

        string result = string.Empty;
        switch (quality)
        {
            case 0:
                result = "Low";
                break;
            case 1:
                result = "Mid";
                break;
            case 2:
                result = "High";
                break;
            default:
                break;
        }

        return result;
    }

    /// <summary>
    /// 将类型转换为质量设置枚举
    /// </summary>
    private int TransferStr2IntType(string type)
    {
        // Unlike GetQualityType, this returns -1 for unknown or null text, and callers treat -1 as
        // "off" or "no match".
        switch (type)
        {
            case "Low":
                return 0;
            case "Mid":
                return 1;
            case "High":
                return 2;
            default:
                {
                    return -1;
                }
        }
    }

    // 阴影、抗锯齿设置
    public void SettingDetails()
    {
        // 阴影
        int shadows = TransferStr2IntType(PlayerPrefsManager.Instance.ShadowPrecision);
        // -1 disables shadows. Otherwise the 0/1/2 value is cast to ShadowResolution, whose Low,
        // Medium and High members are 0, 1 and 2, so "Mid" gives Medium.
        if (shadows == -1)
        {
            QualitySettings.shadows = ShadowQuality.Disable;
            QualitySettings.shadowResolution = ShadowResolution.Low;
        }
        else
        {
            QualitySettings.shadows = ShadowQuality.HardOnly;
            QualitySettings.shadowResolution = (ShadowResolution)shadows;
        }
        // The circle shadow blob is shown only when real shadows are off, and the main light is
        // shown only when they are on. Both toggles are skipped when no role object exists.
        if (UnitObjectManager.Instance.mRoleObject != null)
        {
            GameObject shadow = UnitObjectManager.Instance.mRoleObject.CircleShadow;
            if (shadow != null)
            {
                shadow.SetActive(shadows == -1);
            }
            if (GameSceneManager.Instance.mainLight)
            {
                GameSceneManager.Instance.mainLight.SetActive(!(shadows == -1));
            }
        }

        // 抗锯齿
        if (PlayerPrefsManager.Instance.Anti_Aliasing)
        {
            switch (PlayerPrefsManager.Instance.GameOptions_Quality)
            {
                case "Mid":
                    {
                        QualitySettings.antiAliasing = 2;
                        break;
                    }
                case "High":
                    {
                        QualitySettings.antiAliasing = 4;
                        break;
                    }
            }
        }
        else
        {
            QualitySettings.antiAliasing = 0;
        }
    }

    #region 动态分辨率设置

    /// <summary>
    /// Lowers the screen resolution so its width does not exceed the MaxScreenWidth of the player's
    /// RenderingPrecision tier.
    /// </summary>
    public void SetRenderPrec()
    {
        if (mQualityDic != null)
        {
            // Only indices 0 to 2 are checked. A tier missing from the config falls back to 1280,
            // 1600 or 1920.
            for (int i = 0; i < 3; i++)
            {
                QualityInfo qualityInfo;
                float maxScreenWidth;
                if (mQualityDic.TryGetValue(i, out qualityInfo))
                {
                    maxScreenWidth = qualityInfo.mMaxScreenWidth;
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            maxScreenWidth = 1280;
                            break;
                        case 1:
                            maxScreenWidth = 1600;
                            break;
                        default:
                            maxScreenWidth = 1920;
                            break;
                    }
                }

                // An unrecognised precision gives -1, which never matches i, so the resolution is
                // left unchanged.
                int type = TransferStr2IntType(PlayerPrefsManager.Instance.RenderingPrecision);
                // Example: a 2340x1080 screen with "Mid" and no config entry gives a limit of
                // 1600. The scale is 1600/2340 ≈ 0.684 and the height is 1080 × 0.684 ≈ 738, so
                // the call is SetResolution(1600, 738, true). Screens no wider than the limit are
                // left alone.
                if (i == type && GlobalData.DeviceDefaultScreenWidth > maxScreenWidth)
                {
                    float scale = maxScreenWidth / GlobalData.DeviceDefaultScreenWidth;
                    Screen.SetResolution((int)maxScreenWidth, (int)(GlobalData.DeviceDefaultScreenHeight * scale), true);
                    return;
                }
            }
        }
    }

    #endregion
}
