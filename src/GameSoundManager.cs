/*
 * Plays the game's background music and its pooled sound effects. A music request stores its path
 * in waitingPath; with no music source yet, the track is loaded asynchronously through
 * IResManager, and LoadMusicComplete keeps the instance only if it still matches the latest
 * request. Fade-in and fade-out run as steps of a DelayCall timer, which advances only when
 * OnUpdate is called from outside. Sound effects are looked up by id in SkillData, reuse an idle
 * pooled SoundCheck for the same path or are loaded and instantiated, are tracked in mPlayingList
 * while playing, and go back to the pool through AddPool. Volumes are the table volume times a
 * saved user volume, scaled by coefficients read once from GameData.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

/*
    Description:GameSoundManager
 */

[Hotfix]
[LuaCallCSharp]
public class GameSoundManager : MonoBehaviour
{
    #region Singleton
    /// <summary>
    /// Set in Awake, so Instance returns null until this component has woken; the latest Awake wins
    /// if more than one exists.
    /// </summary>
    private static GameSoundManager _instance = null;

    //单例模式
    public static GameSoundManager Instance
    {
        get
        {
            return _instance;
        }
    }
    #endregion

    //声音资源池
    Dictionary<string, List<SoundCheck>> mAudioPool;

    /// <summary>
    /// Holds every SoundCheck started by PlayAudio or LoadSoundComplete; StopAllAudio and
    /// CheckAudioGroup walk it to mute, and AddPool removes entries. mAudioPool above maps an asset
    /// path to idle SoundChecks ready for reuse.
    /// </summary>
    List<SoundCheck> mPlayingList;

    //单音频最大池数
    int mPoolCount = 5;
    //场景背景声音
    private GameObject mSceneBgObj;

    /// <summary>
    /// AudioSource of the current background-music instance; null means no track is loaded, which
    /// makes PlaySceneBGM load instead of resume.
    /// </summary>
    AudioSource mSceneBgSound = null;
    /// <summary>
    /// Table volume of the loaded track, kept before the user volume and SceneBGSoundDel are
    /// applied so MusicVolume and OnFadeIn can rebuild the full target.
    /// </summary>
    float mSceneBgVolume = 1.0f;
    /// <summary>
    /// Path of the track actually loaded; NeedLoadMusic compares it with waitingPath.
    /// </summary>
    string mSceneSoundPath = string.Empty;

    /// <summary>
    /// Parent for every instantiated music and effect object, created in Awake as a root object
    /// named "Sound".
    /// </summary>
    Transform mParent;

    /// <summary>
    /// Timer that calls OnTickFunc; built and started in Awake with the 0.05 constant, and advanced
    /// only through OnUpdate.
    /// </summary>
    DelayCall mDC;

    /// <summary>
    /// Fade-in flag; while true each tick raises the music volume in OnFadeIn.
    /// </summary>
    private bool mAdd = false;

    /// <summary>
    /// Fade-out flag; while true each tick lowers the music volume in OnFadeOut. Every path that
    /// sets one of the two flags clears the other.
    /// </summary>
    private bool mReduce = false;

    //等待播放的slc
    private string waitingPath;
    //音频等待播放的slc
    private float waitingVolume = 1.0f;
    /// <summary>
    /// Default volume drop per fade-out tick.
    /// </summary>
    const float mReduceSpeed = 0.05f;
    /// <summary>
    /// Drop per tick for the current fade-out; PauseSceneBGM may override it and OnFadeOut restores
    /// the default when the fade ends.
    /// </summary>
    private float reduceSpeed = mReduceSpeed;

    // 循环
    bool mIsLoop;

    //场景背景声音音量系数
    public float SceneBGSoundDel { get; private set; }
    //技能声音系数
    public float SkillSoundDel { get; private set; }
    //UI声音系数
    public float UISoundDel { get; private set; }

    //audio data dels 是否已初始化
    bool mSoundLevelDataInited = false;

    //当更新静音设置之后，将此项变为true,以用于播放之前过滤静音检测
    public bool UpdateMuteAudio { get; set; }

