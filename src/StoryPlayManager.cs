/*
 * Plays a story cutscene for the local player's character. Play records the role's appearance,
 * starts loading the extra CG models and the role prefab, and each asynchronous load chains into
 * the next: LoadCGRoleComplete requests the job-specific cutscene prefab, which arrives in
 * OnStoryLoadEnd. Depending on autoPlay, that prefab is instantiated at once or later through
 * ManualPlay; Pause, Resume, PlayReverse and StoryLength then act on the live Cutscene. PlayEnd
 * and Stop reset the shared flags, UpdateMuteAudio and the time scale, and PlayEnd also destroys
 * every model in mModleDic. Each member first defers to its static XLua bridge when set.
 */
using System.Collections.Generic;
using UnityEngine;
using Slate;
using XLua;

/// <summary>
/// Holds one preloaded CG model, filled in two steps. LoadModel sets key and avatar;
/// LoadModelComplete sets the loaded asset and its scene instance.
/// </summary>
public class CGDataItem
{ 
    public string key;
    public GameObject modle;
    public GameObject originalModle;
    public FashionAvatarUtil avatar;
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class StoryPlayManager : MonoBehaviour
{
    private GameObject mCGRole;
    /// <summary>
    /// Assigned in Awake and null before any instance has awoken. A later instance's Awake replaces
    /// it.
    /// </summary>
    private static StoryPlayManager mInstance;
    /// <summary>
    /// 当前剧情播放的结果，error 0 播放完毕， 1 未找到预制件结束剧情， 2 地图和剧情不符结束不符
    /// </summary>
    public OnPlayStoryFinish onPlayStoryFinish;

    /// <summary>
    /// 准备新手剧情中
    /// </summary>
    public OnPrepareStory onPrepareStory;

    /// <summary>
    /// Set by Play. It decides whether OnStoryLoadEnd plays at once or waits for ManualPlay.
    /// </summary>
    private bool mAutoPlay;
    /// <summary>
    /// Holds the loaded cutscene prefab until it is instantiated. ManualPlay consumes and clears
    /// it, so a second call without a new load does nothing.
    /// </summary>
    private UnityEngine.Object mCGObj;
    /// <summary>
    /// The live Cutscene instance, set by ManualPlay. Stop and Clear set it back to null.
    /// </summary>
    private Cutscene mCutscene;
    private int mStoryId;

    /// <summary>
    /// LoadModel combines this prefix with the role's slot index to form each CGDataItem key.
    /// </summary>
    public const string key = "CGModleKey";
    /// <summary>
    /// Filled as model loads finish, and emptied in PlayEnd after its instances are destroyed.
    /// </summary>
    public Dictionary<string, CGDataItem> mModleDic = new Dictionary<string, CGDataItem>();

    private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_get_Instance;
    private static XLua.DelegateBridge __Hotfix0_get_CGRole;
    private static XLua.DelegateBridge __Hotfix0_set_CGRole;
    private static XLua.DelegateBridge __Hotfix0_get_RoleJob;
    private static XLua.DelegateBridge __Hotfix0_Awake;
    private static XLua.DelegateBridge __Hotfix0_get_PlayCGing;
    private static XLua.DelegateBridge __Hotfix0_set_PlayCGing;
    private static XLua.DelegateBridge __Hotfix0_get_CGPausing;
    private static XLua.DelegateBridge __Hotfix0_set_CGPausing;
    private static XLua.DelegateBridge __Hotfix0_Play;
    private static XLua.DelegateBridge __Hotfix0_LoadCGModle;
    private static XLua.DelegateBridge __Hotfix0_LoadModel;
    private static XLua.DelegateBridge __Hotfix0_LoadModelComplete;
    private static XLua.DelegateBridge __Hotfix0_GetCGModle;
    private static XLua.DelegateBridge __Hotfix0_GetCurrCutScene;
    private static XLua.DelegateBridge __Hotfix0_LoadCGRoleComplete;
    private static XLua.DelegateBridge __Hotfix0_OnStoryLoadEnd;
    private static XLua.DelegateBridge __Hotfix0_ManualPlay;
    private static XLua.DelegateBridge __Hotfix0_PlayEnd;
    private static XLua.DelegateBridge __Hotfix0_Stop;
    private static XLua.DelegateBridge __Hotfix0_Pause;
    private static XLua.DelegateBridge __Hotfix0_Resume;
    private static XLua.DelegateBridge __Hotfix0_PlayReverse;
    private static XLua.DelegateBridge __Hotfix0_StoryLength;
    private static XLua.DelegateBridge __Hotfix0_Clear;

    public StoryPlayManager()
    {
        XLua.DelegateBridge __gen_delegateBridge = _c__Hotfix0_ctor;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
        }
    }

