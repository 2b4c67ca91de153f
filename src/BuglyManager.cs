/*
 * Keeps the most recently awakened instance as a static singleton and wraps BuglyAgent setup for
 * crash reporting.
 */
using UnityEngine;

public class BuglyManager : MonoBehaviour
{
    public BuglyManager()
    {

    }

    private static BuglyManager _Instance = null;

    public static BuglyManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    void Awake()
    {
        _Instance = this;
    }

    /// <summary>
    /// Debug mode follows GlobalData.mDebug and the app id is chosen by platform. On neither
    /// Android nor iPhone no app id is set, but the exception handler is still enabled.
    /// </summary>
    public void Init()
    {
        BuglyAgent.ConfigDebugMode(GlobalData.mDebug);
        if (GlobalData.isAndroid )
        {
            BuglyAgent.InitWithAppId(GlobalData.AndroidBuglyAppId);
        }
        else if (GlobalData.isiPhone)
        {
            BuglyAgent.InitWithAppId(GlobalData.iPhoneBuglyAppId);
        }
        BuglyAgent.EnableExceptionHandler();
    }

    public void SetUserId(string userId)
    {
        // Null or empty ids are ignored.
        if (string.IsNullOrEmpty(userId))
            return;
        BuglyAgent.SetUserId(userId);
    }
}