    /// <summary>
    /// Standalone source on the "UISoundBroadcaster" object, kept across scene loads by
    /// DontDestroyOnLoad and created in Awake with playOnAwake off.
    /// </summary>
    private AudioSource _audioS;
    //UI协助播放器
    public AudioSource AudioS
    {
        get
        {
            return _audioS;
        }
        set
        {
            _audioS = value;
        }
    }

    /// <summary>
    /// When true, PauseSceneBGM pauses a playing track at once instead of fading it, and a muted
    /// track that finishes loading is paused rather than stopped. LoadingSceneBGM sets it.
    /// </summary>
    private bool _isPauseMusic;
    public bool PauseMusic
    {
        get
        {
            return _isPauseMusic;
        }
        set
        {
            _isPauseMusic = value;
        }
    }



    /// <summary>
    /// The DelayCall is started here, but fades progress only while OnUpdate is called each frame.
    /// </summary>
    void Awake()
    {
        _instance = this;
        mAudioPool = new Dictionary<string, List<SoundCheck>>();
        mPlayingList = new List<SoundCheck>();

        mSceneBgSound = null;

        mParent = new GameObject("Sound").transform;

        GameObject gobj = new GameObject("UISoundBroadcaster");

        AudioS = gobj.AddComponent<AudioSource>();

        AudioS.playOnAwake = false;

        DontDestroyOnLoad(gobj);


        //背景音乐渐变处理
        mDC = new DelayCall(OnTickFunc, mReduceSpeed, false, true);
        mDC.Play();
    }

    //检查声音控制器
    private void CheckSoundLevelData()
    {
        // Parses GameData "SoundVolumeDel" once; e.g. "0.5,0.8,1" gives SceneBGSoundDel 0.5,
        // SkillSoundDel 0.8 and UISoundDel 1. An empty value or fewer than three fields leaves the
        // flag false so a later call retries, and until then the three coefficients keep their
        // default of 0.
        if (mSoundLevelDataInited)
            return;
        if (!mSoundLevelDataInited)
        {
            var session = GameData.GetGameData("SoundVolumeDel");
            if (string.IsNullOrEmpty(session))
                return;
            var ss = session.Split(',');
            if (ss == null || ss.Length < 3)
                return;
            //拆分数据
            SceneBGSoundDel = GameTools.FloatParse(ss[0]);
            SkillSoundDel = GameTools.FloatParse(ss[1]);
            UISoundDel = GameTools.FloatParse(ss[2]);
            mSoundLevelDataInited = true;
        }
    }

    /// <summary>
    /// 是否静音背影音乐
    /// </summary>
    public bool MuteMusic
    {
        get
        {
            // A Music setting of 0 means muted; any other value counts as not muted.
            return PlayerPrefsManager.Instance.Music == 0 ? true : false;
        }
        set
        {
            PlayerPrefsManager _player = PlayerPrefsManager.Instance;
            // Muting writes 0, notifies listeners with "MusicMuteChange", then starts a fade-out
            // through PauseSceneBGM; unmuting writes 1 and resumes.
            if (value)
            {
                _player.Music = 0;
                if (ClientEventManager.Instance != null)
                    ClientEventManager.Instance.DispatchEvent("MusicMuteChange", true);
                PauseSceneBGM();
            }
            else
            {
                _player.Music = 1;
                if (ClientEventManager.Instance != null)
                    ClientEventManager.Instance.DispatchEvent("MusicMuteChange", false);
                ResumeSceneBGM();
            }
        }
    }

    /// <summary>
    /// 背影音乐音量
    /// </summary>
    public float MusicVolume
    {
        get
        {
            return PlayerPrefsManager.Instance.MusicVolume;
        }
        set
        {
            if (ClientEventManager.Instance != null)
                ClientEventManager.Instance.DispatchEvent("MusicVolumeChange", null);
            PlayerPrefsManager.Instance.MusicVolume = value;
            // Applies the new volume at once to a loaded track: table volume 0.8, new value 0.5
            // and SceneBGSoundDel 1 give 0.4.
            if (mSceneBgSound != null)
            {
                mSceneBgSound.volume = mSceneBgVolume * value;
                mSceneBgSound.volume *= SceneBGSoundDel;
            }
        }
    }

