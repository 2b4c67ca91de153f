/*
 * Handles server messages about unit actions and skill stages on the client: it plays
 * server-driven animations, turns casters to face a given yaw, and shows skill warnings or skill
 * effects. SKILLSTAGE_BEGIN reads a VarList with fixed slots (3 answer id, 4 skill id, 5 sender, 6
 * yaw, 7 show type, 8 a further id) plus a payload that depends on the show type and starts at
 * slot 9. Role and player casters go to PlaySkillEffect, and every other unit goes to NPCWarning,
 * which reads the same layout. NPCWarning dispatches UI events and then picks one of the
 * PlaySkillWarning overloads or PlaySkillPathWarning. Each helper looks up the skill info again,
 * plays the "Warning" animation, and spawns the warning effects.
 */
using SysUtils;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class UnitObjectManager : MonoBehaviour {
    #region events

    public void OnChangeResource(VarList args) {
    }

    /// <summary>
    /// Args layout: slot 2 is the object id, 3 the action name and 4 a flag that is passed straight
    /// to ServerPlayAction. Unknown ids are ignored.
    /// </summary>
    public void OnPlayerPlayAction(VarList args) {
        var objID = args.GetObject(2);
        var unitObject = FindUnitObject(objID);
        if (unitObject == null) return;
        // RoleObject units are skipped, so only other units play the server-requested action here.
        if (unitObject is RoleObject) return;
        var actionName = args.GetString(3);
        var flag = args.GetInt(4);
        if (unitObject.AnimatorComponent != null) unitObject.AnimatorComponent.ServerPlayAction(actionName, flag);
    }

    /// <summary>
    /// Forwards the given id unchanged as the payload of a "ServerDBM" client event.
    /// </summary>
    public void ServerDBM(long uistrId) {
        ClientEventManager.Instance.DispatchEvent("ServerDBM", uistrId);
    }

    /// <summary>
    /// Reads slot 4 as the skill id, 5 as the caster, 6 as the yaw and 7 as the show type. The
    /// caster is rotated before the skill lookup, so it still turns even when the skill id is
    /// unknown.
    /// </summary>
    private void NPCWarning(VarList args) {
        var skillID = args.GetInt64(4);

        var objID = args.GetObject(5);
        var unitObject = FindUnitObject(objID);
        if (unitObject == null) return;
        var yAngle = args.GetFloat(6);
        unitObject.RotateAroundY(yAngle);

        var showType = args.GetInt(7);

        var skillInfo = SkillData.GetSkillInfo(skillID);
        if (skillInfo == null) {
            LogManager.Instance.LogError("NPCWarning null:", skillID);
            return;
        }

        var prepareTime = skillInfo.mPrepareTime;
        var showPath = skillInfo.mIsWarningPath;

        // A zero prepare time means nothing is shown, and none of the UI events below are
        // dispatched.
        if (prepareTime == 0) return;

        // The icon event fires only when an icon path is set; icon type 0 sends the small-skill
        // event, 1 the big-skill event, and any other value sends neither.
        if (!string.IsNullOrEmpty(skillInfo.mNameIconPath)) {
            if (skillInfo.mNameIconType == 0) {
                ClientEventManager.Instance.DispatchEvent("EnemySmallSkill", skillID);
            }
            else if (skillInfo.mNameIconType == 1) {
                ClientEventManager.Instance.DispatchEvent("EnemyBigSkill", skillID);
            }
        }

        // A non-empty DBM string on the skill sends a separate "EnemyDBM" event with the skill id.
        if (!string.IsNullOrEmpty(skillInfo.DBM)) ClientEventManager.Instance.DispatchEvent("EnemyDBM", skillID);

        var vec = Vector3.zero;
        var target = ObjID.zero;

        // Show types: 0 has no position, 1 is a target object, 2 a single point, 3 a list of
        // points and 4 a list of targets. Any other value draws nothing, although the UI events
        // above have already been sent.
        switch (showType) {
            case 0:
                PlaySkillWarning(unitObject, skillID, prepareTime);
                break;

            case 2: {
                var x = args.GetFloat(9);
                var y = args.GetFloat(10);
                var z = args.GetFloat(11);
                vec.x = x;
                vec.y = y;
                vec.z = z;
                // The server y is replaced by the navmesh ground height at that x/z, so the sent y
                // only serves as input to the height query.
                vec.y = NavMeshDataManager.Instance.GetGroundHeight(vec);
                if (showPath)
                    PlaySkillPathWarning(unitObject, skillID, prepareTime, vec);
                else
                    PlaySkillWarning(unitObject, skillID, prepareTime, vec);
                break;
            }

            // Falls back to the caster's own position when the target id can't be found. Path
            // warnings are never used for this type.
            case 1:
                target = args.GetObject(9);
                var targetObj = FindUnitObject(target);
                if (targetObj != null)
                    vec = targetObj.Position;
                else
                    vec = unitObject.Position;
                vec.y = NavMeshDataManager.Instance.GetGroundHeight(vec);
                PlaySkillWarning(unitObject, skillID, prepareTime, vec);
                break;

            case 3: {
                // Points arrive as consecutive triples from slot 10. For example, pos_cnt 2 reads
                // slots 10–12 and 13–15, and each point is ground-snapped and warned separately.
                var pos_cnt = args.GetInt(9);
                for (var i = 0; i < pos_cnt; i++) {
                    var x = args.GetFloat(10 + i * 3);
                    var y = args.GetFloat(11 + i * 3);
                    var z = args.GetFloat(12 + i * 3);
                    vec.x = x;
                    vec.y = y;
                    vec.z = z;
                    vec.y = NavMeshDataManager.Instance.GetGroundHeight(vec);
                    if (showPath)
                        PlaySkillPathWarning(unitObject, skillID, prepareTime, vec);
                    else
                        PlaySkillWarning(unitObject, skillID, prepareTime, vec);
                }

                break;
            }

            case 4: {
                var target_cnt = args.GetInt(9);
                var objList = new List<ObjID>();
                // Target ids follow one per slot from slot 10, so 3 targets occupy slots 10, 11
                // and 12.
                for (var i = 0; i < target_cnt; i++) objList.Add(args.GetObject(10 + i));
                PlaySkillWarning(unitObject, skillID, prepareTime, objList);
                break;
            }
        }
    }

    /// <summary>
    /// Starts a skill stage. Slot 3 is the answer id, 4 the skill id, 5 the caster and 6 the yaw;
    /// for role and player casters, slots 7 and 8 are the show type and an id passed to
    /// PlaySkillEffect.
    /// </summary>
    private void SKILLSTAGE_BEGIN(VarList args) {
        var sender = args.GetObject(5);
        var unitObject = FindUnitObject(sender);
        if (unitObject == null) return;
        var answerid = args.GetInt64(3);
        var skillID = args.GetInt64(4);
        var yAngle = args.GetFloat(6);

        // Players and NPCs are stopped before the skill begins, so movement doesn't continue under
        // the cast.
        if (unitObject is PlayerObject || unitObject is NpcObject) unitObject.Stop();

        if (unitObject is RoleObject || unitObject is PlayerObject) {
            // Only PlayerObject is rotated in this branch; a RoleObject keeps its current facing.
            if (unitObject is PlayerObject) unitObject.RotateAroundY(yAngle, true);
            var showType = args.GetInt(7);
            var adID = args.GetInt64(8);

            var skillInfo = SkillData.GetSkillInfo(skillID);
            if (skillInfo == null) {
                LogManager.Instance.LogError("SKILLSTAGE_BEGIN null:", skillID);
                return;
            }

            if (unitObject == null || unitObject.SkillComponent == null) return;
            // Records the active skill on the caster's skill component before any effect is
            // played.
            unitObject.SkillComponent.SkillId = skillID;

            var vec = Vector3.zero;
            var target = ObjID.zero;

            switch (showType) {
                case 2: {
                    var x = args.GetFloat(9);
                    var y = args.GetFloat(10);
                    var z = args.GetFloat(11);
                    vec.x = x;
                    vec.y = y;
                    vec.z = z;
                    vec.y = NavMeshDataManager.Instance.GetGroundHeight(vec);
                    // For point casts the target stays ObjID.zero.
                    PlaySkillEffect(answerid, skillID, sender, target, vec, adID);
                    break;
                }

                case 1: {
                    target = args.GetObject(9);
                    var targetObj = FindUnitObject(target);
                    // When the target isn't found, vec stays Vector3.zero. Unlike NPCWarning, no
                    // ground height is applied here.
                    if (targetObj != null) vec = targetObj.Position;
                    PlaySkillEffect(answerid, skillID, sender, target, vec, adID);
                    break;
                }

                case 4: {
                    var target_cnt = args.GetInt(9);
                    var objList = new List<ObjID>();
                    for (var i = 0; i < target_cnt; i++) objList.Add(args.GetObject(10 + i));
                    PlaySkillEffect(answerid, skillID, sender, objList, adID);
                    break;
                }

                case 3: {
                    var pos_cnt = args.GetInt(9);
                    var vList = new List<Vector3>();
                    for (var i = 0; i < pos_cnt; i++) {
                        var x = args.GetFloat(10 + i * 3);
                        var y = args.GetFloat(11 + i * 3);
                        var z = args.GetFloat(12 + i * 3);
                        var vec_ = new Vector3(x, y, z);
                        vList.Add(vec_);
                    }

                    // Positions are passed exactly as received, without ground snapping, and -1 is
                    // passed instead of the id read from slot 8.
                    PlaySkillEffect(answerid, skillID, sender, vList, -1L);
                    break;
                }
            }
        }
        else {
            // Non-role, non-player units turn here and are then handed to NPCWarning, which parses
            // the same args and rotates them again with its own call.
            unitObject.RotateAroundY(yAngle, true);
            NPCWarning(args);
        }
    }

    #endregion

    #region helpers

    /// <summary>
    /// Plays a warning with no position. The animation plays whenever the sender has an animator.
    /// Effects additionally require a warning-effect list, a non-zero warning type and a non-zero
    /// time. Entry 0 of mWarningEffect is the warning effect id, and later entries are played as
    /// plain effects.
    /// </summary>
    private void PlaySkillWarning(IUnitObject sender, long skillid, float time) {
        var skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null) {
            LogManager.Instance.LogError("PlaySkillWarning null:", skillid);
            return;
        }

        if (sender == null || sender.AnimatorComponent == null) return;
        sender.AnimatorComponent.PlayAction("Warning", skillInfo.mWarningType);
        if (skillInfo.mWarningEffect == null || skillInfo.mWarningType == 0 || time == 0) return;
        var effectResId = GameTools.IntParse(skillInfo.mWarningEffect[0]);
        IUnitObject target = null;
        // Target AOE skills aim at the unit stored in the sender's "LastObject" property; the
        // target is null if that unit isn't found.
        if (skillInfo.mSkillStepType == "Skill_TargetAOE1") {
            var lastObj = sender.DataObject.QueryPropObject("LastObject");
            target = UnitObjectManager.Instance.FindUnitObject(lastObj);
            EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, target);
        }
        else if (skillInfo.mSkillStepType == "Skill_MutiDirection") {
            // mSubParam holds comma-separated angles, one warning per angle; for example,
            // "0,90,180" spawns three warnings.
            var direction = skillInfo.mSubParam.Split(',');
            for (var i = 0; i < direction.Length; i++) {
                var angle = GameTools.FloatParse(direction[i]);
                EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, angle);
            }
        }
        else {
            EffectManager.Instance.PlayWarningEffect(sender, effectResId, time);
        }

        // Starts at index 1 because entry 0 was already used as the warning effect.
        for (var i = 1; i < skillInfo.mWarningEffect.Length; i++)
            EffectManager.Instance.PlayEffect(sender, GameTools.IntParse(skillInfo.mWarningEffect[i]), 0f, null);
    }

    /// <summary>
    /// Point variant with the same gate as above. Multi-direction skills ignore vec, and all others
    /// place the warning at vec with the flag false. "MonsterWorning" is sent only when the gate
    /// passes.
    /// </summary>
    private void PlaySkillWarning(IUnitObject sender, long skillid, float time, Vector3 vec) {
        var skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null) {
            LogManager.Instance.LogError("PlaySkillWarning null:", skillid);
            return;
        }

        if (sender == null || sender.AnimatorComponent == null) return;
        sender.AnimatorComponent.PlayAction("Warning", skillInfo.mWarningType);
        if (skillInfo.mWarningEffect == null || skillInfo.mWarningType == 0 || time == 0) return;

        var effectResId = GameTools.IntParse(skillInfo.mWarningEffect[0]);
        if (skillInfo.mSkillStepType == "Skill_MutiDirection") {
            var direction = skillInfo.mSubParam.Split(',');
            for (var i = 0; i < direction.Length; i++) {
                var angle = GameTools.FloatParse(direction[i]);
                EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, angle);
            }
        }
        else {
            EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, vec, false);
        }

        for (var i = 1; i < skillInfo.mWarningEffect.Length; i++)
            EffectManager.Instance.PlayEffect(sender, GameTools.IntParse(skillInfo.mWarningEffect[i]), 0f, null);
        ClientEventManager.Instance.DispatchEvent("MonsterWorning", skillid);
    }

    /// <summary>
    /// Path variant: places the warning at vec with the flag true, and plays neither the extra
    /// effects from index 1 nor per-angle warnings.
    /// </summary>
    private void PlaySkillPathWarning(IUnitObject sender, long skillid, float time, Vector3 vec) {
        var skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null) {
            LogManager.Instance.LogError("PlaySkillWarning null:", skillid);
            return;
        }

        if (sender == null || sender.AnimatorComponent == null) return;
        sender.AnimatorComponent.PlayAction("Warning", skillInfo.mWarningType);
        if (skillInfo.mWarningEffect == null || skillInfo.mWarningType == 0 || time == 0) return;

        var effectResId = GameTools.IntParse(skillInfo.mWarningEffect[0]);
        EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, vec, true);
        ClientEventManager.Instance.DispatchEvent("MonsterWorning", skillid);
    }

    /// <summary>
    /// Target-list variant. For step types other than the two AOE types and multi-direction, no
    /// warning effect is drawn and only the extra effects play. Ids that can't be found are passed
    /// on as null targets.
    /// </summary>
    private void PlaySkillWarning(IUnitObject sender, long skillid, float time, List<ObjID> target) {
        var skillInfo = SkillData.GetSkillInfo(skillid);
        if (skillInfo == null) {
            LogManager.Instance.LogError("PlaySkillWarning null:", skillid);
            return;
        }

        if (sender == null || sender.AnimatorComponent == null) return;
        sender.AnimatorComponent.PlayAction("Warning", skillInfo.mWarningType);
        if (skillInfo.mWarningEffect == null || skillInfo.mWarningType == 0 || time == 0) return;
        var effectResId = GameTools.IntParse(skillInfo.mWarningEffect[0]);

        if (skillInfo.mSkillStepType == "Skill_MutiTargetAOE1" || skillInfo.mSkillStepType == "Skill_TargetAOE1") {
            for (var i = 0; i < target.Count; i++) {
                var targeObj = Instance.FindUnitObject(target[i]);
                EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, targeObj);
            }
        }
        else if (skillInfo.mSkillStepType == "Skill_MutiDirection") {
            var direction = skillInfo.mSubParam.Split(',');
            for (var i = 0; i < direction.Length; i++) {
                var angle = GameTools.FloatParse(direction[i]);
                EffectManager.Instance.PlayWarningEffect(sender, effectResId, time, angle);
            }
        }

        for (var i = 1; i < skillInfo.mWarningEffect.Length; i++)
            EffectManager.Instance.PlayEffect(sender, GameTools.IntParse(skillInfo.mWarningEffect[i]), false, null);
    }

    /// <summary>
    /// Acts only on RoleObject. When its Hp property is exactly 0, player control is suspended with
    /// the value 30, and a running animation is forced back to Idle.
    /// </summary>
    private void CheckRoleHpDead(IUnitObject unit, int hurt) {
        if (unit is RoleObject) {
            var hp = unit.DataObject.QueryPropInt64("Hp");
            if (hp == 0) {
                RoleControlManager.Instance.SetUnControl(30);
                if (unit.AnimatorComponent.isRun) unit.AnimatorComponent.ForcePlayAction("Idle", true, false, 0);
            }
        }
    }

    #endregion
}
