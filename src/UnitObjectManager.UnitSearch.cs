/*
 * Keeps a set of proximity and lookup queries over the units in UnitObjectDic, most of them
 * measured from the local role object mRoleObject. The "nearest" scans share one pattern:
 * nearestDistance starts at -1 to mean no candidate yet, and a strict greater-than comparison
 * means a tie keeps whichever unit was enumerated first. OnUpdate drives the per-frame work: it
 * applies queued removals, updates every unit, then runs frame-throttled checks. Those checks
 * report their results through ClientEventManager events such as FindEventNpcEvent,
 * FindLordDoorEvent, NarutoCarrierEvent and Find15PVPGatherNpc, dispatched once the scan has
 * finished. Lookup helpers by RGuid, name, ident and config id are plain linear scans that return
 * the first or last match, as each method notes.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UnitObjectManager : MonoBehaviour
{
    /// <summary>
    /// Returns the closest unit whose NpcType property equals 223, with no distance limit, or null
    /// if there is no role object or no such unit.
    /// </summary>
    public IUnitObject FindNearestAdventureGroupUnitObject()
    {
        if (mRoleObject == null)
        {
            return null;
        }
        float nearestDistance = -1f;
        IUnitObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null)
            {
                continue;
            }
            int npcType = unit.DataObject.QueryPropInt("NpcType");
            if (!npcType.Equals(223))
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = unit;
            }
        }
        return nearest;
    }

    private void AdventureGroupSceneEntry()
    {
        // Runs only on frames whose number is a multiple of 20, so the quest scan below runs at
        // most once every 20 frames.
        if (Time.frameCount % 20 != 0 || mRoleObject == null)
        {
            return;
        }
        IUnitObject adventureNpc = FindNearestAdventureGroupUnitObject();
        if (adventureNpc == null)
        {
            return;
        }
        // Entry threshold in world units; the comparison below is strict, so a distance of 0.8
        // dispatches and a distance of exactly 1.0 does not.
        float enterRange = 1f;
        IUnitObject configUnit = FindUnitObjectByConfigId(adventureNpc.mConfig);
        bool hasTask = false;
        // The task condition holds when any QuestRecord row's column 0 equals the DoingTaskLimit
        // that TeamSceneData gives for the found NPC's mConfig; one matching row is enough.
        BrilaNo.Interface.IGameSceneObj roleData = mRoleObject.DataObject;
        if (roleData.FindRecord("QuestRecord"))
        {
            int rows = roleData.GetRecordRows("QuestRecord");
            if (rows > 0)
            {
                for (int row = 0; row < rows; row++)
                {
                    long questId = roleData.QueryRecordInt64("QuestRecord", row, 0);
                    if (questId == TeamSceneData.GetInfoByNpcID(adventureNpc.mConfig).DoingTaskLimit)
                    {
                        hasTask = true;
                    }
                }
            }
        }
        // The distance is measured to the unit returned by FindUnitObjectByConfigId, not to
        // adventureNpc itself, and the event carries adventureNpc as its payload.
        if (hasTask && configUnit != null)
        {
            float distance = Vector3.Distance(configUnit.Position, mRoleObject.Position);
            if (distance < enterRange)
            {
                ClientEventManager.Instance.DispatchEvent("EnterAdventureGroupScene", adventureNpc);
            }
        }
    }

    /// <summary>
    /// Skips role and player objects, units whose Dead property is 1, and units that are not
    /// SelfVisible, then returns the closest remaining unit whose ConfigId matches.
    /// </summary>
    public IUnitObject FindNearestUnitObjectByConfigId(long configId)
    {
        if (mRoleObject == null)
        {
            return null;
        }
        float nearestDistance = -1f;
        IUnitObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || unit.DataObject == null)
            {
                continue;
            }
            if (unit is RoleObject || unit is PlayerObject || unit.DataObject.QueryPropInt("Dead") == 1)
            {
                continue;
            }
            if (unit.ConfigId == configId && unit.SelfVisible)
            {
                float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
                if (nearestDistance < 0f || nearestDistance > distance)
                {
                    nearestDistance = distance;
                    nearest = unit;
                }
            }
        }
        return nearest;
    }

    /// <summary>
    /// Returns the closest unit whose Script is "GroupPKGatherNpc", at any distance;
    /// FindGatherNpcEvent applies the same filter but adds a range limit.
    /// </summary>
    public IUnitObject Find15PVPNearestUnitObjectByident()
    {
        if (mRoleObject == null)
        {
            return null;
        }
        float nearestDistance = -1f;
        IUnitObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || !unit.Script.Equals("GroupPKGatherNpc"))
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = unit;
            }
        }
        return nearest;
    }

    /// <summary>
    /// Compares only the m_nIdent part of each unit's Ident and keeps scanning after a hit, so if
    /// several units match, the last one in enumeration order is returned.
    /// </summary>
    public IUnitObject FindLiveCollectNpc(uint m_nIdent)
    {
        if (mRoleObject == null)
        {
            return null;
        }
        IUnitObject found = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null)
            {
                continue;
            }
            SysUtils.ObjID ident = unit.Ident;
            if (ident.m_nIdent == m_nIdent)
            {
                found = unit;
            }
        }
        return found;
    }

    /// <summary>
    /// Does nothing when there is no role object or it has no AnimatorComponent.
    /// </summary>
    public void PlayerAttack2Idle()
    {
        if (mRoleObject != null && mRoleObject.AnimatorComponent != null)
        {
            mRoleObject.AnimatorComponent.BossDieCameraAttack2Idle();
        }
    }

    public void Check15V15GatherNpc()
    {
        // The three gather and carrier scans run only in the PVP15Scene and NarutoBattleScene
        // modes, and then only on every 10th frame.
        if (GameSceneManager.Instance.SceneModel() != SceneMode.PVP15Scene && GameSceneManager.Instance.SceneModel() != SceneMode.NarutoBattleScene)
        {
            return;
        }
        if (Time.frameCount % 10 == 0)
        {
            FindGatherNpcEvent();
            FindNarutoBattleGather();
            FindNarutoBattleCarrier();
        }
    }

    /// <summary>
    /// Lazily loads and caches the pickup range, treating -1 as not yet loaded; a missing or empty
    /// ShinobidoPickDis entry gives 1.
    /// </summary>
    public float GetShinobidoGatherDis()
    {
        if (shinobidoPickDis != -1f)
        {
            return shinobidoPickDis;
        }
        string value = GameData.GetGameData("ShinobidoPickDis");
        if (string.IsNullOrEmpty(value))
        {
            shinobidoPickDis = 1f;
        }
        else
        {
            shinobidoPickDis = GameTools.FloatParse(value);
        }
        return shinobidoPickDis;
    }

    /// <summary>
    /// Finds the closest "GroupPKGatherNpc" unit within the pickup range and dispatches
    /// Find15PVPGatherNpc with its Ident boxed as an object; nothing is dispatched when none is in
    /// range.
    /// </summary>
    public void FindGatherNpcEvent()
    {
        if (mRoleObject == null)
        {
            return;
        }
        float gatherRange = GetShinobidoGatherDis();
        float nearestDistance = -1f;
        IUnitObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || !unit.Script.Equals("GroupPKGatherNpc"))
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            // The range is inclusive: with range 1.5, units at 1.2 and 0.9 are both kept and 0.9
            // wins, while a unit at 1.6 is skipped.
            if (gatherRange < distance)
            {
                continue;
            }
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = unit;
            }
        }
        if (nearest == null)
        {
            return;
        }
        if (gatherRange >= nearestDistance)
        {
            ClientEventManager.Instance.DispatchEvent("Find15PVPGatherNpc", (object)nearest.Ident);
        }
    }

    /// <summary>
    /// Builds a new list on each call from every unit whose Script is "EventNpc", in dictionary
    /// enumeration order, with no distance filter.
    /// </summary>
    public List<IUnitObject> GetAllLingdangNpcs()
    {
        List<IUnitObject> result = new List<IUnitObject>();
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit != null && unit.Script == "EventNpc")
            {
                result.Add(unit);
            }
        }
        return result;
    }

    /// <summary>
    /// Like FindGatherNpcEvent, but the candidates are EventNpcObject units whose
    /// npcConfigData.GatherType is 2, and the NPC object itself is the event payload.
    /// </summary>
    public void FindNarutoBattleGather()
    {
        if (mRoleObject == null)
        {
            return;
        }
        float gatherRange = GetShinobidoGatherDis();
        float nearestDistance = -1f;
        EventNpcObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || !(unit is EventNpcObject))
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            if (gatherRange < distance)
            {
                continue;
            }
            EventNpcObject eventNpc = unit as EventNpcObject;
            if (eventNpc == null || eventNpc.npcConfigData == null || eventNpc.npcConfigData.GatherType != 2)
            {
                continue;
            }
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = eventNpc;
            }
        }
        if (nearest == null)
        {
            return;
        }
        if (gatherRange >= nearestDistance)
        {
            ClientEventManager.Instance.DispatchEvent("NarutoGatherEvent", nearest);
        }
    }

    /// <summary>
    /// Tracks the closest boardable carrier in nearestCarrierNpc and dispatches NarutoCarrierEvent
    /// when that choice changes, passing null to mean no carrier.
    /// </summary>
    public void FindNarutoBattleCarrier()
    {
        if (mRoleObject == null)
        {
            return;
        }
        // A role that is already a carrier, is changing resource or is dead gets one null event to
        // clear the current choice; later calls stay silent while nearestCarrierNpc is null.
        if (mRoleObject.mIsCarrier || mRoleObject.ChangeResource || mRoleObject.IsDead)
        {
            if (nearestCarrierNpc != null)
            {
                nearestCarrierNpc = null;
                ClientEventManager.Instance.DispatchEvent("NarutoCarrierEvent", null);
            }
            return;
        }
        float nearestDistance = -1f;
        IUnitObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || !(unit is CarrierNpcObject))
            {
                continue;
            }
            CarrierNpcObject carrier = unit as CarrierNpcObject;
            if (carrier.IsDead || carrier.skillData == null || carrier.npcConfigData == null)
            {
                continue;
            }
            // A carrier that already has a linkObj is skipped, as is a WorldWarCannon from another
            // mWorldWarCamp or one whose mChargeStatus is false.
            if (carrier.linkObj != null)
            {
                continue;
            }
            if (carrier.Script == "WorldWarCannon" && mRoleObject.mWorldWarCamp != carrier.mWorldWarCamp)
            {
                continue;
            }
            if (carrier.Script == "WorldWarCannon" && !carrier.mChargeStatus)
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            // Each carrier uses its own skillData.GetOnRange as the limit, inclusive of the exact
            // range.
            if (carrier.skillData.GetOnRange < distance)
            {
                continue;
            }
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = unit;
            }
        }
        // When nothing qualifies, the null event is dispatched on every call, even if the previous
        // call already sent null.
        if (nearest == null)
        {
            nearestCarrierNpc = null;
            ClientEventManager.Instance.DispatchEvent("NarutoCarrierEvent", null);
            return;
        }
        // A non-null result is re-dispatched only when it is the first carrier found or its Ident
        // differs from the previous one, so an unchanged nearest carrier fires no event.
        if (nearestCarrierNpc == null)
        {
            ClientEventManager.Instance.DispatchEvent("NarutoCarrierEvent", nearest);
        }
        else if (nearest.Ident != nearestCarrierNpc.Ident)
        {
            ClientEventManager.Instance.DispatchEvent("NarutoCarrierEvent", nearest);
        }
        nearestCarrierNpc = nearest;
    }

    /// <summary>
    /// Returns true when any EventNpcObject with ConfigId 69901032 stands within 0.2 units of npc;
    /// FindCarryUnitObject uses this to skip units carrying the 128 HandleType bit.
    /// </summary>
    public bool FindFireNpc(IUnitObject npc)
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (!(unit is EventNpcObject) || unit == null)
            {
                continue;
            }
            if (unit.ConfigId != 69901032L)
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, npc.Position);
            if (distance < 0.2)
            {
                return true;
            }
        }
        return false;
    }

    public void CheckBigWorldEventNpc()
    {
        // Throttled to every 20th frame; the carry scan also requires the role not to be
        // transferring, carrying or sitting, while the lord-door check requires only that it is
        // not transferring.
        if (Time.frameCount % 20 == 0 && mRoleObject != null)
        {
            if (!mRoleObject.IsTransfer && !mRoleObject.isCarryState && !mRoleObject.mSitDownState)
            {
                FindCarryUnitObject();
            }
            if (!mRoleObject.IsTransfer)
            {
                CheckKillLordDoor();
            }
        }
    }

    /// <summary>
    /// Picks the event NPC the role can interact with and always ends in FindEventNpcEvent, passing
    /// null when nothing qualifies or the role is in a blocking state.
    /// </summary>
    public void FindCarryUnitObject()
    {
        if (mRoleObject == null || mRoleObject.AnimatorComponent == null || mRoleObject.ChangeModelState || mRoleObject.ChangeResource)
        {
            FindEventNpcEvent(true, null);
            return;
        }
        if (mRoleObject.AnimatorComponent.isPutDown)
        {
            FindEventNpcEvent(true, null);
            return;
        }
        float nearestDistance = -1f;
        EventNpcObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || unit.DataObject == null || unit.ModelObject == null || !unit.SelfVisible)
            {
                continue;
            }
            if (!(unit is EventNpcObject))
            {
                continue;
            }
            EventNpcObject eventNpc = unit as EventNpcObject;
            if (eventNpc.npcConfigData == null)
            {
                continue;
            }
            float npcDistance = Vector3.Distance(eventNpc.Position, mRoleObject.Position);
            // CheckDistance accepts the distance only inside the band between SpringRange and
            // DoubleTestRange, whichever of the two is larger.
            if (!CheckDistance(npcDistance, eventNpc.npcConfigData.SpringRange, eventNpc.npcConfigData.DoubleTestRange))
            {
                continue;
            }
            int handleType = unit.DataObject.QueryPropInt("HandleType");
            // A unit qualifies only if at least one of HandleType bits 1, 2, 16, 64 or 128 is set;
            // bit 2 alone adds no further checks below.
            if ((handleType & 1) == 0 && (handleType & 2) == 0 && (handleType & 128) == 0 && (handleType & 16) == 0 && (handleType & 64) == 0)
            {
                continue;
            }
            // Bits 16, 1 and 64 are each rejected while auto-fight is on; bit 1 also requires that
            // the unit's CarryObject property is null.
            if ((handleType & 16) != 0)
            {
                if (GetAutoFight())
                {
                    continue;
                }
                if (eventNpc.npcConfigData == null)
                {
                    continue;
                }
            }
            if ((handleType & 1) != 0)
            {
                if (GetAutoFight())
                {
                    continue;
                }
                SysUtils.ObjID carryObject = unit.DataObject.QueryPropObject("CarryObject");
                if (!carryObject.IsNull())
                {
                    continue;
                }
            }
            // A sittable unit with free seats and a CheckSitAble result other than -1 replaces the
            // current best outright, skips the facing test, and sets nearestDistance to that
            // CheckSitAble value; later units can displace it only by being closer than that
            // value.
            if ((handleType & 64) != 0)
            {
                if (GetAutoFight())
                {
                    continue;
                }
                if (eventNpc.GetSitDownNum() >= eventNpc.SitMaxNum)
                {
                    continue;
                }
                float sitDistance = eventNpc.CheckSitAble();
                if (sitDistance == -1f)
                {
                    continue;
                }
                nearestDistance = sitDistance;
                nearest = eventNpc;
                continue;
            }
            if ((handleType & 128) != 0 && FindFireNpc(unit))
            {
                continue;
            }
            // The dot product of the normalized direction and the role's forward vector is below 0
            // only for units behind the role, so anything within 90 degrees of forward passes; a
            // unit at exactly the role's position normalizes to zero, gives 0, and also passes.
            Vector3 toUnit = unit.Position - mRoleObject.Position;
            float facing = Vector3.Dot(toUnit.normalized, mRoleObject.Transform.forward);
            if (facing < 0f)
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = eventNpc;
            }
        }
        if (nearest == null)
        {
            FindEventNpcEvent(true, null);
            return;
        }
        FindEventNpcEvent(true, nearest);
    }

    /// <summary>
    /// With flag false, null is dispatched but eventNpc is still stored in worldNpc, so the stored
    /// value and the event payload can differ.
    /// </summary>
    private void FindEventNpcEvent(bool flag, EventNpcObject eventNpc)
    {
        if (flag)
        {
            ClientEventManager.Instance.DispatchEvent("FindEventNpcEvent", eventNpc);
        }
        else
        {
            ClientEventManager.Instance.DispatchEvent("FindEventNpcEvent", null);
        }
        worldNpc = eventNpc;
    }

    /// <summary>
    /// Bound order does not matter: springRange 5 and doubleRange 2 accept any dis from 2 to 5
    /// inclusive, and equal bounds accept only that exact distance.
    /// </summary>
    public bool CheckDistance(float dis, float springRange, float doubleRange)
    {
        if (springRange > doubleRange)
        {
            return dis >= doubleRange && dis <= springRange;
        }
        return dis >= springRange && dis <= doubleRange;
    }

    /// <summary>
    /// Dispatches FindLordDoorEvent on every call, with the closest in-front event NPC within its
    /// SpringRange whose task and scene records qualify, or null when none does.
    /// </summary>
    public void CheckKillLordDoor()
    {
        if (mRoleObject == null || mRoleObject.AnimatorComponent == null || mRoleObject.ChangeModelState || mRoleObject.ChangeResource)
        {
            ClientEventManager.Instance.DispatchEvent("FindLordDoorEvent", null);
            return;
        }
        float nearestDistance = -1f;
        EventNpcObject nearest = null;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit == null || unit.DataObject == null || unit.ModelObject == null || !unit.SelfVisible)
            {
                continue;
            }
            if (!(unit is EventNpcObject))
            {
                continue;
            }
            EventNpcObject eventNpc = unit as EventNpcObject;
            if (eventNpc.npcConfigData == null)
            {
                continue;
            }
            // NPCs without TaskIds are skipped before the record checks in GetReceiveTask are
            // reached.
            if (eventNpc.npcConfigData.TaskIds == null || eventNpc.npcConfigData.TaskIds.Length == 0)
            {
                continue;
            }
            if (!GetReceiveTask(eventNpc.npcConfigData.TaskIds, eventNpc.ConfigId))
            {
                continue;
            }
            float npcDistance = Vector3.Distance(eventNpc.Position, mRoleObject.Position);
            if (npcDistance > eventNpc.npcConfigData.SpringRange)
            {
                continue;
            }
            Vector3 toUnit = unit.Position - mRoleObject.Position;
            float facing = Vector3.Dot(toUnit.normalized, mRoleObject.Transform.forward);
            if (facing < 0f)
            {
                continue;
            }
            float distance = Vector3.Distance(unit.Position, mRoleObject.Position);
            if (nearestDistance < 0f || nearestDistance > distance)
            {
                nearestDistance = distance;
                nearest = eventNpc;
            }
        }
        if (nearest == null)
        {
            ClientEventManager.Instance.DispatchEvent("FindLordDoorEvent", null);
            return;
        }
        ClientEventManager.Instance.DispatchEvent("FindLordDoorEvent", nearest);
    }

    /// <summary>
    /// True only when KillLordSceneRec holds config and some QuestRecord row's column 0 equals one
    /// of taskIds; the scene check runs first and relies on the DataObject null check above.
    /// </summary>
    private bool GetReceiveTask(long[] taskIds, long config)
    {
        if (mRoleObject == null || mRoleObject.DataObject == null)
        {
            return false;
        }
        if (!CheckKillLoadRec(config))
        {
            return false;
        }
        if (!mRoleObject.DataObject.FindRecord("QuestRecord"))
        {
            return false;
        }
        int rows = mRoleObject.DataObject.GetRecordRows("QuestRecord");
        if (rows <= 0)
        {
            return false;
        }
        for (int row = 0; row < rows; row++)
        {
            long questId = mRoleObject.DataObject.QueryRecordInt64("QuestRecord", row, 0);
            for (int i = 0; i < taskIds.Length; i++)
            {
                if (questId == taskIds[i])
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Scans column 0 of KillLordSceneRec for config; it dereferences mRoleObject.DataObject
    /// without its own null check, so callers must ensure it is present.
    /// </summary>
    private bool CheckKillLoadRec(long config)
    {
        if (!mRoleObject.DataObject.FindRecord("KillLordSceneRec"))
        {
            return false;
        }
        int rows = mRoleObject.DataObject.GetRecordRows("KillLordSceneRec");
        if (rows <= 0)
        {
            return false;
        }
        for (int row = 0; row < rows; row++)
        {
            long sceneConfig = mRoleObject.DataObject.QueryRecordInt64("KillLordSceneRec", row, 0);
            if (sceneConfig == config)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reuses the mMarrySpeakUnitList field, so a list returned by an earlier call is cleared and
    /// refilled on the next one; it is cleared even on the path that returns null for a missing
    /// role.
    /// </summary>
    public List<IUnitObject> FindMarrySpeakUnitObject()
    {
        mMarrySpeakUnitList.Clear();
        if (mRoleObject == null)
        {
            return null;
        }
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit != null && unit.DataObject != null)
            {
                if (unit.Script.Equals("FunctionNpc") || unit.Script.Equals("PatrolNpc"))
                {
                    mMarrySpeakUnitList.Add(unit);
                }
            }
        }
        return mMarrySpeakUnitList;
    }

    /// <summary>
    /// Returns the first visible, living boss in enumeration order, not the nearest one.
    /// </summary>
    public IUnitObject FindBossUnit()
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit != null && unit.IsBoss && !unit.IsDead && unit.SelfVisible)
            {
                return unit;
            }
        }
        return null;
    }

    public List<IUnitObject> FindKillBossUnit()
    {
        List<IUnitObject> result = new List<IUnitObject>();
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit != null && unit.IsKillBoss)
            {
                result.Add(unit);
            }
        }
        return result;
    }

    /// <summary>
    /// Keeps scanning after a match, so pos holds the position of the last matching unit; because
    /// RGuid must be positive, a rguid of 0 or less never matches and leaves pos at zero.
    /// </summary>
    public bool FindUnitObjectPositionByRGuid(long rguid, out Vector3 pos)
    {
        bool found = false;
        pos = Vector3.zero;
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            // Like FindUnitObjectByRGuid, this line checks DataObject for null.
            if (unit != null && unit.DataObject != null && unit.DataObject.QueryPropInt64("RGuid") == rguid && unit.DataObject.QueryPropInt64("RGuid") > 0L)
            {
                pos = unit.Position;
                found = true;
            }
        }
        return found;
    }

    /// <summary>
    /// Returns the first unit whose RGuid equals rguid; as above, non-positive values never match.
    /// </summary>
    public IUnitObject FindUnitObjectByRGuid(long rguid)
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            IUnitObject unit = pair.Value;
            if (unit != null && unit.DataObject != null && unit.DataObject.QueryPropInt64("RGuid") == rguid && unit.DataObject.QueryPropInt64("RGuid") > 0L)
            {
                return unit;
            }
        }
        return null;
    }

    /// <summary>
    /// Removes only the dictionary entry, leaving UnitObjectList and the unit object itself
    /// untouched.
    /// </summary>
    public void RemoveAUnitByIdent(SysUtils.ObjID ident)
    {
        if (UnitObjectDic.ContainsKey(ident))
        {
            UnitObjectDic.Remove(ident);
        }
    }

    public IUnitObject FindUnitObjectByName(string Name)
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value != null && pair.Value.Name == Name)
            {
                return pair.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches keys with the ObjID == operator during a linear scan, and returns null both for a
    /// missing key and for a key whose value is null.
    /// </summary>
    public IUnitObject FindUnitObjectByIdent(SysUtils.ObjID ident)
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Key == ident)
            {
                if (pair.Value == null)
                {
                    return null;
                }
                return pair.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// A unit counts as alive only if both IsDead is false and its Dead property is not 1; only
    /// NpcObject units with Script "NormalNpc" or "SkillNpc" count.
    /// </summary>
    public bool CheckWatchHasNormalNpc()
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null || pair.Value.DataObject == null)
            {
                continue;
            }
            string script = pair.Value.Script;
            int dead = pair.Value.DataObject.QueryPropInt("Dead");
            if (pair.Value.IsDead || dead == 1)
            {
                continue;
            }
            if (pair.Value is NpcObject && (script == "NormalNpc" || script == "SkillNpc"))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Passes every NpcObject whose Script is "FunctionNpc" to TaskNpcManager, with no distance
    /// filter.
    /// </summary>
    public void UpdateTaskStatus()
    {
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value != null && pair.Value is NpcObject && pair.Value.Script == "FunctionNpc")
            {
                TaskNpcManager.Instance.UpdateTaskNpc(pair.Value);
            }
        }
    }

    public void OnUpdate()
    {
        // Queued removals are applied before UnitObjectDic is enumerated, so units removed this
        // frame are not updated, and the dictionary is not changed while the foreach below runs.
        int removeCount = mRemoveQueue.Count;
        if (removeCount > 0)
        {
            for (int i = 0; i < removeCount; i++)
            {
                RemoveObj(mRemoveQueue[i]);
            }
            mRemoveQueue.Clear();
        }
        foreach (KeyValuePair<SysUtils.ObjID, IUnitObject> pair in UnitObjectDic)
        {
            if (pair.Value == null)
            {
                continue;
            }
            pair.Value.OnUpdate();
        }
        // Units in UnitObjectList are updated separately from the dictionary entries, after them.
        int unitCount = UnitObjectList.Count;
        for (int i = 0; i < unitCount; i++)
        {
            if (UnitObjectList[i] != null)
            {
                UnitObjectList[i].OnUpdate();
            }
        }
        // The proximity checks run after all units have updated, so they see this frame's
        // positions; each applies its own frame-count throttle.
        CheckBigWorldEventNpc();
        Check15V15GatherNpc();
        AdventureGroupSceneEntry();
    }
}