    /// <summary>
    /// 是否静音音效
    /// </summary>
    public bool MuteAudio
    {
        get
        {
            // Same encoding as MuteMusic: Audio 0 means muted, and PlayAudio and LoadSoundComplete
            // play nothing while it is 0.
            return PlayerPrefsManager.Instance.Audio == 0 ? true : false;
        }
        set
        {
            if (value)
                PlayerPrefsManager.Instance.Audio = 0;
            else
                PlayerPrefsManager.Instance.Audio = 1;
        }
    }

    /// <summary>
    /// 音效音量
    /// </summary>
    public float AudioVolume
    {
        get
        {
            return PlayerPrefsManager.Instance.AudioVolume;
        }
        set
        {
            PlayerPrefsManager.Instance.AudioVolume = value;
        }
    }
    /// <summary>
    /// 是否静音语音
    /// </summary>
    public bool MuteVoice
    {
        get
        {
            // Voice 0 means muted; this class only stores the setting.
            return PlayerPrefsManager.Instance.Voice == 0 ? true : false;
        }
        set
        {
            if (value)
                PlayerPrefsManager.Instance.Voice = 0;
            else
                PlayerPrefsManager.Instance.Voice = 1;
        }
    }

    /// <summary>
    /// 语音音量
    /// </summary>
    public float VoiceVolume
    {
        get
        {
            return PlayerPrefsManager.Instance.VoiceVolume;

        }
        set
        {
            PlayerPrefsManager.Instance.VoiceVolume = value;
        }
    }

    public string BGMusic
    {
        get
        {
            return mSceneSoundPath;
        }
    }

    public bool NeedLoadMusic
    {
        get
        {
            // True when the last requested track differs from the loaded one, which is how
            // fade-out and pause know a switch is pending.
            return waitingPath != mSceneSoundPath;
        }
    }

    ///<summary>外部请求播放场景BGM</summary>
    public void PlaySceneBGM(int bgmId)
    {
        // Looks the track up in SkillData and prefixes the skill sound folder; an unknown id is
        // logged and ignored.
        var session = SkillData.GetSkillSoundInfo(bgmId);
        if (session == null)
        {
            LogManager.Instance.LogError("SkillSoundInfo null:", bgmId);
            return;
        }
    
        PlaySceneBGM(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, true, session.mVolume);
    }

    ///<summary>外部请求播放场景BGM</summary>
    public void LoadingSceneBGM(int bgmId)
    {
        var session = SkillData.GetSkillSoundInfo(bgmId);
        if (session == null)
        {
            LogManager.Instance.LogError("SkillSoundInfo null:", bgmId);
            return;
        }
        // Marking PauseMusic makes a later PauseSceneBGM pause this track instantly, and a muted
        // track is paused rather than stopped once loaded.
        this.PauseMusic = true;
        PlaySceneBGM(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, true, session.mVolume);
    }
    /// <summary>
    /// 播放场景背景声音
    /// </summary>
    /// <param name="path"></param>
    void PlaySceneBGM(string path, bool isLoop = true, float valume = 1.0f)
    {
        // The request is recorded first so a load still in flight for an older path is discarded
        // in LoadMusicComplete. With no source yet the track is loaded; with a source present this
        // only resumes it, and the new path is loaded later, when OnFadeOut ends a fade or
        // PauseSceneBGM finds the track stopped.
        if (string.IsNullOrEmpty(path))
            return;

        waitingPath = path;
        waitingVolume = valume;
        mIsLoop = isLoop;

        if (mSceneBgSound == null)
        {
            LoadNewMusic(path, valume);
        }
        else
        {
            ResumeSceneBGM();
        }
    }

