/*
 * Keeps a client-side registry of scene units keyed by server ObjID in UnitObjectDic, with the
 * local role exposed as mRoleObject, and answers lookups, proximity searches and HUD or visibility
 * updates by walking that dictionary. Awake publishes the instance and requests an effect prefab
 * whose load callback stores it in mEnableCollectObj. The player and unit show flags are pushed to
 * every matching unit through ShowModel, skipping units whose RoleHide property is positive. A
 * list of enterable chapter IDs raises a TaskChanged event when it changes. ClearAllUnit tears the
 * unit containers, subscribers and queued world objects down at the end of a game.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;

#endregion

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public partial class UnitObjectManager : MonoBehaviour
{
    /// <summary>
    /// Both show flags let the setters return early, so ShowModel is only called when the requested
    /// state differs from the stored one.
    /// </summary>
    private bool mShowPlayer = true;
    private bool mShowUnit = true;

    private int mClientCreatObjIndex = 300;
    private List<IUnitObject> mHideNpcList = Allocator.CreateList<IUnitObject>();
    private Dictionary<SysUtils.ObjID, long> mNotLoadCacheNpcList = Allocator.CreateDictionary<SysUtils.ObjID, long>();
    private List<long> mQuestCanEnterChapter = new List<long>();
    private List<SysUtils.ObjID> mRemoveQueue = new List<SysUtils.ObjID>(); //移除队列
    private GameObject mEnableCollectObj;
    SysUtils.ObjID MarryParadePlayerId;

    public AddOrRemoveObj addOrRemoveObj;

    /// <summary>
    /// Main lookup table from server object id to unit; every query and visibility method here
    /// iterates it, and null values are tolerated and skipped.
    /// </summary>
    private Dictionary<SysUtils.ObjID, IUnitObject> UnitObjectDic = new Dictionary<SysUtils.ObjID, IUnitObject>();
    /// <summary>
    /// Separate from UnitObjectDic; ClearAllUnit destroys its entries first and empties it even
    /// when the dictionary is empty.
    /// </summary>
    private List<IUnitObject> UnitObjectList = new List<IUnitObject>();
    /// <summary>
    /// GameObjects held here are destroyed with Unity's Destroy during ClearAllUnit.
    /// </summary>
    private List<GameObject> worldDestroyObj = new List<GameObject>();
    private float shinobidoPickDis = -1f;
    private IUnitObject nearestCarrierNpc;
    private EventNpcObject worldNpc;
    private List<IUnitObject> mMarrySpeakUnitList = new List<IUnitObject>();
    private int destroyIndex;
    private List<IUnitObject> temp = Allocator.CreateList<IUnitObject>();

    public static UnitObjectManager Instance
    {
        get { return _Instance; }
    }

    private void Awake()
    {
        // The instance is set before the asset request, and mEnableCollectObj stays null until
        // OnLoadEnableCollectEffect runs.
        _Instance = this;
        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(new object[] { ResourcesDefine.mCommonEffectPath, "EnableCollect" }),
            OnLoadEnableCollectEffect, null, ".prefab", true);
    }

    public List<long> QuestCanEnterChapter
    {
        get { return mQuestCanEnterChapter; }
    }

    public void Clear()
    {
        // Unlike ClearCanEnterChapter, this clears the chapters without dispatching TaskChanged.
        mQuestCanEnterChapter.Clear();
    }

    public void ClearCanEnterChapter()
    {
        mQuestCanEnterChapter.Clear();
        ClientEventManager.Instance.DispatchEvent("TaskChanged", null);
    }

    public void AddCanEnterChapter(long chapterId)
    {
        // A duplicate chapter id returns here, so no TaskChanged event fires for it.
        if (mQuestCanEnterChapter.Contains(chapterId))
        {
            return;
        }

        mQuestCanEnterChapter.Add(chapterId);
        ClientEventManager.Instance.DispatchEvent("TaskChanged", null);
    }

    public void AddAddOrRemoveObjCall(AddOrRemoveObj callback)
    {
        if (addOrRemoveObj == null)
        {
            addOrRemoveObj = callback;
        }
        else
        {
            // Delegates combine, so adding the same callback twice makes it run twice per
            // invocation.
            addOrRemoveObj += callback;
        }
    }

    public void RemoveAddOrRemoveObjCall(AddOrRemoveObj callback)
    {
        // Removal takes off the last matching registration; removing a callback that was never
        // added leaves the delegate unchanged.
        addOrRemoveObj -= callback;
    }

    void OnLoadEnableCollectEffect(UnityEngine.Object o, System.Object obj)
    {
        // The cast throws if the loaded asset is not a GameObject.
        mEnableCollectObj = (GameObject) o;
    }

    public void SetShowPlayer(bool show)
    {
        if (mShowPlayer == show)
        {
            return;
        }

        // Only PlayerObject instances are touched; units with positive RoleHide keep their current
        // model state.
        mShowPlayer = show;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null)
            {
                continue;
            }

            if (!(pair.Value is PlayerObject))
            {
                continue;
            }

            if (pair.Value.DataObject.QueryPropInt("RoleHide") > 0)
            {
                continue;
            }

            pair.Value.ShowModel(show);
        }
    }

    public void SetMarryParade(SysUtils.ObjID configId)
    {
        MarryParadePlayerId = configId;
    }

    public SysUtils.ObjID GetMarryParade()
    {
        return MarryParadePlayerId;
    }

    public void SetShowUnit(bool show)
    {
        if (mShowUnit == show)
        {
            return;
        }

        // This applies to every non-null unit, players included, so the two flags share ShowModel
        // and the later call wins; hiding units and then showing players brings players back while
        // other units stay hidden.
        mShowUnit = show;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null)
            {
                continue;
            }

            if (pair.Value.DataObject.QueryPropInt("RoleHide") > 0)
            {
                continue;
            }

            pair.Value.ShowModel(show);
        }
    }

    public bool GetShowPlayer()
    {
        return mShowPlayer;
    }

    public bool GetShowUnit()
    {
        return mShowUnit;
    }

    public bool GetAutoFight()
    {
        // Each role accessor here falls back to a default (false, 0, or no-op) when the role or
        // its component is absent.
        if (mRoleObject == null || mRoleObject.AutoFightComponent == null)
        {
            return false;
        }

        return mRoleObject.AutoFightComponent.AutoFight;
    }

    public void SetAutoFight(bool b)
    {
        if (mRoleObject == null || mRoleObject.AutoFightComponent == null)
        {
            return;
        }

        mRoleObject.AutoFightComponent.AutoFight = b;
    }

    public void SetGathering(bool b)
    {
        if (mRoleObject == null)
        {
            return;
        }

        mRoleObject.IsGathering = b;
    }

    public bool GetGathering()
    {
        if (mRoleObject == null)
        {
            return false;
        }

        return mRoleObject.IsGathering;
    }
    
    public void SetClientGathering(int i)
    {
        if (mRoleObject == null)
        {
            return;
        }

        mRoleObject.ClientGathering = i;
    }

    public int GetClientGathering()
    {
        if (mRoleObject == null)
        {
            return 0;
        }

        return mRoleObject.ClientGathering;
    }

    public RoleObject mRoleObject { get; private set; } //角色controller


    public Dictionary<SysUtils.ObjID, IUnitObject> UnitObjects
    {
        get { return UnitObjectDic; }
    }

    public string RoleMiniPositionX
    {
        get
        {
            if (mRoleObject == null)
            {
                // The fallback is the string "0", matching the string type of the mini-map
                // coordinate.
                return "0";
            }

            return mRoleObject.MiniPositionX;
        }
    }

    public string RoleMiniPositionZ
    {
        get
        {
            if (mRoleObject == null)
            {
                return "0";
            }

            return mRoleObject.MiniPositionZ;
        }
    }

    /** 返回玩家的y 坐标 */
    public float RoleRY()
    {
        if (mRoleObject == null || mRoleObject.Transform == null)
        {
            return 0;
        }

        // Despite the comment above, this is the yaw in degrees from the local rotation, in the 0
        // to 360 range eulerAngles returns, not a position.
        return mRoleObject.Transform.localRotation.eulerAngles.y;
    }

    /** 返回角色的x 坐标 */
    public float RolePX()
    {
        // The guard checks Transform, but the value is read from Position.
        if (mRoleObject == null || mRoleObject.Transform == null)
        {
            return 0;
        }

        return mRoleObject.Position.x;
    }

    /** 返回角色的z 坐标 */
    public float RolePZ()
    {
        if (mRoleObject == null || mRoleObject.Transform == null)
        {
            return 0;
        }

        return mRoleObject.Position.z;
    }

    /** 通过服务器guid获取单位 */
    public IUnitObject FindUnitObject(SysUtils.ObjID ident)
    {
        IUnitObject p;
        // TryGetValue leaves p null on a miss, so an unknown id returns null instead of throwing.
        UnitObjectDic.TryGetValue(ident, out p);
        return p;
    }

    /// <summary>
    /// 游戏结束的时候做一些扫尾工作
    /// </summary>
    public void ClearAllUnit()
    {
        // The removal queue is dropped before anything is destroyed, so no queued removal runs
        // against units destroyed here.
        mRemoveQueue.Clear();
        if (UnitObjectList != null && UnitObjectList.Count > 0)
        {
            for (int i = 0; i < UnitObjectList.Count; i++)
            {
                if (UnitObjectList[i] != null)UnitObjectList[i].DestroyObject();
            }
            UnitObjectList.Clear();
        }

        // An empty dictionary returns here, leaving mRoleObject, the not-loaded NPC cache,
        // subscribers and worldDestroyObj as they are.
        if (UnitObjectDic == null || UnitObjectDic.Count == 0)
        {
            return;
        }

        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value != null)
            {
                pair.Value.DestroyObject();
            }
        }

        // The role reference is cleared along with the dictionary so role accessors fall back to
        // their defaults afterwards.
        mRoleObject = null;
        UnitObjectDic.Clear();
        mNotLoadCacheNpcList.Clear();
        // Subscribers are dropped, so listeners must register again through AddAddOrRemoveObjCall
        // for the next game.
        addOrRemoveObj = null;

        int destroyCount = worldDestroyObj.Count;
        for (int i = 0; i < destroyCount; i++)
        {
            Destroy(worldDestroyObj[i]);
        }
        worldDestroyObj.Clear();
    }

    /// <summary>
    /// 通过配置ID获取对象 
    /// </summary>
    public IUnitObject FindUnitObjectByConfigId(long configId)
    {
        // Linear scan that returns the first unit with the config id in dictionary enumeration
        // order; if several units share it, which one comes back is not fixed.
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null)
            {
                continue;
            }

            if (pair.Value.ConfigId == configId)
            {
                return pair.Value;
            }
        }

        return null;
    }

    public void RemoveTeamPlayerStatus(long leaderID)
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null || pair.Value.DataObject == null)
            {
                continue;
            }

            // Every unit whose LeaderID equals the given leader gets its HUD switched to PLAYER
            // with the flag true; others are untouched.
            if (pair.Value.DataObject.QueryPropInt64

            ("LeaderID") == leaderID)

            {
                if (pair.Value.HudComponent != null)
                {
                    pair.Value.HudComponent.ChangeTeam(HUDManager.HUDType.PLAYER, true);
                }
            }
        }
    }

    public void SetRoleWorldWarCampChange()
    {
        if (mRoleObject == null)
        {
            return;
        }

        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null || pair.Value.HudComponent == null)
            {
                continue;
            }

            if (pair.Value is PlayerObject)
            {
                // Players in the role's world-war camp show as PLAYER with flag false and all
                // others as ENEMY_PLAYER with true; traps refresh their visual, and other unit
                // types are skipped.
                if (pair.Value.mWorldWarCamp == mRoleObject.mWorldWarCamp)
                {
                    pair.Value.HudComponent.ChangeTeam(HUDManager.HUDType.PLAYER, false);
                }
                else
                {
                    pair.Value.HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
                }
            }
            else if (pair.Value is TrapNpcObject)
            {
                pair.Value.OnWorldWarTrapVisual(null);
            }
        }
    }

    /// <summary>
    /// 寻找距离角色最近的单位
    /// </summary>
    public IUnitObject FindNearestUnitObject()
    {
        if (mRoleObject == null)
        {
            return null;
        }

        // A distance of -1 means no candidate yet, so the first non-role unit is always taken.
        float distance = -1;
        IUnitObject unitObject = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject obj = pair.Value;
            if (obj == null)
            {
                continue;
            }

            if (obj is RoleObject)
            {
                continue;
            }

            float curDis = Vector3.Distance(obj.Position, mRoleObject.Position);
            // Ties keep the earlier unit: distances 5, 3, 3 select the first unit at 3.
            if (distance >= 0 && distance <= curDis)
            {
                continue;
            }

            distance = curDis;
            unitObject = obj;
        }

        return unitObject;
    }

    /// <summary>
    /// 检查周围是否有仇敌公会成员
    /// </summary>
    /// <param name="unitObject">中心单位</param>
    /// <param name="distance">距离</param>
    public bool CheckGuildEnemyInAround(IUnitObject unitObject, float distance)
    {
        if (mRoleObject == null)
        {
            return false;
        }

        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject obj = pair.Value;
            if (obj == null || obj.DataObject == null)
            {
                continue;
            }

            // Only players in a guild that GuildHostileDataManager reports as hostile count.
            if (!(obj is PlayerObject))
            {
                continue;
            }

            long guildGuid = pair.Value.GuildGuid;
            if (!GuildHostileDataManager.CheckHostileStateByGuid(guildGuid))
            {
                continue;
            }

            // Distance is measured from unitObject rather than the role, and the check is
            // inclusive, so the centre unit itself counts at distance 0 if it qualifies.
            float curDis = Vector3.Distance(obj.Position, unitObject.Position);
            if (curDis <= distance)
            {
                // Returns at the first qualifying player without scanning the rest.
                return true;
            }
        }

        return false;
    }
}
