/*
 * Answers targeting questions for the manager's units. The ring, ball and rectangle queries, plus
 * a rectangle variant anchored on a separate transform, walk UnitObjectDic and drop dead units,
 * the caster itself, and NPCs that fail the script, type, state and lock filters. They then ask
 * IsTeam whether each remaining unit is on the caster's side before testing its position against
 * the shape. IsTeam holds the hostility rules: it runs the carrier and convoy checks first, then
 * either the general force/guild rules (with CheckCanAttack for player pairs) or a per-activity
 * camp comparison chosen by the target's ForceState. CheckCanGather and CheckAllViewNpcCanGather
 * turn on or off a per-NPC effect that marks gather NPCs needed by a started quest step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SysUtils;
using XLua;
using BrilaNo.Interface;

public partial class UnitObjectManager : MonoBehaviour
{
    /// <summary>
    /// Static manager reference, null until assigned.
    /// </summary>
    private static UnitObjectManager _Instance = null;

    /// <summary>
    /// Callback signature carrying a unit object and a bool flag; the parameter named objId holds
    /// the IUnitObject itself.
    /// </summary>
    public delegate void AddOrRemoveObj(IUnitObject objId, bool flag);

    /// <summary>
    /// Collects non-team units whose XZ position passes GameTools.InRing around a center moved fDis
    /// along forward from pos. Example: pos (0,0,0), forward (0,0,1) and fDis 3 give center (0,3)
    /// on the XZ plane, and height is ignored. Unlike the ball and rect queries, NPCs are not
    /// checked here for CantBeLtdLock, ExclusiveGUID, CurState or NpcItem lockability.
    /// </summary>
    public List<IUnitObject> GetEnemysInRing(IUnitObject unitObj, Vector3 pos, Vector3 forward, float radius1, float radius2, float fDis)
    {
        // Results are written into the list obtained from temp, which is cleared first. If temp
        // hands back the same instance on every call, a caller must copy a result before running
        // another query.
        var list = temp;
        list.Clear();
        var p = pos + forward * fDis;
        foreach (var mys in UnitObjectDic)
        {
            if (mys.Value.IsDead)
            {
                continue;
            }
            if (mys.Value == unitObj)
            {
                continue;
            }
            // An NPC stays in only if its Script is one of the listed kinds, its NpcType is not 5,
            // 9 or 17, and it has no animator reporting isBorn. Any other NPC is skipped, while
            // non-NPC units bypass this block.
            if (mys.Value is NpcObject)
            {
                string sc = mys.Value.Script;
                int nType = mys.Value.NpcType;
                if (sc == "NormalNpc" || sc == "SkillNpc" || sc == "GuideNpc" ||
                  sc == "SummonNpc" || sc == "NinjaArenaNpc" || sc == "ConvoyNpc" ||
                  sc == "ShadowNpc" || sc == "WorldWarMounts" || sc == "Mounts" || sc == "WorldWarCannon" ||
                  sc == "WorldWarBattleNpc" || sc == "BonfireAffectNpc"||sc== "GroupPKNpc")
                {
                    if (nType != 5 &&
                        nType != 9 &&
                        nType != 17)
                    {
                        if (mys.Value.AnimatorComponent != null && mys.Value.AnimatorComponent.isBorn)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            // A true result from IsTeam means the unit is not hostile to the caster, so it is left
            // out of the enemy list.
            if (Instance.IsTeam(unitObj, mys.Value))
            {
                continue;
            }
            // Both points are projected onto XZ, so the ring test is flat.
            var tp = new Vector2(p.x, p.z);
            var targetpos = new Vector2(mys.Value.Transform.position.x, mys.Value.Transform.position.z);
            var b = GameTools.InRing(tp, radius1, radius2, targetpos);
            if (b)
            {
                list.Add(mys.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// Follows the same pattern as the ring query but tests 3D positions with GameTools.InBall
    /// around pos + forward * fDis. It applies the stricter NPC filters it shares with
    /// GetEnemysInRect.
    /// </summary>
    public List<IUnitObject> GetEnemysInBall(IUnitObject unitObj, Vector3 pos, Vector3 forward, float radius, float fDis)
    {
        var list = temp;
        list.Clear();
        var p = pos + forward * fDis;

        foreach (var mys in UnitObjectDic)
        {
            if (mys.Value.IsDead)
            {
                continue;
            }
            if (mys.Value == unitObj)
            {
                continue;
            }
            if (mys.Value is NpcObject)
            {
                string sc = mys.Value.Script;
                int nType = mys.Value.NpcType;

                // A positive CantBeLtdLock excludes the NPC outright, before any script check.
                int nCantBeLtdLock = mys.Value.DataObject.QueryPropInt("CantBeLtdLock");
                if (nCantBeLtdLock > 0)
                {
                    continue;
                }
                // An NPC with a positive ExclusiveGUID can be collected only by the unit whose
                // RGuid matches it; zero or a negative value sets no restriction.
                Int64 exclusiveGUID = mys.Value.DataObject.QueryPropInt64("ExclusiveGUID");
                if (exclusiveGUID > 0 && exclusiveGUID != unitObj.RGuid)
                {
                    continue;
                }
                bool bCanBeLocked= false;
                // EventNpc and WorldWarBattleNpc are absent from the allowed script list below, so
                // they pass only when their NpcItem has CanBeLocked set. Example: an EventNpc
                // whose NpcItem has CanBeLocked false is skipped at the script check.
                if (sc == "EventNpc" || sc == "WorldWarBattleNpc")
                {
                    // As in the rect query, a missing NpcItem is logged and treated as not
                    // lockable.
                    var npcItem = NpcData.GetNpcItem(mys.Value.ConfigId);
                    if (npcItem == null)
                    {
                        LogManager.Instance.LogError("NpcItem null:", mys.Value.ConfigId);
                    }
                    bCanBeLocked = npcItem != null && npcItem.CanBeLocked;
                }
                // CurState 0 excludes the NPC whatever its script.
                int curState = mys.Value.DataObject.QueryPropInt("CurState");
                if (curState == 0)
                {
                    continue;
                }
                if (sc != "NormalNpc" && sc != "SkillNpc" && sc != "GuideNpc" && sc != "SummonNpc" && sc != "NinjaArenaNpc"
                    && sc != "ConvoyNpc" && sc != "GroupPKNpc" && sc != "ShadowNpc" && sc != "WorldWarMounts" && 
                    sc != "Mounts" && sc != "WorldWarCannon" && sc != "BonfireAffectNpc"
                     && !bCanBeLocked)
                {
                    continue;
                }
                // NpcType 5, 9 and 17 are excluded even when the script is allowed.
                if (nType == 5 ||
                    nType == 9 ||
                    nType == 17)
                {
                    continue;
                }
                if (mys.Value.AnimatorComponent != null && mys.Value.AnimatorComponent.isBorn)
                {
                    continue;
                }
            }
            if (Instance.IsTeam(unitObj, mys.Value))
            {
                continue;
            }
            // Full 3D positions are compared here, so vertical separation counts, unlike in the
            // ring and rect queries.
            if (GameTools.InBall(p, radius, mys.Value.Transform.position))
            {
                list.Add(mys.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// The area starts at the caster: its near edge is centered on unitObj.Position and spans width
    /// along unitObj.Transform.right, and its far edge lies height along the forward argument. The
    /// shape is a true rectangle only when forward is perpendicular to that right vector.
    /// </summary>
    public List<IUnitObject> GetEnemysInRect(IUnitObject unitObj, Vector3 forward, float width, float height)
    {
        var list = temp;
        list.Clear();
        // Corners in order: vachj near-left, vachy near-right, vach far-right, vach1 far-left,
        // passed to InRect as p1 to p4. Example: position (0,0,0), right (1,0,0), forward (0,0,1),
        // width 4 and height 10 give p1 (-2,0), p2 (2,0), p3 (2,10) and p4 (-2,10).
        var vachj = unitObj.Position - unitObj.Transform.right * width / 2;
        var vachy = unitObj.Position + unitObj.Transform.right * width / 2;
        var vach = forward * height + vachy;
        var vach1 = forward * height + vachj;
        var p1 = new Vector2(vachj.x, vachj.z);
        var p2 = new Vector2(vachy.x, vachy.z);
        var p3 = new Vector2(vach.x, vach.z);
        var p4 = new Vector2(vach1.x, vach1.z);
        foreach (var mys in UnitObjectDic)
        {
            if (mys.Value.IsDead)
            {
                continue;
            }
            if (mys.Value == unitObj)
            {
                continue;
            }
            // NPC filtering matches GetEnemysInBall step for step, including the NpcItem lookup
            // for EventNpc and WorldWarBattleNpc.
            if (mys.Value is NpcObject)
            {
                string sc = mys.Value.Script;
                int nType = mys.Value.NpcType;

                int nCantBeLtdLock = mys.Value.DataObject.QueryPropInt("CantBeLtdLock");
                if (nCantBeLtdLock > 0)
                {
                    continue;
                }
                Int64 exclusiveGUID = mys.Value.DataObject.QueryPropInt64("ExclusiveGUID");
                if (exclusiveGUID > 0 && exclusiveGUID != unitObj.RGuid)
                {
                    continue;
                }
                bool bCanBeLocked = false;
                if (sc == "EventNpc" || sc == "WorldWarBattleNpc")
                {
                    var npcItem = NpcData.GetNpcItem(mys.Value.ConfigId);
                    if (npcItem == null)
                    {
                        LogManager.Instance.LogError("NpcItem null:", mys.Value.ConfigId);
                    }
                    bCanBeLocked = npcItem != null && npcItem.CanBeLocked;
                }
                int curState = mys.Value.DataObject.QueryPropInt("CurState");
                if (curState == 0)
                {
                    continue;
                }
                if (sc != "NormalNpc" && sc != "SkillNpc" && sc != "GuideNpc" && sc != "SummonNpc" && sc != "NinjaArenaNpc" 
                    && sc != "GroupPKNpc" && sc!= "ConvoyNpc" && sc != "ShadowNpc" && sc != "WorldWarMounts" 
                    && sc != "Mounts" && sc != "WorldWarCannon" && sc != "BonfireAffectNpc" && 
                     !bCanBeLocked)
                {
                    continue;
                }
                if (nType == 5 ||
                    nType == 9 ||
                    nType == 17)
                {
                    continue;
                }
                if (mys.Value.AnimatorComponent != null && mys.Value.AnimatorComponent.isBorn)
                {
                    continue;
                }
            }
            if (IsTeam(unitObj, mys.Value))
            {
                continue;
            }
            // The test runs on the XZ plane using Position rather than Transform.position.
            var p = new Vector2(mys.Value.Position.x, mys.Value.Position.z);
            if (GameTools.InRect(p, p1, p2, p3, p4))
            {
                list.Add(mys.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// This rectangle is anchored on transform t instead of the caster, while exclusion of the
    /// caster, the ExclusiveGUID check and the team checks still use unitObj. EventNpc and
    /// WorldWarBattleNpc are accepted on their script alone, with no NpcItem lookup.
    /// </summary>
    public List<IUnitObject> GetEnemysInRectContrainsEventNpc(IUnitObject unitObj, Transform t, Vector3 forward, float width, float height)
    {
        var list = temp;
        list.Clear();
        var vachj = t.position - t.right * width / 2;
        var vachy = t.position + t.right * width / 2;
        var vach = forward * height + vachy;
        var vach1 = forward * height + vachj;
        var p1 = new Vector2(vachj.x, vachj.z);
        var p2 = new Vector2(vachy.x, vachy.z);
        var p3 = new Vector2(vach.x, vach.z);
        var p4 = new Vector2(vach1.x, vach1.z);
        foreach (var mys in UnitObjectDic)
        {
            if (mys.Value.IsDead)
            {
                continue;
            }
            if (mys.Value == unitObj)
            {
                continue;
            }
            if (mys.Value is NpcObject)
            {
                string sc = mys.Value.Script;
                int nType = mys.Value.NpcType;

                int nCantBeLtdLock = mys.Value.DataObject.QueryPropInt("CantBeLtdLock");
                if (nCantBeLtdLock > 0)
                {
                    continue;
                }
                Int64 exclusiveGUID = mys.Value.DataObject.QueryPropInt64("ExclusiveGUID");
                if (exclusiveGUID > 0 && exclusiveGUID != unitObj.RGuid)
                {
                    continue;
                }

                int curState = mys.Value.DataObject.QueryPropInt("CurState");
                if (curState == 0)
                {
                    continue;
                }

                if (sc != "NormalNpc" && sc != "SkillNpc" && sc != "GuideNpc" && sc != "SummonNpc" && sc != "NinjaArenaNpc" 
                    && sc != "GroupPKNpc" && sc != "ConvoyNpc" && sc != "ShadowNpc" && sc != "WorldWarMounts" 
                    && sc != "Mounts" && sc != "WorldWarCannon" && sc != "WorldWarBattleNpc" && sc != "BonfireAffectNpc" 
                    && sc != "EventNpc")
                {
                    continue;
                }
                if (nType == 5 ||
                    nType == 9 ||
                    nType == 17)
                {
                    continue;
                }
                if (mys.Value.AnimatorComponent != null && mys.Value.AnimatorComponent.isBorn)
                {
                    continue;
                }
            }
            if (IsTeam(unitObj, mys.Value))
            {
                continue;
            }
            var p = new Vector2(mys.Value.Position.x, mys.Value.Position.z);
            if (GameTools.InRect(p, p1, p2, p3, p4))
            {
                list.Add(mys.Value);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns true when target should not be treated as an enemy of sender, and the enemy queries
    /// skip such units. A null unit or DataObject on either side yields false.
    /// </summary>
    public bool IsTeam(IUnitObject sender, IUnitObject target)
    {
        if (sender == null || target == null || sender.DataObject == null || target.DataObject == null)
        {
            return false;
        }
        var targetForceStatus = target.DataObject.QueryPropInt("ForceState");
        var targetForceState = target.DataObject.QueryPropInt("ForceState");
        int senderGroupPKCamp = sender.groupPKCamp;
        int targetGroupPKCamp = target.groupPKCamp;
        int senderTeamPKCamp = sender.TeamPKCamp;
        int targetTeamPKCamp = target.TeamPKCamp;
        int senderWorldWarCamp = sender.mWorldWarCamp;
        int targetWorldWarCamp = target.mWorldWarCamp;
        // Carrier involvement is checked first and overrides every later rule.
        int nSenderPKModel = sender.PKModel;
        
        if (CheckRoleIsCarrier(sender, target)) // 全民pk之攻城掠地：护送者 交战规则
        {
            return true;
        }
        // A hostile convoy guild makes the pair enemies before force state is looked at.
        if (CheckEnemyConvoyLord(sender, target)) // 全民pk之攻城掠地：NPC(女王)和我方玩家 交战规则
        {
            return false;
        }

        // A ForceState of 0 on the target selects the general rules; a non-zero value selects one
        // of the activity branches below.
        if (targetForceStatus == 0 || targetForceState == 0 || targetForceStatus != targetForceState)
        {
            if (CheckIsEnemyGuild(sender, target)) // 全民pk之攻城掠地：行会处于敌对关系 交战规则
            {
                return false;
            }
            int senderForce = sender.Force;
            int targetForce = target.Force;
            // With no force data for the sender's Force, the pair counts as enemies. Otherwise a
            // target force listed in mHostile is an enemy.
            var forceData = CampData.GetForceData(senderForce);
            if (forceData == null)
            {
                return false;
            }
            if (forceData.mHostile.Contains(targetForce))
            {
                return false;
            }

            // Between two players, CheckCanAttack decides; any other pairing that reaches the end
            // is friendly.
            bool bSenderIsPlayer = sender.IsRole || sender.IsPlayer;
            bool bTargetIsPlayer = target.IsRole || target.IsPlayer;
            if (bSenderIsPlayer && bTargetIsPlayer)
            {
                if (CheckCanAttack(sender, target)) // 玩家对玩家 交战规则
                {
                    return false;
                }
            }
            return true;
        }
        else
        {
            // In PK state, a player target is an enemy only if it is the sender's PKOpponent. An
            // NPC target is judged through the unit found by its MasterID and is friendly when
            // that master cannot be found. Other target kinds are friendly.
            if (targetForceStatus == (int)TEAM_FORCE.TEAM_FORCE_PK)
            {
                var senderPKPlayerID = sender.PKOpponent;
                var targetRoleGuid = target.RGuid;
                if (target is PlayerObject)
                {
                    if (senderPKPlayerID == targetRoleGuid)
                    {
                        return false;
                    }
                }
                else
                if (target is NpcObject)
                {
                    var masterid = target.DataObject.QueryPropObject("MasterID");
                    var roleObj = FindUnitObject(masterid);
                    if (roleObj == null)
                    {
                        return true;
                    }
                    targetRoleGuid = roleObj.RGuid;
                    if (senderPKPlayerID == targetRoleGuid)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            // Team PK compares TeamPKCamp: an NPC with a MasterID takes its master's camp, and one
            // without a MasterID uses its own. Example: sender camp 1 and a summoned NPC whose
            // master has camp 2 give false, so the NPC is an enemy.
            if (targetForceStatus == (int)TEAM_FORCE.TEAM_FORCE_TEAM_PK)
            {
                if (target is PlayerObject)
                {
                    if (senderTeamPKCamp != targetTeamPKCamp)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                if (target is NpcObject)
                {
                    var masterID = target.DataObject.QueryPropObject("MasterID");
                    if (masterID.IsNull())
                    {
                        if (targetTeamPKCamp != senderTeamPKCamp)
                        {
                            return false;
                        }
                        return true;
                    }
                    var roleObj = FindUnitObject(masterID);
                    if (roleObj == null)
                    {
                        return true;
                    }
                    targetTeamPKCamp = roleObj.TeamPKCamp;
                    if (senderTeamPKCamp != targetTeamPKCamp)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }

            // Group PK has the same structure as team PK but compares group PK camps.
            if (targetForceStatus == (int)TEAM_FORCE.TEAM_FORCE_GROUP_PK)
            {
                if (target is PlayerObject)
                {
                    if (senderGroupPKCamp != targetGroupPKCamp)
                    {
                        return false;
                    }   
                    else
                    {
                        return true;
                    }
                }
                else
                if (target is NpcObject)
                {
                    var masterID = target.DataObject.QueryPropObject("MasterID");
                    if (masterID.IsNull())
                    {
                        if (targetGroupPKCamp != senderGroupPKCamp)
                        {
                            return false;
                        }
                        return true;
                    }
                    var roleObj = FindUnitObject(masterID);
                    if (roleObj == null)
                    {
                        return true;
                    }
                    targetGroupPKCamp = roleObj.GroupPKCamp;
                    if (senderGroupPKCamp != targetGroupPKCamp)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }

            // The world war activity has the same structure again but compares mWorldWarCamp.
            if (targetForceStatus == (int)TEAM_FORCE.TEAM_FORCE_WORLDWAR_ACTIVITY)
            {
                if (target is PlayerObject)
                {
                    if (senderWorldWarCamp != targetWorldWarCamp)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                if (target is NpcObject)
                {
                    var masterID = target.DataObject.QueryPropObject("MasterID");
                    if (masterID.IsNull())
                    {
                        if (senderWorldWarCamp != targetWorldWarCamp)
                        {
                            return false;
                        }
                        return true;
                    }
                    var roleObj = FindUnitObject(masterID);
                    if (roleObj == null)
                    {
                        return true;
                    }
                    targetWorldWarCamp = roleObj.mWorldWarCamp;
                    if (senderWorldWarCamp != targetWorldWarCamp)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            // Enforce war separates only two non-NPC units, and only when the sender has a
            // positive mSFCamp that differs from the target's. Any pair involving an NPC is
            // friendly.
            if (targetForceStatus == (int)TEAM_FORCE.TEAM_FORCE_ENFORCE_WAR)
            {
                if (sender.IsNpc == false && target.IsNpc == false)
                {
                    if (sender.mSFCamp > 0)
                    {
                        if (sender.mSFCamp != target.mSFCamp)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                return true;
            }
            
            // Any other ForceState is treated as friendly.
            return true;
        }
    }

    /// <summary>
    /// Decides whether sender may attack target under PK rules; IsTeam calls it only for player
    /// pairs in its general branch. Order matters: scene and level protection veto everything, and
    /// fight-back then allows an attack even where team or guild protection would block it.
    /// </summary>
    public bool CheckCanAttack(IUnitObject sender, IUnitObject target)
    {
        if (sender == null || target == null)
        {
            return false;
        }

        // The current scene's ID decides whether PK is allowed at all.
        IGameScene sc = NetManager.Instance.GameClient.GetCurrentScene();
        int sceneID = sc.QueryPropInt("ID");

        if (!PKModeData.IsAttackScene(sceneID))
        {
            return false;
        }

        var level = target.Level;
        if (PKModeData.IsLevelProtect(level))
        {
            return false;
        }
        if (IsFightBack(sender.DataObject, target.DataObject))
        {
            return true;
        }

        if (IsTeamProtect(sender, target))
        {
            return false;
        }

        if (IsGuildProtect(sender, target))
        {
            return false;
        }

        // Once the protections are passed, a gray target is attackable. Otherwise the sender's
        // PKStatus decides: 1 blocks, 2 allows only targets whose EvilValue maps to evil type 3, 3
        // allows any target, and other values block.
        int mode = sender.PKStatus;
        int gray = target.GrayStatus;

        if (gray == 1)// 目标灰名状态
        {
            return true;
        }

        if (mode == 1)
        {
            return false;
        }
        else if (mode == 2)// 善恶模式
        {
            var nEvilValue = target.DataObject.QueryPropInt("EvilValue");
            if (PKModeData.GetPKEvilType(nEvilValue) == 3)
            {
                return true;
            }
            return false;
        }
        // 全体模式
        else if (mode == 3)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Team protection applies when the sender's TeamProtect is 0 and both units share a non-zero
    /// TeamID. Example: TeamProtect 0 with both TeamIDs 42 gives true, while a TeamID of 0 never
    /// protects.
    /// </summary>
    private bool IsTeamProtect(IUnitObject roleObj, IUnitObject targetObj)
    {
        int nProtect = roleObj.TeamProtect;
        if (nProtect == 0)
        {
            Int64 roleTeamID = roleObj.TeamID;
            Int64 checkTeamID = targetObj.TeamID;
            if (roleTeamID != 0 && roleTeamID == checkTeamID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same rule as IsTeamProtect, using GuildProtect and GuildGuid.
    /// </summary>
    private bool IsGuildProtect(IUnitObject roleObj, IUnitObject targetObj)
    {
        int nProtect = roleObj.GuildProtect;
        if (nProtect == 0)
        {
            Int64 roleGuildID = roleObj.GuildGuid;
            Int64 targetGuildID = targetObj.GuildGuid;
            if (roleGuildID != 0 && roleGuildID == targetGuildID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when targetObj has a fight_back_rec record with a row found for roleObj's RGuid. A
    /// missing record or a negative row index gives false.
    /// </summary>
    public bool IsFightBack(IGameSceneObj roleObj, IGameSceneObj targetObj)
    {
        if (false == targetObj.FindRecord("fight_back_rec"))
        {
            return false;
        }
        {
            var rguid = roleObj.QueryPropInt64("RGuid");
            // The RGuid is wrapped in a Var because FindRecordRow takes its search key in that
            // form.
            var var = SysUtils.Var.zero;
            var.SetInt64(rguid);
            var row = targetObj.FindRecordRow("fight_back_rec", 0, var, 0);
            if (row < 0)
            {
                return false;
            }
            return true;
        }
    }
    //判断是否敌对工会
    public bool CheckIsEnemyGuild(IUnitObject sender, IUnitObject target)
    {
        // Only player pairs qualify. The guild checked is the sender's when the sender is a
        // PlayerObject and the target's otherwise. At least one side must have
        // ConvoyLordGuildStatus 1 before the hostile-guild lookup runs.
        if (sender == null || target == null)
        {
            return false;
        }
        if (sender.IsNpc || target.IsNpc)
        {
            return false;
        }
        Int64 guildGuid = 0;
        if (sender is PlayerObject)
        {
            guildGuid = sender.GuildGuid;
        }
        else
        {
            guildGuid = target.GuildGuid;
        }
        int senderStatus = sender.DataObject.QueryPropInt("ConvoyLordGuildStatus");
        int targetStatus = target.DataObject.QueryPropInt("ConvoyLordGuildStatus");
        if (senderStatus != 1 && targetStatus != 1)
        {
            return false;
        }
        if (GuildHostileDataManager.CheckHostileStateByGuid(guildGuid))
        {
            return true;
        }
        return false;
    }
    //Npc与敌对双方判断
    /*
     *  sender or target.DataObject 上有属性"ConvoyGuildGuid" 且 为  "ConvoyNpc" 
     */
    public bool CheckEnemyConvoyLord(IUnitObject sender, IUnitObject target)
    {
        // A ConvoyNpc sender takes precedence over a ConvoyNpc target when choosing which
        // ConvoyGuildGuid to read. When neither side is a ConvoyNpc, the pair is not judged here.
        Int64 guildGuid = 0;
        if (sender is NpcObject && sender.Script == "ConvoyNpc")
        {
            guildGuid = sender.DataObject.QueryPropInt64("ConvoyGuildGuid");
        }
        else if (target is NpcObject && target.Script == "ConvoyNpc")
        {
            guildGuid = target.DataObject.QueryPropInt64("ConvoyGuildGuid");
        }
        else
        {
            return false;
        }

        if (GuildHostileDataManager.CheckHostileStateByGuid(guildGuid))
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// True only in the NorthBaseArea scene mode, and then only when team protection does not cover
    /// the pair.
    /// </summary>
    public bool CheckNorthArea(IUnitObject sender, IUnitObject target)
    {
        if (sender == null || target == null)
        {
            return false;
        }

        if (GameSceneManager.Instance.SceneModel() != SceneMode.NorthBaseArea)
        {
            return false;
        }

        if (IsTeamProtect(sender, target) == false)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True if either side is a PlayerObject flagged mIsCarrier, which makes IsTeam treat the pair
    /// as friendly before any other rule.
    /// </summary>
    public bool CheckRoleIsCarrier(IUnitObject sender, IUnitObject target)
    {
        if (sender is PlayerObject)
        {
            if (sender.mIsCarrier)
            {
                return true;
            }
        }

        if (target is PlayerObject)
        {
            if (target.mIsCarrier)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Shows the gather effect on a GatherNpc when a quest fetched from QuestData has a started
    /// Gather sub-quest targeting that NPC's ConfigId, and hides it otherwise. Units without a
    /// model or data, calls made while mRoleObject or either DataObject is null, and NPCs that are
    /// not gather NPCs return before the effect is touched.
    /// </summary>
    private void CheckCanGather(IUnitObject obj)
    {
        if (obj == null || mRoleObject == null || obj.ModelObject == null)
        {
            return;
        }
        IGameSceneObj targetObj = obj.DataObject;
        IGameSceneObj roleObj = mRoleObject.DataObject;
        if(targetObj == null || roleObj == null)
        {
            return;
        }
        if (obj.Script != "GatherNpc")
        {
            return;
        }
        // The effect is created once, under the NPC's model transform, and stays hidden until a
        // matching quest step is found.
        if (obj.CanGatherEffect == null)
        {
            obj.CanGatherEffect = GameObject.Instantiate(mEnableCollectObj, obj.ModelObject.transform);
            obj.CanGatherEffect.SetActive(false);
        }

        var current_quests = new List<QuestDataItem>();
        var current_sub_quests = new List<SubQuestDataItem>();
        // QuestData fills the lists through ref parameters, so the lists created above may be
        // replaced.
        QuestData.GetServerData(ref current_quests, ref current_sub_quests);

        if (current_quests == null || current_quests.Count <= 0)
        {
            return;
        }

        // The first matching sub-quest shows the effect and returns at once; the effect is hidden
        // only after every sub-quest has been checked without a match.
        for (int i = 0; i < current_quests.Count; i++)
        {
            var quest = current_quests[i];
            if (quest == null)
            {
                continue;
            }
            for (int q = 0; q < quest.SubQuestList.Count; q++)
            {
                var subQuest = quest.SubQuestList[q];
                if (subQuest == null)
                {
                    continue;
                }
                var criteriaId = subQuest.subTaskId;
                var info = QuestCriteriaData.GetQuestCriteriaItem(criteriaId);
                if (info == null)
                {
                    continue;
                }
                if (info.CriteriaType == (int)QuestCondType.Gather && subQuest.subTaskState == (int)TASK_STATE.TASK_STATE_START && info.TargetNpc == obj.ConfigId)
                {
                    obj.CanGatherEffect.SetActive(true);
                    return;
                }
            }
        }
        obj.CanGatherEffect.SetActive(false);
    }

    /// <summary>
    /// Re-evaluates the gather effect for every unit in UnitObjects. CheckCanGather itself returns
    /// early for anything that is not a GatherNpc.
    /// </summary>
    public void CheckAllViewNpcCanGather()
    {
        foreach (var t in UnitObjects.Values)
        {
            CheckCanGather(t);
        }
    }
}