    void LoadMusicComplete(UnityEngine.Object o, object obj)
    {
        // The handle is the ArrayList built in LoadNewMusic: index 0 the path, index 1 the table
        // volume.
        ArrayList handle = (ArrayList)obj;
        string curName = (string)handle[0];
        float curVolume = (float)handle[1];

        if (o == null)
            return;
        CheckSoundLevelData();
        // The instance is created and parented before the stale check below, so a result for an
        // outdated request is destroyed right away.
        GameObject go = UnityEngine.Object.Instantiate(o) as GameObject;
        go.transform.localPosition = Vector3.zero;
        go.transform.parent = mParent;

        //过滤已经请求到的资源
        if(waitingPath != curName)
        {
            Destroy(go.gameObject);
            return;
        }

        mSceneBgObj = go;

        //加载完毕之后保存当前场景音乐的名字
        mSceneSoundPath = curName;

        mSceneBgSound = go.GetComponent<AudioSource>();
        // Volume is table volume times user music volume times SceneBGSoundDel, set after
        // CheckSoundLevelData above; e.g. 0.8 × 0.5 × 1 = 0.4.
        mSceneBgSound.volume = curVolume * PlayerPrefsManager.Instance.MusicVolume;

        mSceneBgSound.loop = mIsLoop;


        mSceneBgVolume = curVolume;
        mSceneBgSound.volume *= SceneBGSoundDel;

        // An unmuted track plays and starts a fade-in, which here is already at its target and
        // clamps on the first tick; a muted track is paused when PauseMusic is set and stopped
        // otherwise.
        if (!MuteMusic)
        {
            mSceneBgSound.Play();
           

            mReduce = false;
            mAdd = true;
        }
        else if (PauseMusic)
        {
            mSceneBgSound.Pause();
        }
        else
        {
            mSceneBgSound.Stop();
        }
    }

    void LoadNewMusic(string path, float volume)
    {
        if (string.IsNullOrEmpty(path))
            return;
        // Packs path and volume in the order LoadMusicComplete reads them.
        ArrayList handle = new ArrayList();
        handle.Add(path);
        handle.Add(volume);
        IResManager.Instance.LoadAsset(path, LoadMusicComplete, handle, ".prefab", true);
    }

    /// <summary>
    /// 暂停播放场景背景声音
    /// </summary>
    /// <param name="speed"></param>
    public void PauseSceneBGM(float speed = 0)
    {
        // 当前没有背景音乐
        if (mSceneBgSound == null)
        {
            return;
        }

        // A playing track is paused at once when PauseMusic is true, otherwise faded out at speed,
        // where 0 selects the 0.05 default; a volume of 0.4 at 0.05 per tick reaches zero in 8
        // ticks.
        if (mSceneBgSound.isPlaying)
        {
            // 说明处于2中状态 一个是暂停中，另外一个是被战斗屏蔽状态
            if (PauseMusic)
            {
                mSceneBgSound.Pause();
                return;
            }
            else
            {
                reduceSpeed = speed == 0 ? mReduceSpeed : speed;
                mAdd = false;
                mReduce = true;
            }
        }
        else
        {
            // not pause and add, reload current musc
            if (!string.IsNullOrEmpty(waitingPath) && NeedLoadMusic)
            {
                // A stopped track with a different pending request loads that request instead.
                LoadNewMusic(waitingPath, waitingVolume);
                return;
            }
        }
    }

    /// <summary>
    /// 继续播放场景背景声音
    /// </summary>
    public void ResumeSceneBGM()
    {
        if (mSceneBgSound == null)
        {
            return;
        }

        // Restarts a stopped or paused track only when Music is 1, switching to fade-in; a track
        // still playing, even mid-fade-out, is left as it is.
        if (PlayerPrefsManager.Instance.Music == 1 && !mSceneBgSound.isPlaying)
        {
            mSceneBgSound.Play();

            mAdd = true;
            mReduce = false;
        }
    }

    void OnFadeOut(params object[] args)
    {
        if (mSceneBgSound != null)
        {
            // Each tick lowers the volume by reduceSpeed; at zero it clamps, restores the default
            // speed, stops the source and loads a pending track if there is one.
            mSceneBgSound.volume -= reduceSpeed;
            if (mSceneBgSound.volume <= 0)
            {
                mSceneBgSound.volume = 0;
                reduceSpeed = mReduceSpeed;
                mSceneBgSound.Stop();

                mReduce = false;

                // 如果此时发现有可用的新音乐路径，那么可以播放新的音乐
                if (NeedLoadMusic)
                {
                    LoadNewMusic(waitingPath, waitingVolume);
                }
            }
        }
    }