    public static StoryPlayManager Instance
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_Instance;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp958();
            }
            return mInstance;
        }
    }
    public GameObject CGRole
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_CGRole;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp651(this);
            }
            return mCGRole;
        }
        private set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_CGRole;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp55(this, value);
                return;
            }
            mCGRole = value;
        }
    }
    public int RoleJob
    {
        // Returns 1 when the manager, the role or its data object is missing; otherwise it returns
        // the role's Job property.
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_RoleJob;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp56(this);
            }
            if (UnitObjectManager.Instance == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
            {
                return 1;
            }
            int job = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Job");
            return job;
        }
    }

    void Awake()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Awake;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        mInstance = this;
    }

    private bool mPlayCGing;
    public bool PlayCGing
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_PlayCGing;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp64(this);
            }
            return mPlayCGing;
        }
        set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_PlayCGing;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp51(this, value);
                return;
            }
            mPlayCGing = value;
        }
    }
    private bool mCGPausing;
    public bool CGPausing
    {
        get
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_get_CGPausing;
            if (__gen_delegateBridge != null)
            {
                return __gen_delegateBridge.__Gen_Delegate_Imp64(this);
            }
            return mCGPausing;
        }
        set
        {
            XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_set_CGPausing;
            if (__gen_delegateBridge != null)
            {
                __gen_delegateBridge.__Gen_Delegate_Imp51(this, value);
                return;
            }
            mCGPausing = value;
        }
    }
    /// <summary>
    /// Avatar helper for the main role, reused across Play calls. Extra roles each get their own
    /// helper in LoadModel.
    /// </summary>
    FashionAvatarUtil mAvatar = new FashionAvatarUtil();
    public void Play(int storyId, bool autoPlay = true)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Play;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp483(this, storyId, autoPlay);
            return;
        }
        // Without a role and its data object, no state changes and no load starts.
        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }
        // Set before any loading so that playing SoundCheck sources are silenced for the whole
        // story. PlayEnd and Stop clear it.
        GameSoundManager.Instance.UpdateMuteAudio = true;
        CameraManager.Instance.StopAllCameraAnimation();
        PlayCGing = true;
        CGPausing = false;
        mStoryId = storyId;
        mAutoPlay = autoPlay;

        int roleJob = UnitObjectManager.Instance.mRoleObject.Job;
        int sex = UnitObjectManager.Instance.mRoleObject.Sex;
        int clothing = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("clothing");
        string tailor = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropString("tailor");
        string jewelry = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropString("jewelry");
        string modelId = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropString("Resource");
        long weaponID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("WeaponID");
        long WeaponFmId = UnitObjectManager.Instance.mRoleObject.WeaponComponent.GetWeaponFmId();
        // The main role is stored as slot 0 just before LoadCGModle walks the stored role data.
        CGMultipleRoleDataManager.SetUIData(0, roleJob, sex, clothing, tailor, jewelry, modelId, weaponID, WeaponFmId);

        LoadCGModle();
        string path = string.Empty;
        // For sex value 4, the prefab path is built from job and sex instead of through the
        // fashion avatar.
        if(sex != 4)
        {
            mAvatar.PreloadData(modelId, clothing, tailor, jewelry, (byte)sex, "Effect");
            path = mAvatar.GetModelLoadPath();
        }
        else
        {
            path = GameTools.StringBuilder(ResourcesDefine.mCutscene_Role, "CGRole_", roleJob, sex);
        }
        // The role load is what leads on to the cutscene. LoadCGRoleComplete uses the loaded
        // object only to detect failure, then requests the story asset.
        IResManager.Instance.LoadAsset(path, LoadCGRoleComplete, null, ".prefab", false);
    }
    void LoadCGModle()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_LoadCGModle;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        int count = CGMultipleRoleDataManager.mRoleInfoData.Count;
        // The loop is bounded by the count of mRoleInfoData, but data is fetched by key. Slots
        // whose key returns null are skipped and start no load.
        for (int i = 0; i < count; i++)
        {
            var item = new CGDataItem();
            var uiData = CGMultipleRoleDataManager.GetUIData(GameTools.StringBuilder("CGMultipleKeyRole", i));
            if (uiData == null) continue;
            LoadModel(uiData.clothing, uiData.tailor, uiData.jewelry, uiData.modelId, (byte)uiData.job, uiData.sex, i, item);
        }
    }

    void LoadModel(int clothing, string tailor, string jewelry, string modelId, byte job, int sex, int index, CGDataItem item)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_LoadModel;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp959(this, clothing, tailor, jewelry, modelId, job, sex, index, item);
            return;
        }
        // For example, index 1 gives the prefix combined with 1, which is also the key GetCGModle
        // must be asked for.
        item.key = GameTools.StringBuilder(key, index);
        string path = string.Empty;
        item.avatar = new FashionAvatarUtil();
        item.avatar.PreloadData(modelId, clothing, tailor, jewelry, job, "Effect");
        path = item.avatar.GetModelLoadPath();


        // The item travels as the load's user argument and comes back as obj in LoadModelComplete,
        // so each completion knows its own slot.
        IResManager.Instance.LoadAsset(path, LoadModelComplete, item, ".prefab", false);
    }

    public void LoadModelComplete(Object o, object obj)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_LoadModelComplete;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp59(this, o, obj);
            return;
        }
        // A failed load adds no dictionary entry for this key.
        if (o == null)
        {
            return;
        }
        if (obj != null)
        {
            CGDataItem item = (CGDataItem)obj;
            if (item != null)
            {
                // The loaded asset is kept as originalModle and an instantiated copy as modle.
                // Only the copy is destroyed in PlayEnd.
                GameObject original = o as GameObject;
                item.originalModle = original;
                original = (GameObject)Instantiate(original);
                item.modle = original;

                if (item.avatar != null)
                {
                    item.avatar.SetModel(original);
                    item.avatar.LoadFashion();
                }
         
                if (original.transform != null)
                {
                    var vec = original.transform.localPosition;
                    // Only the local y changes, to -3000; x and z are kept.
                    vec.y = -3000f;
                    original.transform.localPosition = vec;
                    GameTools.SetLayer(original.transform, LayerMask.NameToLayer("CGNpc"));
                }
                // A second load under the same key replaces the stored entry.
                if (mModleDic.ContainsKey(item.key))
                {
                    mModleDic[item.key] = item;
                }
                else
                {
                    mModleDic.Add(item.key, item);
                }
            }
        }
    }

    public CGDataItem GetCGModle(string key)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_GetCGModle;
        if (__gen_delegateBridge != null)
        {
            return __gen_delegateBridge.__Gen_Delegate_Imp960(this, key);
        }
        // Returns null for unknown keys, including after PlayEnd has cleared the dictionary.
        if (mModleDic.ContainsKey(key))
        {
            return mModleDic[key];
        }
        return null;
    }

    public Cutscene GetCurrCutScene()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_GetCurrCutScene;
        if (__gen_delegateBridge != null)
        {
            return __gen_delegateBridge.__Gen_Delegate_Imp961(this);
        }
        return mCutscene;
    }

    private void LoadCGRoleComplete(Object o, object obj)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_LoadCGRoleComplete;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp59(this, o, obj);
            return;
        }
        // A failed role load closes the loading panel and logs an error, but execution continues
        // and the story prefab is still requested below.
        if (o == null)
        {
            GUIManager.Instance.DestroyView("LoadingPanel");
            LogManager.Instance.LogError("LoadCGRole error:");
        }

        StoryItem data = StoryData.GetStoryItem(mStoryId);
        if (data == null)
        {
            return;
        }

        int job = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Job");
        string path = data.Path;
        // Type 4 uses data.Path unchanged. Other types prefix it with the cutscene folder for job
        // 1, 2 or 3, and any other job keeps the bare path.
        if(data.Type == 4)
        {
            path = data.Path;
        }
        else if (job == 1)
        {
            path = GameTools.StringBuilder(ResourcesDefine.mCutscene_ShadowBlade, data.Path);
        }
        else if (job == 2)
        {
            path = GameTools.StringBuilder(ResourcesDefine.mCutscene_RockHunter, data.Path);
        }
        else if (job == 3)
        {
            path = GameTools.StringBuilder(ResourcesDefine.mCutscene_LunaFantasy, data.Path);
        }
        if (data != null)
        {
            // The StoryItem goes along as the load argument and arrives as arg in OnStoryLoadEnd.
            IResManager.Instance.LoadAsset(path, OnStoryLoadEnd, data, ".prefab", false);
        }
    }

    private void OnStoryLoadEnd(Object o, object arg)
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_OnStoryLoadEnd;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp59(this, o, arg);
            return;
        }
        // The loading panel is closed first, whatever the outcome.
        GUIManager.Instance.DestroyView("LoadingPanel");

        // If the role is gone by now, this returns without raising any callback.
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }

        if (o == null)
        {
            //play error  剧情预制件为空
            if (onPlayStoryFinish != null)
            {
                //当前剧情播放的结果，error 0 播放完毕， 1 未找到预制件结束剧情， 2 地图和剧情不符结束不符
                onPlayStoryFinish(1);
            }
            return;
        }
        mCGObj = o;
        // With autoPlay false the prefab is held in mCGObj, and onPrepareStory is raised so that
        // the caller can start it through ManualPlay.
        if (mAutoPlay)
        {
            ManualPlay();
        }else
        {
            if (onPrepareStory != null)
            {
                onPrepareStory();
            }
        }
    }

    public void ManualPlay()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_ManualPlay;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (mCGObj != null)
        {
            // The prefab root must carry a Cutscene component. PlayEnd is passed as its completion
            // callback.
            var storyObj = Instantiate(mCGObj) as GameObject;
            mCutscene = storyObj.GetComponent<Cutscene>();
            mCutscene.Play(PlayEnd);
            mCGObj = null;
            // StartPlayCG is dispatched only after the cutscene has been told to play.
            ClientEventManager.Instance.DispatchEvent("StartPlayCG", null);
        }
    }

    private void PlayEnd()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_PlayEnd;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (mCutscene != null)
        {
            // The camera is synchronised to this story id before the cutscene object is destroyed.
            CameraManager.Instance.SynchronousCGCamera(mStoryId);
            Destroy(mCutscene.gameObject);
        }
        // Finish is reported with 0 before any state is reset, so listeners still see PlayCGing as
        // true.
        if (onPlayStoryFinish != null)
            onPlayStoryFinish(0);
        CGPausing = false;
        PlayCGing = false;
        GameSoundManager.Instance.UpdateMuteAudio = false;
        CGRole = null;
        mCGObj = null;

        // PlayEnd and Stop both reset GameTools.TimeScale to 1.
        GameTools.TimeScale = 1f;

        // Only the instantiated copies are destroyed; the loaded originals are just dropped from
        // the dictionary.
        foreach (var dic in mModleDic)
        {
            if (dic.Value != null && dic.Value.modle != null)
            {
                Destroy(dic.Value.modle);
            }
        }
        mModleDic.Clear();
    }

    /// <summary>
    /// Unlike PlayEnd, Stop raises no onPlayStoryFinish callback and leaves mModleDic and its
    /// instances in place.
    /// </summary>
    public void Stop()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Stop;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (mCutscene != null)
        {
            CGPausing = false;
            mCutscene.Stop();
            if (mCutscene != null)
            {
                Destroy(mCutscene.gameObject);
            }
            mCutscene = null;
        }
        PlayCGing = false;
        GameSoundManager.Instance.UpdateMuteAudio = false;
        CGRole = null;
        mCGObj = null;
        GameTools.TimeScale = 1f;
    }

    public void Pause()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Pause;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }

        // Pause, Resume, PlayReverse and StoryLength have no effect, or return 0, until ManualPlay
        // has created a cutscene.
        if (mCutscene != null)
        {
            CGPausing = true;
            mCutscene.Pause();
            // The event carries true here and false from Resume.
            ClientEventManager.Instance.DispatchEvent("MovieInCGPauseEvent", true);
        }
    }

    public void Resume()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Resume;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (mCutscene != null)
        {
            CGPausing = false;
            mCutscene.Resume();
            ClientEventManager.Instance.DispatchEvent("MovieInCGPauseEvent", false);
        }
    }

    public void PlayReverse()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_PlayReverse;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (mCutscene != null)
        {
            mCutscene.PlayReverse();
        }
    }

    public float StoryLength()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_StoryLength;
        if (__gen_delegateBridge != null)
        {
            return __gen_delegateBridge.__Gen_Delegate_Imp460(this);
        }
        if (mCutscene != null)
        {
            return mCutscene.length;
        }
        return 0;
    }

    /// <summary>
    /// Drops the cutscene and the pending prefab without touching the flags, sound muting or time
    /// scale.
    /// </summary>
    public void Clear()
    {
        XLua.DelegateBridge __gen_delegateBridge = __Hotfix0_Clear;
        if (__gen_delegateBridge != null)
        {
            __gen_delegateBridge.__Gen_Delegate_Imp10(this);
            return;
        }
        if (mCutscene != null)
        {
            Destroy(mCutscene.gameObject);
        }
        mCutscene = null;
        mCGObj = null;
    }


    /// <summary>
    /// Called from C# into Lua. The code here raises only 0, on finish, and 1, when the story
    /// prefab failed to load.
    /// </summary>
    [CSharpCallLua]
    public delegate void OnPlayStoryFinish(int error);

    [CSharpCallLua]
    public delegate void OnPrepareStory();
}
