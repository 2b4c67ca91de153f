/*
 * Singleton MonoBehaviour that runs the overhead HUD layer. Awake registers the instance, finds
 * the HUD and HUDNum canvas roots, and starts two queue animations. LoadHUDPrefabs then issues
 * seven async UI asset loads; their completions fill the HUD and number pools, and the stored
 * callback fires once all seven flags are set. At runtime it keeps a list of registered HUDs,
 * which Update re-sorts every 15 frames to set draw order. It also pools animation objects by type
 * and spawns floating numbers or text images from the number pool, while CleanCache and OnDestroy
 * tear down pools, queues and HUD children.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using XLua;
[Hotfix]
[LuaCallCSharp]
public class HUDManager : MonoBehaviour
{
    /// <summary>
    /// Receives the six HUD prefabs from LoadComplete2 to LoadComplete7; PreloadHUD and CleanCache
    /// work through it.
    /// </summary>
    private HUDPool mHudPool;
    /// <summary>
    /// Initialised with the ImageNum asset in LoadComplete1; GetHudNumInst draws instances from it,
    /// and CleanCache calls UnInit on it.
    /// </summary>
    private HUDNumPool mNumPool;
    public HUDManager.OnLoadEnd mCallback;
    /// <summary>
    /// Registered HUDs. AddHud keeps entries unique, and Update reorders both this list and the
    /// matching sibling order under the HUD root.
    /// </summary>
    private List<HUD> mSortHUDs = new List<HUD>();
    public RectTransform mHUDRoot;
    private Canvas mRootCanvas;
    private RectTransform mHUDNumRoot;

    /// <summary>
    /// One queue of finished animations per type, filled by HUDAnimIntoCache and drained by
    /// GetCacheAnim.
    /// </summary>
    private Dictionary<HUDAnimType, Queue<HUDAnimBase>> animCacheDic = new Dictionary<HUDAnimType, Queue<HUDAnimBase>>();
    public HUD RoleHUD;

    /// <summary>
    /// The field initializer reads HUDAnimManager.Instance when the component object is created,
    /// before Awake runs.
    /// </summary>
    private HUDAnimManager AnimMgr = HUDAnimManager.Instance;
    public QueueMoveAnim QueueMove;
    public QueueAdderAnim QueueAdder;

    private static HUDManager _instance;

    /// <summary>
    /// A value of -1 means the distance has not been read yet; the getters below parse it on first
    /// use.
    /// </summary>
    private float mCameraDistance = -1f;
    private float mNpcNameDistance = -1f;
    private float mFuncIconDistance = -1f;
    /// <summary>
    /// The value is parsed with InvariantCulture, so "12.5" reads the same on any device locale,
    /// and a non-numeric string throws. Any value that is zero or below counts as unread, so such a
    /// config value is parsed again on every access.
    /// </summary>
    public float CameraDistance
    {
        get
        {
            if (mCameraDistance <= 0)
            {
                mCameraDistance = float.Parse(GameData.GetGameData("NameDistance"), CultureInfo.InvariantCulture);
            }
            return mCameraDistance;
        }
    }

    public float NpcNameDistance
    {
        get
        {
            if (mNpcNameDistance <= 0)
            {
                mNpcNameDistance = float.Parse(GameData.GetGameData("NpcNameDistance"), CultureInfo.InvariantCulture);
            }
            return mNpcNameDistance;
        }
    }
    /// <summary>
    /// Reads the "FunIconDistance" key, with the same lazy rule as CameraDistance.
    /// </summary>
    public float FuncIconDistance
    {
        get
        {
            if (mFuncIconDistance <= 0)
            {
                mFuncIconDistance = float.Parse(GameData.GetGameData("FunIconDistance"), CultureInfo.InvariantCulture);
            }
            return mFuncIconDistance;
        }
    }

    /// <summary>
    /// Assigned only in Awake, so this is null until some HUDManager has awoken.
    /// </summary>
    public static HUDManager Instance
    {
        get
        {
            return _instance;
        }
    }
    public List<HUD> SortHUDs
    {
        get
        {
            return mSortHUDs;
        }
    }
    /// <summary>
    /// The Contains check is a linear scan that keeps each HUD in the list at most once.
    /// </summary>
    public void AddHud(HUD hud)
    {
        if (!mSortHUDs.Contains(hud))
            mSortHUDs.Add(hud);
    }
    public void RemoveHud(HUD hud)
    {
        if (!mSortHUDs.Contains(hud))
            return;
        mSortHUDs.Remove(hud);
    }
    /// <summary>
    /// GameObject.Find must locate both paths, or GetComponent is called on null and throws. The
    /// canvas used for camera culling belongs to the HUDNum root, not the HUD root. Both queue
    /// animations are registered with AnimMgr before being started, so Update advances them.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        mHudPool = new HUDPool();
        mNumPool = new HUDNumPool();
        mHUDRoot = GameObject.Find("UIRoot/CanvasExtend/HUD").GetComponent<RectTransform>();
        mHUDNumRoot = GameObject.Find("UIRoot/CanvasExtend/HUDNum").GetComponent<RectTransform>();
        mRootCanvas = mHUDNumRoot.GetComponent<Canvas>();
        QueueMove = AnimMgr.AddAnimate(new QueueMoveAnim()) as QueueMoveAnim;
        QueueMove.Start();
        QueueAdder = AnimMgr.AddAnimate(new QueueAdderAnim()) as QueueAdderAnim;
        QueueAdder.Start();
    }
    /// <summary>
    /// The callback is stored and later invoked from LoadTaskComplete, after all seven assets
    /// report completion.
    /// </summary>
    public void LoadHUDPrefabs(HUDManager.OnLoadEnd callback)
    {
        this.mCallback = callback;
        LoadBloodNum();
    }
    /// <summary>
    /// One completion flag per asset requested in LoadBloodNum.
    /// </summary>
    bool mLoad1 = false;
    bool mLoad2 = false;
    bool mLoad3 = false;
    bool mLoad4 = false;
    bool mLoad5 = false;
    bool mLoad6 = false;
    bool mLoad7 = false;
    /// <summary>
    /// All flags are reset before any load is issued, so a repeated LoadHUDPrefabs waits for all
    /// seven again. Completions may arrive in any order, because each one rechecks every flag.
    /// </summary>
    private void LoadBloodNum()
    {
        mLoad1 = false;
        mLoad2 = false;
        mLoad3 = false;
        mLoad4 = false;
        mLoad5 = false;
        mLoad6 = false;
        mLoad7 = false;
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "ImageNum"), LoadComplete1);
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "HUDNPCUI"), LoadComplete2);
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "HUDUI"), LoadComplete3);
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "HUDITEMUI"), LoadComplete4);
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "HUDMOUI"), LoadComplete5);
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "HUDKillStarNPCUI"), LoadComplete6);
        IResManager.Instance.LoadUIAsset(GameTools.StringBuilder(ResourcesDefine.mHUDPath, "GuildWorldNPCUI"), LoadComplete7);
    }
    /// <summary>
    /// Only the ImageNum asset goes to the number pool; the other six are stored as prefab fields
    /// on the HUD pool.
    /// </summary>
    private void LoadComplete1(UnityEngine.Object o, object obj)
    {
        mLoad1 = true;
        mNumPool.Init(o);
        LoadTaskComplete();
    }
    private void LoadComplete2(UnityEngine.Object o, object obj)
    {
        mLoad2 = true;
        mHudPool.mNpcPrefab = o;
        LoadTaskComplete();
    }
    private void LoadComplete3(UnityEngine.Object o, object obj)
    {
        mLoad3 = true;
        mHudPool.mPlayerprefab = o;
        LoadTaskComplete();
    }
    private void LoadComplete4(UnityEngine.Object o, object obj)
    {
        mLoad4 = true;
        mHudPool.mItemPrefab = o;
        LoadTaskComplete();
    }
    private void LoadComplete5(UnityEngine.Object o, object obj)
    {
        mLoad5 = true;
        mHudPool.mMonsterPrefab = o;
        LoadTaskComplete();
    }
    /// <summary>
    /// Toggles one layer's bit in the culling mask of the camera that renders the HUDNum canvas.
    /// For example, layer 5 has the mask bit 1 &lt;&lt; 5 = 32: show ORs 32 in, and hide clears it
    /// only if bit 5 is currently set. Nothing happens when the canvas or its camera is missing.
    /// </summary>
    public void CameraCullLayer(string layerName, bool show)
    {
        if (mRootCanvas == null || mRootCanvas.worldCamera == null)
            return;

        if (show)
        {
            mRootCanvas.worldCamera.cullingMask |= 1 << LayerMask.NameToLayer(layerName);
        }
        else
        {
            var result = (mRootCanvas.worldCamera.cullingMask >> LayerMask.NameToLayer(layerName)) & 1;
            if (result > 0)
                mRootCanvas.worldCamera.cullingMask &= ~(1 << LayerMask.NameToLayer(layerName));
        }
    }
    private void LoadComplete6(UnityEngine.Object o, object obj)
    {
        mLoad6 = true;
        mHudPool.mKillStarPrefab = o;
        LoadTaskComplete();
    }
    //GuildWorldNPCUI
    private void LoadComplete7(UnityEngine.Object o, object obj)
    {
        mLoad7 = true;
        mHudPool.mGuildWorldPrefab = o;
        LoadTaskComplete();
    }
    /// <summary>
    /// Each completion sets its own flag before calling this method, so the callback runs on
    /// whichever of the seven loads finishes last.
    /// </summary>
    private void LoadTaskComplete()
    {
        if (mLoad1 && mLoad2 && mLoad3 && mLoad4 && mLoad5 && mLoad6 && mLoad7)
        {
            this.mCallback();
        }
    }

    public HUDPool GetHUD()
    {
        return mHudPool;
    }
    public void PreloadHUD()
    {
        mHudPool.PreloadHUd();
    }
    /// <summary>
    /// Returns the first registered HUD whose Owner is the given transform, or null when none
    /// matches.
    /// </summary>
    public HUD GetHUDByOwner(Transform trans)
    {
        HUD hud = null;
        foreach (HUD h in mSortHUDs)
        {
            if (h.Owner == trans)
            {
                hud = h;
                break;
            }
        }
        return hud;
    }
    public Canvas RootImageNumCanvas()
    {
        return mRootCanvas;
    }

    public HUDNumPool GetHudNum()
    {
        return mNumPool;
    }
    public RectTransform GetHUDNumRoot()
    {
        return mHUDNumRoot;
    }
    /// <summary>
    /// The pooled instance is parented to the HUDNum root with worldPositionStays false. Its local
    /// position, rotation and scale are then reset. SetAsLastSibling makes it draw above numbers
    /// spawned earlier.
    /// </summary>
    public HUDImageNumber GetHudNumInst()
    {
        HUDImageNumber hudNum = mNumPool.GetHudBlood();
        RectTransform tranform = hudNum.transform as RectTransform;
        tranform.SetParent(mHUDNumRoot, false);
        tranform.localPosition = Vector3.zero;
        tranform.localRotation = Quaternion.identity;
        tranform.localScale = Vector3.one;
        hudNum.GetComponent<RectTransform>().SetAsLastSibling();
        return hudNum;
    }
    /// <summary>
    /// Reuses a queued animation of the requested type when one exists; otherwise it creates one.
    /// That creation returns null for any type other than ALPHA, MOVE, PIN and SCALE.
    /// </summary>
    public HUDAnimBase GetCacheAnim(HUDAnimType type)
    {
        if (animCacheDic.ContainsKey(type))
        {
            if (animCacheDic[type].Count > 0)
            {
                return animCacheDic[type].Dequeue();
            }
            else
            {
                return MallocNewHudAnim(type);
            }
        }
        else
        {
            return MallocNewHudAnim(type);
        }
    }

    /// <summary>
    /// The queue for a type is created on first use. The same object can be enqueued twice, because
    /// nothing checks for it.
    /// </summary>
    public void HUDAnimIntoCache(HUDAnimBase anim)
    {
        if (animCacheDic.ContainsKey(anim.Type))
        {
            animCacheDic[anim.Type].Enqueue(anim);
        }
        else
        {
            animCacheDic[anim.Type] = new Queue<HUDAnimBase>();
            animCacheDic[anim.Type].Enqueue(anim);
        }
    }

    /// <summary>
    /// Empties the animation cache, the number pool and both queue animations, and passes RoleHUD
    /// to the HUD pool's RemoveCache.
    /// </summary>
    public void CleanCache()
    {
        animCacheDic.Clear();
        mNumPool.UnInit();
        QueueMove.Clear();
        QueueAdder.Clear();
        mHudPool.RemoveCache(RoleHUD);
    }

    private HUDAnimBase MallocNewHudAnim(HUDAnimType type)
    {
        HUDAnimBase anim = null;
        switch (type)
        {
            case HUDAnimType.ALPHA:
                anim = new AlphaAnim();
                break;
            case HUDAnimType.MOVE:
                anim = new MoveAnim();
                break;
            case HUDAnimType.PIN:
                anim = new PinAnim();
                break;
            case HUDAnimType.SCALE:
                anim = new ScaleAnim();
                break;
        }
        return anim;
    }
    /// <summary>
    /// Throttle state for role effects: the last effect type shown and when it was shown.
    /// </summary>
    float mOldTime = 0f;
    string mOldType = "";
    /// <summary>
    /// For the role, repeating the effect type last shown within 0.5 s is dropped. For example,
    /// type X shown at t=10.0 is skipped at t=10.3 but shown again at t=10.6. A different type
    /// shows at once and becomes the new reference. Non-role calls are never throttled and leave
    /// the throttle state alone.
    /// </summary>
    public void ShowHUDEffect(bool isRole, Transform pos, string effectType)
    {
        if (isRole)
        {
            if (mOldType == effectType)
            {
                // The mOldTime > 0 test means nothing is throttled before the first effect has
                // been shown.
                if (mOldTime > 0 && Time.time - mOldTime <= 0.5f) { return; }
                HUDImageNumber hudNum = Instance.GetHudNumInst();
                if (hudNum != null)
                {
                    mOldTime = Time.time;
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.PLAYER_INFO);
                    hudNum.SetTextImage(effectType, isRole);
                    hudNum.SetPosition(pos);
                }
            }
            else
            {
                HUDImageNumber hudNum = Instance.GetHudNumInst();
                if (hudNum != null)
                {
                    mOldType = effectType;
                    mOldTime = Time.time;
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.PLAYER_INFO);
                    hudNum.SetTextImage(effectType, isRole);
                    hudNum.SetPosition(pos);
                }
            }
        }
        else
        {
            HUDImageNumber hudNum = Instance.GetHudNumInst();
            if (hudNum != null)
            {
                hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.ENEMY_INFO);
                hudNum.SetTextImage(effectType, isRole);
                hudNum.SetPosition(pos);
            }
        }
    }
    /// <summary>
    /// Takes a pooled number and picks its number style and animation from the effect type and
    /// whether the target is the role, then positions it at pos. Effect types without a case fall
    /// to the default branch, which shows a text image keyed by the enum's integer value.
    /// </summary>
    public void ShowBloodNumber(bool isRole, Transform pos, int num, GameDefine.SKILL_EFFECT_TYPE type)
    {
        HUDImageNumber hudNum = Instance.GetHudNumInst();
        if (hudNum == null) return;
        switch (type)
        {
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_DecHP:
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_AppendDamage:
                if (isRole)
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.PLAYER_HURT);
                    hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.PLAYER_HURT);
                }
                else
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.ENEMY_HURT);
                    hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.ENEMY_HURT);
                }
                break;
            // On a non-role target this uses the critical style; on the role it looks the same as
            // ordinary damage.
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_VA:
                if (isRole)
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.PLAYER_HURT);
                    hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.PLAYER_HURT);
                }
                else
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.CRITICAL);
                    hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.CRITICAL);
                }
                break;
            // This branch sets only the number type and leaves the instance's animation type
            // unchanged.
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Parry:
                hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.ENEMY_HURT);
                break;
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_AddHP:
                hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.RECOVERY);
                if (isRole)
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                else
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                break;
            // On the role this uses the critical recovery style; on other targets it uses plain
            // recovery.
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_AddHPVA:
                if (isRole)
                {
                    hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.RECOVERY_CRITICAL);
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY_CRITICAL);
                }
                else
                {
                    hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.RECOVERY);
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                break;
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_AddMP:
                hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.PLAYER_MPRECOVERY);
                if (isRole)
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                else
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                break;
            case GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_DecMP:
                hudNum.SetNumber(num, HUDImageNumber.HUD_NUM_TYPE.PLAYER_MPHURT);
                if (isRole)
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                else
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.RECOVERY);
                }
                break;
            default:
                if (isRole)
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.PLAYER_INFO);
                }
                else
                {
                    hudNum.SetAnimationType(HUDImageNumber.HUD_ANIMATION_TYPE.ENEMY_INFO);
                }
                hudNum.SetTextImage((int)type, isRole);
                break;
        }
        hudNum.SetPosition(pos);
    }
    /// <summary>
    /// Children are first collected into a list and then destroyed. After that, AnimMgr is cleared,
    /// which also drops the queue animations started in Awake.
    /// </summary>
    public void OnDestroy()
    {
        mSortHUDs.Clear();
        if (mHUDRoot == null)
            return;
        List<GameObject> objList = new List<GameObject>();
        for (int i = mHUDRoot.childCount - 1; i >= 0; i--)
        {
            objList.Add(mHUDRoot.GetChild(i).gameObject);
        }
        foreach (GameObject go in objList)
        {
            Destroy(go);
        }
        objList.Clear();
        AnimMgr.Clear();
    }
    /// <summary>
    /// Animations advance every frame, but sorting runs only on frames divisible by 15. HUDSort
    /// puts larger GetLength values first, and SetSiblingIndex(i) makes later siblings draw on top,
    /// so the smallest value ends up frontmost. For example, lengths 30, 10 and 20 become 30, 20,
    /// 10, and the HUD with length 10 becomes the last sibling.
    /// </summary>
    private void Update()
    {
        AnimMgr.Update();
        if (Time.frameCount % 15 != 0)
            return;
        if (mSortHUDs.Count > 1)
        {
            mSortHUDs.Sort(new HUDSort());
            int count = mSortHUDs.Count;
            for (var i = 0; i < count; i++)
            {
                if (mSortHUDs[i] != null && mSortHUDs[i].RTransform() != null)
                    mSortHUDs[i].RTransform().SetSiblingIndex(i);
            }
        }
    }

    /// <summary>
    /// Only the two root objects change layer; children keep their own layers. Whether a layer is
    /// drawn depends on the camera's culling mask, which CameraCullLayer edits.
    /// </summary>
    public void SetHUDState(bool val)
	{
		if (val)
		{
            mHUDRoot.gameObject.layer = LayerMask.NameToLayer("HUD");
            mHUDNumRoot.gameObject.layer = LayerMask.NameToLayer("HUD");
        }
		else
		{
            mHUDRoot.gameObject.layer = LayerMask.NameToLayer("InVisible");
            mHUDNumRoot.gameObject.layer = LayerMask.NameToLayer("InVisible");
        }
    }

    /// <summary>
    /// Calls UpdateInfomation on every non-null registered HUD, in current list order.
    /// </summary>
    public void ResetAllHudInfomation()
    {
		if(mSortHUDs.Count<1)
		{
            return;
        }
        for (var i = 0; i < mSortHUDs.Count; i++)
        {
			if(mSortHUDs[i]==null)
            {
                continue;
            }
			mSortHUDs[i].UpdateInfomation();
        }
    }

    /// <summary>
    /// Name colour of an NPC HUD, the quality that HUDNpc maps to a colour: 3 is red (#ff0000),
    /// 2 the green #54de7b, 1 the remaining one.
    /// </summary>
    public enum HUDNpcQUA { BLUE = 1, GREEN = 2, RED = 3 }

    public enum HUDType
    {
        NONE,
        ITEM,
        NPC,
        PLAYER,
        TEAM_PLAYER,
        ENEMY_PLAYER,
        BOSS,
        ROLE,
        MONSTER,
        KILLSTARNPC,
        GUILDWORLDNPC
    }

    public enum GrayStatus
    {
        NONE = 0,
        GRAY = 1,
    }

    /// <summary>
    /// Signature of the callback that LoadHUDPrefabs stores and LoadTaskComplete invokes.
    /// </summary>
    public delegate void OnLoadEnd();
}
