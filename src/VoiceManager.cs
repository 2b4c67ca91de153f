using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class VoiceManager : MonoBehaviour
{
    private static VoiceManager _Instance = null;
    public static VoiceManager Instance
    {
        get
        {
            return _Instance;
        }
    }
    gcloud_voice.IGCloudVoice voice;
    void Awake()
    {
        _Instance = this;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int defalutTimeout;
    /// <summary>
    /// 接口超时时间
    /// </summary>
    public int DefaultTimeout
    {
        get { return defalutTimeout; }
        set { defalutTimeout = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int defaultMaxTimeout;//语音转文字使用
    /// <summary>
    /// 接口超时时间
    /// </summary>
    public int DefaultMaxTimeout
    {
        get { return defaultMaxTimeout; }
        set { defaultMaxTimeout = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int defalutMessageLength;
    /// <summary>
    /// 语音最大长度
    /// </summary>
    public int DefaultMessageLength
    {
        get { return defalutMessageLength; }
        set { defalutMessageLength = value; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string messagePath;
    /// <summary>
    /// 语音存储地址
    /// </summary>
    public string MessagePath
    {
        get { return messagePath; }
        set { messagePath = value; }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(string appId, string appKey, string openId)
    {
        if (voice == null)
        {
            voice = gcloud_voice.GCloudVoice.GetEngine();
        }
        // Credentials must be set before voice.Init. Errors are logged but do not stop
        // initialisation.
        CheckVoiceBehaviorSuc(voice.SetAppInfo(appId, appKey, openId));//先设置认证信息
        CheckVoiceBehaviorSuc(voice.Init());
        // On a platform that is none of mobile, editor or standalone, MessagePath stays null and
        // the Directory calls below throw.
        if (GlobalData.isMobile)
        {
            MessagePath = GameTools.StringBuilder(Application.persistentDataPath, "/VoiceMessage");
        }
        else if ((GlobalData.isEditor || GlobalData.isStandalone))
        {
            MessagePath = GameTools.StringBuilder(Application.dataPath, "/Res/VoiceMessage");
        }

        if (!Directory.Exists(MessagePath))
        {
            Directory.CreateDirectory(MessagePath);
        }
        // The trailing slash is added after the directory check because StartRecording, Upload and
        // Download build full paths by plain concatenation, for example "…/VoiceMessage/" +
        // "a.dat".
        MessagePath += "/";

        DefaultTimeout = 6000;
        DefaultMaxTimeout = 60000;
        // 60 * 1000 is 60 000, the maximum message length passed to SetMaxMessageLength, in the
        // same units as the timeouts.
        DefaultMessageLength = 60 * 1000;
        // ApplyMessageKey reads DefaultTimeout and DefaultMessageLength, so they must be set
        // before this call.
        ApplyMessageKey(ApplyMessageKeyCallback);
        VoiceEnable = GetVoiceEnable();
    }
    public void SetMode(int type)
    {
        // Any type other than 1, 2 or 3 falls back to Messages mode.
        gcloud_voice.GCloudVoiceMode mode = gcloud_voice.GCloudVoiceMode.Messages;
        if (type == 1)
        {
            mode = gcloud_voice.GCloudVoiceMode.Messages;
        }
        else if (type == 2)
        {
            mode = gcloud_voice.GCloudVoiceMode.RealTime;
        }
        else if (type == 3)
        {
            mode = gcloud_voice.GCloudVoiceMode.Translation;
        }
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.SetMode(mode));
    }
    public bool SetSpeakerVolume(int vol)
    {
        return CheckVoiceBehaviorSuc(voice.SetSpeakerVolume(vol));
    }
    /// <summary>
    /// 获取语音开启情况(一次性检查结果)
    /// </summary>
    /// <returns></returns>
    public bool GetVoiceEnable()
    {
        if (voice == null) return false;
        return CheckVoiceBehaviorSuc(voice.TestMic());
    }

    /// <summary>
    /// 检测回调是否正常
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    bool CheckVoiceBehaviorSuc(int code, bool stopOnOffline = true)
    {
        if (code == 0) return true;
        LogManager.Instance.LogError(" VoiceBehavior Error ", code);

        // 4100 is treated as the user going offline, so recording is stopped. StopRecording checks
        // its own result through this method again, with stopOnOffline false so that a 4100 from
        // the stop itself is only logged and does not stop again.
        if (code == 4100 && stopOnOffline) //用户掉线，停止录音
        {
            StopRecording();
        }

        return false;
    }

    public void SetShowLog(bool value)
    {
        voice.EnableLog(value);
    }

    // Pending callbacks by room name; the completion's roomName picks its own.
    public Dictionary<string, OnJoinRoomCompleteCallback> mOnJoinRoomCompleteCallback = new Dictionary<string, OnJoinRoomCompleteCallback>();
    public Dictionary<string, OnQuitRoomCompleteCallback> mOnQuitRoomCompleteCallback = new Dictionary<string, OnQuitRoomCompleteCallback>();

    /// <summary>
    /// 加入FM房间
    /// </summary>
    /// <param name="roomName"></param>
    /// <param name="cb"></param>
    public void JoinFMRoom(string roomName, OnJoinRoomCompleteCallback cb)
    {
        if (voice == null) return;
        // A new join of the same room replaces its pending cb. The handler is subscribed once.
        mOnJoinRoomCompleteCallback[roomName] = cb;
        voice.OnJoinRoomComplete -= OnJoinRoomComplete;
        voice.OnJoinRoomComplete += OnJoinRoomComplete;
        // The room is quit before it is joined so that joining a room this client is already in
        // starts from a clean state. Failures from either call are only logged.
        CheckVoiceBehaviorSuc(voice.QuitRoom(roomName, DefaultTimeout));
        CheckVoiceBehaviorSuc(voice.JoinFMRoom(roomName, DefaultTimeout));
    }
    /// <summary>
    /// 加入国家/联盟房间
    /// </summary>
    /// <param name="roomName"></param>
    /// <param name="canSpeak"></param>
    /// <param name="cb"></param>
    public void JoinNationRoom(string roomName, bool canSpeak, OnJoinRoomCompleteCallback cb)
    {
        if (voice == null) return;
        mOnJoinRoomCompleteCallback[roomName] = cb;
        voice.OnJoinRoomComplete -= OnJoinRoomComplete;
        voice.OnJoinRoomComplete += OnJoinRoomComplete;
        CheckVoiceBehaviorSuc(voice.QuitRoom(roomName, DefaultTimeout));
        // canSpeak picks the role: ANCHOR can talk, AUDIENCE can only listen.
        CheckVoiceBehaviorSuc(voice.JoinNationalRoom(roomName, canSpeak ? gcloud_voice.GCloudVoiceRole.ANCHOR : gcloud_voice.GCloudVoiceRole.AUDIENCE, DefaultTimeout));
    }
    /// <summary>
    /// 加入团队房间
    /// </summary>
    /// <param name="roomName"></param>
    /// <param name="cb"></param>
    public void JoinTeamRoom(string roomName, OnJoinRoomCompleteCallback cb)
    {
        if (voice == null) return;
        mOnJoinRoomCompleteCallback[roomName] = cb;
        voice.OnJoinRoomComplete -= OnJoinRoomComplete;
        voice.OnJoinRoomComplete += OnJoinRoomComplete;
        CheckVoiceBehaviorSuc(voice.QuitRoom(roomName, DefaultTimeout));
        CheckVoiceBehaviorSuc(voice.JoinTeamRoom(roomName, DefaultTimeout));
    }

    /// <summary>
    /// 退出房间
    /// </summary>
    /// <param name="roomName"></param>
    /// <param name="cb"></param>
    public void QuitRoom(string roomName, OnQuitRoomCompleteCallback cb)
    {
        if (voice == null) return;
        mOnQuitRoomCompleteCallback[roomName] = cb;
        voice.OnQuitRoomComplete -= OnQuitRoomComplete;
        voice.OnQuitRoomComplete += OnQuitRoomComplete;
        CheckVoiceBehaviorSuc(voice.QuitRoom(roomName, DefaultTimeout));
    }
    /// <summary>
    /// Adds cb to the callbacks pending for key, after any already there.
    /// </summary>
    private static void AddPending<T>(Dictionary<string, T> pending, string key, T cb) where T : System.Delegate
    {
        T cbs;
        pending.TryGetValue(key, out cbs);
        pending[key] = (T)System.Delegate.Combine(cbs, cb);
    }
    /// <summary>
    /// Takes the pending callback for a completed request's key out of its table; null when none
    /// is pending.
    /// </summary>
    private static T TakePending<T>(Dictionary<string, T> pending, string key) where T : class
    {
        T cb;
        pending.TryGetValue(key, out cb);
        pending.Remove(key);
        return cb;
    }
    private void OnJoinRoomComplete(
        gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code,
        string roomName,
        int memberID)
    {
        // The room's cb is called once and dropped; the handler unsubscribes itself when no join
        // is pending.
        OnJoinRoomCompleteCallback cb = TakePending(mOnJoinRoomCompleteCallback, roomName);
        if (mOnJoinRoomCompleteCallback.Count == 0) voice.OnJoinRoomComplete -= OnJoinRoomComplete;
        if (cb != null)
        {
            cb(GetVoiceCompleteCodeToInt(code), roomName, memberID);
        }
    }
    private void OnQuitRoomComplete(
    gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code,
    string roomName,
    int memberID)
    {
        OnQuitRoomCompleteCallback cb = TakePending(mOnQuitRoomCompleteCallback, roomName);
        if (mOnQuitRoomCompleteCallback.Count == 0) voice.OnQuitRoomComplete -= OnQuitRoomComplete;
        if (cb != null)
        {
            cb(GetVoiceCompleteCodeToInt(code), roomName, memberID);
        }
    }
    public OnApplyMessageKeyCallback mOnApplyMessageKeyCallback;
    /// <summary>
    /// 申请语音密钥
    /// </summary>
    /// <param name="cb"></param>
    public void ApplyMessageKey(OnApplyMessageKeyCallback cb)
    {
        if (voice == null) return;
        // Unlike the join callbacks, this uses +=, so keys applied for repeatedly before
        // completion notify every caller once.
        mOnApplyMessageKeyCallback += cb;
        voice.OnApplyMessageKeyComplete += OnApplyMessageKeyComplete;
        CheckVoiceBehaviorSuc(voice.ApplyMessageKey(DefaultTimeout));
        // The length limit is set as soon as the key request is issued, without waiting for its
        // completion.
        SetMaxMessageLength();
    }

    private void ApplyMessageKeyCallback(int code)
    {
        // 7 is treated as the success code for applying a message key, and anything else is
        // logged. This relies on the numeric value of GCloudVoiceCompleteCode.
        if (code != 7)
        {
            LogManager.Instance.LogError("ApplyMessageKeyCallback Error :", code);
        }
    }
    private void OnApplyMessageKeyComplete(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code)
    {
        voice.OnApplyMessageKeyComplete -= OnApplyMessageKeyComplete;
        if (mOnApplyMessageKeyCallback != null)
        {
            mOnApplyMessageKeyCallback(GetVoiceCompleteCodeToInt(code));
            mOnApplyMessageKeyCallback = null;
        }
    }
    /// <summary>
    /// 设置语音最大长度
    /// </summary>
    public void SetMaxMessageLength()
    {
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.SetMaxMessageLength(DefaultMessageLength));
    }

    /// <summary>
    /// 开启录音
    /// </summary>
    public void StartRecording(string file)
    {
        if (voice == null) return;
        file = GameTools.StringBuilder(MessagePath, file);
        int recordErr = voice.StartRecording(file);
        CheckVoiceBehaviorSuc(recordErr);
    }
    /// <summary>
    /// 关闭录音
    /// </summary>
    public void StopRecording()
    {
        if (voice == null) return;
        int recordErr = voice.StopRecording();
        CheckVoiceBehaviorSuc(recordErr, false);
    }

    /// <summary>
    /// 打开MIC
    /// </summary>
    public void StartPlayMic()
    {
        // Unlike StartSpeak, this has no null check and throws if Init has not created the engine.
        CheckVoiceBehaviorSuc(voice.OpenMic());
    }
    /// <summary>
    /// 关闭MIC
    /// </summary>
    public void ClosePlayMic()
    {
        CheckVoiceBehaviorSuc(voice.CloseMic());
    }
    /// <summary>
    /// 获取话筒音量音量
    /// </summary>
    /// <returns></returns>
    public int GetMicLevel()
    {
        if (voice == null) return 0;
        return voice.GetMicLevel();
    }
    /// <summary>
    /// 获取扬声器音量
    /// </summary>
    /// <returns></returns>
    public int GetSpeakerLevel()
    {
        if (voice == null) return 0;
        return voice.GetSpeakerLevel();
    }

    // Pending callbacks by file path; the completion's filepath picks its own.
    public Dictionary<string, OnUploadRecordFileCallback> mOnUploadRecordFileCallback = new Dictionary<string, OnUploadRecordFileCallback>();
    /// <summary>
    /// 上传录音文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="cb"></param>
    public void UploadRecordingFile(string path, OnUploadRecordFileCallback cb)
    {
        if (voice == null) return;
        path = GameTools.StringBuilder(MessagePath, path);
        if (!File.Exists(path))
        {
            LogManager.Instance.LogError(GameTools.StringBuilder("UploadRecordingFile : Path Is Null :", path));
            return;

        }
        // Callbacks for the same path stack; that path's first completion calls them all.
        AddPending(mOnUploadRecordFileCallback, path, cb);
        CheckVoiceBehaviorSuc(voice.UploadRecordedFile(path, DefaultTimeout));
        // This subscribes (once) after UploadRecordedFile has been issued, so the handler is only
        // in place if completion arrives later through Poll.
        voice.OnUploadReccordFileComplete -= OnUploadReccordFileComplete;
        voice.OnUploadReccordFileComplete += OnUploadReccordFileComplete;
    }
    private void OnUploadReccordFileComplete(
        gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code,
        string filepath,
        string fileid)
    {
        OnUploadRecordFileCallback cb = TakePending(mOnUploadRecordFileCallback, filepath);
        if (mOnUploadRecordFileCallback.Count == 0) voice.OnUploadReccordFileComplete -= OnUploadReccordFileComplete;
        if (cb != null)
        {
            cb(GetVoiceCompleteCodeToInt(code), filepath, fileid);
        }
    }

    // Pending callbacks by file path; the completion's filepath picks its own.
    public Dictionary<string, OnDownloadRecordFileCallback> mOnDownloadRecordFileCallback = new Dictionary<string, OnDownloadRecordFileCallback>();

    /// <summary>
    /// 下载录音文件
    /// </summary>
    /// <param name="fileid"></param>
    /// <param name="filepath"></param>
    /// <param name="cb"></param>
    /// <returns></returns>
    public int DownloadReocrdedFile(string fileid, string filepath, OnDownloadRecordFileCallback cb)
    {
        if (voice == null) return -1;
        filepath = GameTools.StringBuilder(MessagePath, filepath);
        // If the file already exists locally, no download is made; cb is told at once.
        if (File.Exists(filepath))
        {
            if (cb != null)
            {
                cb(
                    GetVoiceCompleteCodeToInt(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE)
                    , filepath, fileid);
            }
            return 0;
        }
        // Callbacks for the same path stack; that path's first completion calls them all.
        AddPending(mOnDownloadRecordFileCallback, filepath, cb);

        var iRet = voice.DownloadRecordedFile(fileid, filepath, DefaultTimeout);
        CheckVoiceBehaviorSuc(iRet);
        // The completion handler is attached after the download call, so it only catches the
        // result if the engine reports completion from Poll rather than inside
        // DownloadRecordedFile. It is subscribed once.
        voice.OnDownloadRecordFileComplete -= OnDownloadRecordFileComplete;
        voice.OnDownloadRecordFileComplete += OnDownloadRecordFileComplete;
        return iRet;
    }
    /// <summary>
    /// 下载回调
    /// </summary>
    /// <param name="code"></param>
    /// <param name="filepath"></param>
    /// <param name="fileid"></param>
    private void OnDownloadRecordFileComplete(
        gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code,
        string filepath,
        string fileid)
    {
        // The path's callbacks are called once and dropped; the handler unsubscribes itself when
        // no download is pending.
        OnDownloadRecordFileCallback cb = TakePending(mOnDownloadRecordFileCallback, filepath);
        if (mOnDownloadRecordFileCallback.Count == 0) voice.OnDownloadRecordFileComplete -= OnDownloadRecordFileComplete;
        if (cb != null)
        {
            cb(GetVoiceCompleteCodeToInt(code), filepath, fileid);
        }
    }

    // Pending callbacks by file path; the completion's filepath picks its own.
    public Dictionary<string, OnPlayRecordFileCallback> mOnPlayRecordFileCallback = new Dictionary<string, OnPlayRecordFileCallback>();

    /// <summary>
    /// 播放录音文件
    /// </summary>
    /// <param name="filepath"></param>
    /// <param name="cb"></param>
    public void PlayRecordedFile(string filepath, OnPlayRecordFileCallback cb)
    {
        if (voice == null) return;
        // The game volume is assumed to be in the 0–1 range, and scaling it gives 0–100 for the
        // engine. For example, 0.75 becomes 75, and mute forces 0. The fraction is truncated, so
        // 0.999 becomes 99.
        float tmp = (GameSoundManager.Instance.VoiceVolume * 100f);
        AddPending(mOnPlayRecordFileCallback, filepath, cb);
        var vol = (int)tmp;
        if (GameSoundManager.Instance.MuteVoice)
        {
            vol = 0;
        }
        voice.SetSpeakerVolume(vol);
        // The filepath is used exactly as given, without the MessagePath prefix that recording and
        // downloading add.
        CheckVoiceBehaviorSuc(voice.PlayRecordedFile(filepath));
        voice.OnPlayRecordFilComplete -= OnPlayRecordFilComplete;
        voice.OnPlayRecordFilComplete += OnPlayRecordFilComplete;
    }
    /// <summary>
    /// 播放回调
    /// </summary>
    /// <param name="code"></param>
    /// <param name="filepath"></param>
    private void OnPlayRecordFilComplete(
        gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code,
        string filepath)
    {
        OnPlayRecordFileCallback cb = TakePending(mOnPlayRecordFileCallback, filepath);
        if (mOnPlayRecordFileCallback.Count == 0) voice.OnPlayRecordFilComplete -= OnPlayRecordFilComplete;
        if (cb != null)
        {
            cb(GetVoiceCompleteCodeToInt(code), filepath);
        }
    }

    /// <summary>
    /// 停止播放录音文件
    /// </summary>
    public void StopPlayFile()
    {
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.StopPlayFile());
    }

    /// <summary>
    /// 开启话筒
    /// </summary>
    public void StartSpeak()
    {
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.OpenMic());
    }
    /// <summary>
    /// 关闭话筒
    /// </summary>
    public void StopSpeak()
    {
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.CloseMic());
    }
    /// <summary>
    /// 打开扬声器
    /// </summary>
    public void OpenSpeaker()
    {
        // This has no null check and requires Init to have run first.
        CheckVoiceBehaviorSuc(voice.OpenSpeaker());
    }
    /// <summary>
    /// 关闭扬声器
    /// </summary>
    public void CloseSpeaker()
    {
        CheckVoiceBehaviorSuc(voice.CloseSpeaker());
    }

    // Pending callbacks by file id; the completion's fileID picks its own.
    public Dictionary<string, OnSpeechToTextCallback> mOnSpeechToTextCallback = new Dictionary<string, OnSpeechToTextCallback>();
    /// <summary>
    /// 语音转文字
    /// </summary>
    /// <param name="fileId"></param>
    /// <param name="cb"></param>
    /// <param name="language"></param>
    public void SpeechToText(string fileId, OnSpeechToTextCallback cb, int language = 0)
    {
        if (voice == null) return;
        // A new request for the same file id replaces its pending cb.
        mOnSpeechToTextCallback[fileId] = cb;
        // Speech-to-text uses the longer DefaultMaxTimeout, 60 000, instead of 6000.
        CheckVoiceBehaviorSuc(voice.SpeechToText(fileId, language, DefaultMaxTimeout));
        voice.OnSpeechToText -= OnSpeechToText;
        voice.OnSpeechToText += OnSpeechToText;
    }
    private void OnSpeechToText(
        gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code,
        string fileID,
        string result)
    {
        OnSpeechToTextCallback cb = TakePending(mOnSpeechToTextCallback, fileID);
        if (mOnSpeechToTextCallback.Count == 0) voice.OnSpeechToText -= OnSpeechToText;
        if (cb != null)
        {
            // Trailing NUL characters from the native result are stripped before the text reaches
            // game code. Result is assumed to be non-null.
            result = result.Replace("\0", string.Empty);
            cb(GetVoiceCompleteCodeToInt(code), fileID, result);
        }
    }

    int GetVoiceCompleteCodeToInt(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code)
    {
        return (int)code;
    }

    public bool VoiceEnable = false;

    public void OnUpdate()
    {
        if (voice == null) return;
        // Engine callbacks such as join, upload and download completion are delivered only during
        // Poll, so this must be called every frame.
        voice.Poll();
    }
    public void OnPause()
    {
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.Pause());
    }
    public void OnResume()
    {
        if (voice == null) return;
        CheckVoiceBehaviorSuc(voice.Resume());
    }
}
