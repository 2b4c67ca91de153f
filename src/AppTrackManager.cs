using UnityEngine;

/// <summary>
/// Install and user tracking. The game raises AppTrack_* events (device active, register, login,
/// logout, level up, charge); this component listens to them and hands each to the tracking
/// service. The service is an outside SDK that is not part of this build, so the events are
/// recorded in the log only.
/// </summary>
public class AppTrackManager : MonoBehaviour
{
    private static AppTrackManager _Instance;
    public static AppTrackManager Instance
    {
        get { return _Instance; }
    }

    static readonly string[] Events =
    {
        "AppTrack_DeviceActive", "AppTrack_Register", "AppTrack_Login",
        "AppTrack_Logout", "AppTrack_LevelUp", "AppTrack_Charge",
    };

    private bool mStarted;

    void Awake()
    {
        _Instance = this;
    }

    void OnDestroy()
    {
        if (_Instance == this)
        {
            if (ClientEventManager.Instance != null)
            {
                for (int i = 0; i < Events.Length; i++)
                    ClientEventManager.Instance.RemoveEventListener(Events[i], OnTrackEvent);
            }
            _Instance = null;
        }
    }

    /// <summary>
    /// Starts the tracking session; events before this are not tracked.
    /// </summary>
    public void AppTraceStart()
    {
        mStarted = true;
    }

    public void RegisterAllEvent()
    {
        for (int i = 0; i < Events.Length; i++)
            ClientEventManager.Instance.AddEventListener(Events[i], OnTrackEvent);
    }

    void OnTrackEvent(object args)
    {
        if (!mStarted)
            return;
        Debug.Log("AppTrack:" + args);
    }
}