    void OnFadeIn(params object[] args)
    {
        if (mSceneBgSound != null)
        {
            // Rises 0.03 per tick up to table volume × user volume × SceneBGSoundDel; from 0 to a
            // target of 0.4 takes 14 ticks, the last one clamped.
            mSceneBgSound.volume += 0.03f;
            if (mSceneBgSound.volume >= mSceneBgVolume * PlayerPrefsManager.Instance.MusicVolume * SceneBGSoundDel)
            {
                mSceneBgSound.volume = mSceneBgVolume * PlayerPrefsManager.Instance.MusicVolume * SceneBGSoundDel;
                mAdd = false;
            }
        }
    }

    /// <summary>
    /// 停止所有的音效
    /// </summary>
    public void StopAllAudio()
    {
        // Mutes through SoundCheck.Mute; entries stay in the list.
        for (int i = 0; i < mPlayingList.Count; i++)
        {
            if (mPlayingList[i] != null)
                mPlayingList[i].Mute();
        }
    }

    void CheckAudioGroup(int group)
    {
        // Group 0 is shared: it mutes nothing and is never muted here. A nonzero group mutes each
        // playing sound of a different nonzero group, e.g. playing group 2 mutes group 1 but not
        // group 0 or other group 2 sounds.
        if (group == 0)
            return;
        for (int i = 0; i < mPlayingList.Count; i++)
        {
            if (mPlayingList[i].Group != group && mPlayingList[i].Group != 0)
            if (mPlayingList[i] != null)
            {
                mPlayingList[i].Mute();
            }
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="soundId">需要播放的声音Id</param>
    /// <param name="iobj">播放者,该声音会播放在改播放者的位置,为null则播放在listener的位置上</param>
    /// <param name="volume">音量大小,用于[0,1]之间的float值</param>
    /// stopLast 是否想要停止之前播放的
    /// <param name="callback">播放回调</param>
    public void PlayAudio(int soundId, IUnitObject iobj, float volume, bool stopLast = false, GameObjectDelegate callback = null)
    {
        // Uses the caller's volume instead of the table volume. A unit with a transform places the
        // sound at its position; a null unit resolves to the IUnitObject overload, which plays at
        // world origin. Unknown ids are logged, including 0.
        CheckSoundLevelData();
        var session = SkillData.GetSkillSoundInfo(soundId);
        if (session != null)
        {
            CheckAudioGroup(session.mGroup);
            if (iobj != null && iobj.Transform != null)
            {
                if (session != null)
                {
                    PlayAudio(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, iobj.Transform.position,
                       volume, session.mGroup, session.mIsSkillSound, stopLast, callback);
                }
            }
            else
            {
                PlayAudio(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, null,
                       volume, session.mGroup, session.mIsSkillSound, stopLast, callback);
            }
        }
        else
        {
            LogManager.Instance.LogError("PlayAudio null:",soundId);
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="soundId">需要播放的声音Id</param>
    /// <param name="iobj">播放者,该声音会播放在改播放者的位置,为null则播放在listener的位置上</param>
    /// <param name="callback">播放回调</param>
    public void PlayAudio(int soundId, IUnitObject iobj, bool stopLast = false, GameObjectDelegate callback = null)
    {
        // Same as the overload above but with the table volume, and an id of 0 is ignored silently
        // rather than logged.
        CheckSoundLevelData();
        var session = SkillData.GetSkillSoundInfo(soundId);
        if (session != null)
        {
            CheckAudioGroup(session.mGroup);
            if (iobj != null && iobj.Transform != null)
            {
                if (session != null)
                {
                    PlayAudio(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, iobj.Transform.position,
                       session.mVolume, session.mGroup, session.mIsSkillSound, stopLast, callback);
                }
            }
            else
            {
                PlayAudio(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, null,
                       session.mVolume, session.mGroup, session.mIsSkillSound, stopLast, callback);
            }
        }
        else if (soundId != 0)
        {
            LogManager.Instance.LogError("PlayAudio null:", soundId);
        }
    }

    /// <summary>
    /// 在一个position点播放声音
    /// </summary>
    /// <param name="soundId"></param>
    /// <param name="vec"></param>
    public void PlayAudio(int soundId, Vector3 vec, bool stopLast = false, GameObjectDelegate callback = null)
    {
        // Plays at a given point with the table volume; id 0 is silently ignored.
        CheckSoundLevelData();
        var session = SkillData.GetSkillSoundInfo(soundId);
        if (session != null)
        {
            CheckAudioGroup(session.mGroup);
            PlayAudio(ResourcesDefine.mSkillSoundPath + session.mSkillSoundPath, vec,
                       session.mVolume, session.mGroup,session.mIsSkillSound, stopLast,callback);
        }
        else if(soundId != 0)
        {
            LogManager.Instance.LogError("PlayAudio null:",soundId);
        }
    }

    /// <summary>
    /// Turns the unit into a position, world origin when it is null, then defers to the Vector3
    /// overload.
    /// </summary>
    void PlayAudio(string path, IUnitObject iobj = null, float volume = 1f, int group = 0, bool isSkill = true, bool stopLast = false,GameObjectDelegate callback = null)
    {
        if (string.IsNullOrEmpty(path))
            return;
        if (iobj == null)
            PlayAudio(path, Vector3.zero, volume, group, isSkill, stopLast,callback);
        else
            PlayAudio(path, iobj.Transform.position, volume, group, isSkill, stopLast,callback);
    }

    void PlayAudio(string path, Vector3 playPos, float volume, int group = 0, bool isSkill = true, bool stopLast = false, GameObjectDelegate callback = null)
    {
        if (string.IsNullOrEmpty(path))
            return;

        // stopLast mutes every playing effect before this one starts, regardless of group.
        if (stopLast)
        {
            StopAllAudio();
        }
        // Nothing happens while effects are muted (Audio not 1).
        if (PlayerPrefsManager.Instance.Audio == 1)
        {
            if (mAudioPool.ContainsKey(path))
            {
                List<SoundCheck> temppool = mAudioPool[path];

                SoundCheck sc = null;
                // Reuse takes the oldest idle entry out of the pool; it returns through AddPool.
                // An entry whose object was destroyed fails Unity's null checks, and a fresh copy
                // is loaded instead.
                if (temppool.Count > 0)
                {
                    sc = temppool[0];
                    temppool.RemoveAt(0);
                }

                if (sc == null || sc.transform == null || sc.gameObject == null)
                {
                    LoadSound(path, playPos, volume, group, isSkill, callback);
                }
                else
                {

                    sc.transform.position = playPos;
                    sc.gameObject.SetActive(true);
                    sc.Group = group;
                    // Volume is the requested volume times the user effect volume; skill sounds
                    // outside a fight scene, while the player role exists with LogicState 0, are
                    // also scaled by SkillSoundDel, e.g. 1 × 0.6 × 0.5 = 0.3.
                    sc.AUS.volume = volume * PlayerPrefsManager.Instance.AudioVolume;
                    if(!GameSceneManager.Instance.IsFightScene && isSkill &&  UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("LogicState") == 0)
                    { 
                        sc.AUS.volume *= SkillSoundDel;
                    }
                    sc.AUS.Play();

                    mPlayingList.Add(sc);

                    if (callback != null)
                    {
                        callback(sc.gameObject);
                    }
                }
            }
            else
            {
                LoadSound(path, playPos, volume, group, isSkill, callback);
            }
        }
    }

    void LoadSoundComplete(UnityEngine.Object o, object obj)
    {
        // Unpacks the six values in the order LoadSound adds them; reordering either side breaks
        // these casts.
        var session = obj as ArrayList;
        var curName = (string)session[0];
        var playPos = (Vector3)session[1];
        var volume = (float)session[2];
        var group = (int)session[3];
        var isSkill = (bool)session[4];
        var callback = session[5] as GameObjectDelegate;

        // The mute setting is checked again because it may have changed while loading.
        if (o == null || PlayerPrefsManager.Instance.Audio == 0)
            return;
        var go = UnityEngine.Object.Instantiate(o) as GameObject;
        go.transform.position = playPos;
        go.transform.parent = mParent;
        var AUS = go.GetComponent<AudioSource>();
        // Each new instance gets its own SoundCheck carrying path and group; AddPool later uses
        // that path as the pool key.
        var sc = go.AddComponent<SoundCheck>();
        sc.Path = curName;
        sc.AUS = AUS;
        sc.Group = group;

        AUS.volume = volume * PlayerPrefsManager.Instance.AudioVolume;

        if (!GameSceneManager.Instance.IsFightScene && isSkill && UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("LogicState") == 0)
        {
            sc.AUS.volume *= SkillSoundDel;
        }
        sc.AUS.Play();

        mPlayingList.Add(sc);

        if (callback != null)
        {
            callback(sc.gameObject);
        }
    }

    void LoadSound(string path, Vector3 playPos, float volume, int group, bool isSkill,GameObjectDelegate callback = null)
    {
        // Indices 0 to 5 are path, position, volume, group, skill flag and callback, matching
        // LoadSoundComplete.
        ArrayList handle = new ArrayList();
        handle.Add(path);
        handle.Add(playPos);
        handle.Add(volume);
        handle.Add(group);
        handle.Add(isSkill);
        handle.Add(callback);
        IResManager.Instance.LoadAsset(path, LoadSoundComplete, handle, ".prefab", true);
    }

    /// <summary>
    /// 添加到声音池中
    /// </summary>
    /// <param name="sc"></param>
    /// <param name="inactive"></param>
    public void AddPool(SoundCheck sc, bool inactive = true)
    {
        // Takes an effect out of mPlayingList and, when inactive is true, disables its object. A
        // path keeps at most six idle entries: one is added while the list holds five or fewer,
        // otherwise the object is destroyed. The first return for a path creates its list.
        if (sc == null)
            return;
        if (mPlayingList.Contains(sc))
            mPlayingList.Remove(sc);

        if (inactive)
            sc.gameObject.SetActive(false);

        if (mAudioPool == null)
            mAudioPool = new Dictionary<string, List<SoundCheck>>();

        if (mAudioPool.ContainsKey(sc.Path))
        {
            List<SoundCheck> tempPool = mAudioPool[sc.Path];
            if (tempPool == null)
                tempPool = new List<SoundCheck>();

            if (tempPool.Count > mPoolCount)
            {
                Destroy(sc.gameObject);
            }
            else
            {
                tempPool.Add(sc);
            }
        }
        else
        {
            List<SoundCheck> temppool = new List<SoundCheck>();
            temppool.Add(sc);
            mAudioPool.Add(sc.Path, temppool);
        }
    }

    /// <summary>
    /// 清掉所有数据
    /// </summary>
    public void Clear()
    {
        // Only drops references; instantiated objects are not destroyed, and with mSceneBgSound
        // null the next PlaySceneBGM loads its track anew.
        mPlayingList.Clear();
        mAudioPool.Clear();
        mSceneBgSound = null;
    }

    public void ClearSceneBg()
    {
        // Destroys the music object and forgets its source, so the next request loads afresh.
        if (mSceneBgObj != null)
        {
            Destroy(mSceneBgObj);
            mSceneBgObj = null;
            mSceneBgSound = null;
        }
    }
    void OnTickFunc(params object[] args)
    {
        // Runs on each DelayCall tick; since the two flags are never set together, at most one
        // fade step runs per tick.
        if(mAdd)
        {
            OnFadeIn(args);
        }
        if(mReduce)
        {
            OnFadeOut(args);
        }
    }

    public void OnUpdate()
    {
        // Must be called every frame by the owner; the class has no Update of its own.
        mDC.OnUpdate();
    }
}
