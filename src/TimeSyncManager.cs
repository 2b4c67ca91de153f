using System;
using UnityEngine;

/// <summary>
/// Keeps the server's clock. The network sets the server time (milliseconds since the Unix epoch)
/// with SetServerTime when a message carries it; the server time at any later moment is that
/// value plus the real time elapsed since. Until the first sync the local UTC clock stands in.
/// </summary>
public class TimeSyncManager : MonoBehaviour
{
    private static TimeSyncManager _Instance;
    public static TimeSyncManager Instance
    {
        get { return _Instance; }
    }

    static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private bool mSynced = false;
    private long mServerMsAtSync = 0;
    private float mRealtimeAtSync = 0f;

    /// <summary>
    /// Whether the scene is ready for the time-sync heartbeat; SceneLoaded turns it on 3 seconds
    /// after the scene starts and LoadingManager off while a level loads.
    /// </summary>
    public bool SendSysnHeart { get; set; }

    void Awake()
    {
        _Instance = this;
    }

    void OnDestroy()
    {
        if (_Instance == this)
            _Instance = null;
    }

    /// <summary>
    /// A new connection starts unsynced.
    /// </summary>
    public void Init()
    {
        mSynced = false;
        SendSysnHeart = false;
    }

    /// <summary>
    /// Takes the current server time, in milliseconds since the Unix epoch.
    /// </summary>
    public void SetServerTime(long serverMs)
    {
        mServerMsAtSync = serverMs;
        mRealtimeAtSync = Time.realtimeSinceStartup;
        mSynced = true;
    }

    /// <summary>
    /// After a scene switch the clock is taken again from now, keeping the server time.
    /// </summary>
    public void ResetSyncTime()
    {
        if (mSynced)
        {
            mServerMsAtSync = ServerNowTicks();
            mRealtimeAtSync = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// The server time now, in milliseconds since the Unix epoch.
    /// </summary>
    public long ServerNowTicks()
    {
        if (!mSynced)
            return GetNowUTCMTime();
        return mServerMsAtSync + (long)((Time.realtimeSinceStartup - mRealtimeAtSync) * 1000f);
    }

    public long ServerNowSecond()
    {
        return ServerNowTicks() / 1000;
    }

    /// <summary>
    /// Seconds of the server clock, for measuring waits.
    /// </summary>
    public long GetTotleSeconds()
    {
        return ServerNowSecond();
    }

    /// <summary>
    /// The local UTC time in milliseconds since the Unix epoch.
    /// </summary>
    public long GetNowUTCMTime()
    {
        return (long)(DateTime.UtcNow - Epoch).TotalMilliseconds;
    }

    /// <summary>
    /// The local UTC time in seconds since the Unix epoch.
    /// </summary>
    public long GetUTCTime()
    {
        return GetNowUTCMTime() / 1000;
    }

    /// <summary>
    /// Seconds since the epoch as the milliseconds string the SDK event calls take
    /// ("1487988845123").
    /// </summary>
    public string ConvertSecsToString(long secs)
    {
        return (secs * 1000).ToString();
    }

    /// <summary>
    /// A duration in seconds as HH:MM:SS; a negative one shows as 00:00:00.
    /// </summary>
    public string CovertLongTimeToHms(long secs)
    {
        if (secs < 0)
            secs = 0;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", secs / 3600, secs % 3600 / 60, secs % 60);
    }
}
