/*
 * Handles one server skill-stage-effect message for a unit and provides enemy searches over the
 * manager's unit dictionary. SKILLSTAGE_EFFECT reads the target, skill and effect type from a
 * VarList. It then switches on the type to set fields on the target's skill component, play hurt
 * feedback, apply damage or healing through the fight component, force animations, and show
 * effects or HUD numbers. The enemy searches walk UnitObjectDic and drop dead units, the searcher
 * itself and teammates. They filter NPCs by script, type and data properties, then test each
 * position against a distance, a sector or a ground circle. The list-returning searches all clear
 * and refill the same temp collection, so each call overwrites the previous result.
 */
using UnityEngine;
using System.Collections.Generic;
using SysUtils;
using Color = UnityEngine.Color;
using System;
using System.Linq;
using XLua;

public partial class UnitObjectManager : MonoBehaviour 
{
    #region Method
    /// <summary>
    /// Applies one skill-stage effect to the unit named at args index 5. Indices 3, 4 and 7 hold
    /// the effect ID, skill ID and effect type. Everything from index 8 on is laid out per type, so
    /// each case reads its own indices, and a new type must follow the layout the server sends for
    /// it.
    /// </summary>
    private void SKILLSTAGE_EFFECT(VarList args)
    {
        long ID = args.GetInt64(3);
        long skillID = args.GetInt64(4);
        ObjID _ID = args.GetObject(5);
        int type = args.GetInt(7);

        // An unknown target, or one missing its skill, animator or fight component, ends
        // processing silently. Most cases below use these three components without further null
        // checks, relying on this guard.
        IUnitObject unitObj = FindUnitObject(_ID);
        if (unitObj == null)
        {
            return;
        }

        if (unitObj.SkillComponent == null || unitObj.AnimatorComponent == null || unitObj.FightComponent == null)
        {
            return;
        }

        // Defaults shared by all cases. energy starts at 1, and only the Shield case passes this
        // default on unchanged, because that case never reads index 9.
        int hurtPoint = 0;
        int energy = 1;
        ObjID skillStarterID = ObjID.zero;
        IUnitObject skillStarter = null;
        string action = string.Empty;
        NpcItem npc = null;
        switch (type)
        {
            // CUT and Break share one path: record the skill and attacker position on the target,
            // play hurt feedback, apply damage, put NPC attackers on a RoleObject's hurt list, and
            // knock down an NPC that the hit kills.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_CUT:
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Break:
                {
                    #region
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);

                    unitObj.SkillComponent.BeSkillId = skillID;

                    // RoleObject and PlayerObject targets always play the hurt effect and sound.
                    // Other units play them only when their NPC config row exists and Fixed is
                    // zero or below, so an NPC configured with Fixed = 1 takes damage with no hurt
                    // feedback.
                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }

                    // When the attacker cannot be resolved, BeSkillPos keeps whatever value it
                    // held before, and Hurt is still called with a null attacker.
                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }

                    // Damage is sent as a negative amount: a hurtPoint of 30 reaches Hurt as -30,
                    // while the recover cases below pass hurtPoint unnegated. The incoming type
                    // value is forwarded, so CUT and Break each reach Hurt under their own type.
                    unitObj.FightComponent.Hurt(skillStarter, -hurtPoint, energy, type);
                    if (skillStarter is NpcObject && unitObj is RoleObject)// NPC对角色造成伤害需要添加伤害列表
                    {
                        // This return leaves the whole method. For this attacker script the
                        // hurt-list entry, the death knockback and CheckRoleHpDead are all
                        // skipped.
                        if (skillStarter.Script == "NinjaArenaNpc")
                        {
                            return;
                        }

                        (unitObj as RoleObject).AddHurtList(skillStarterID);
                    }
                    // The kill test compares the damage with the Hp property as read after Hurt
                    // has run. With Hp 120, a hurtPoint of 150 forces GetHitGround, and a
                    // RoleObject attacker also turns the NPC to face it.
                    if (unitObj is NpcObject && unitObj.AnimatorComponent != null && hurtPoint >= unitObj.DataObject.QueryPropInt64("Hp"))// 怪物死亡播放击飞
                    {
                        unitObj.AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGround);
                        if (skillStarter is RoleObject)
                        {
                            unitObj.Turn2Target(skillStarter);
                        }
                    }
                    // Runs for every target type and receives the raw, positive hurtPoint.
                    CheckRoleHpDead(unitObj, hurtPoint);
                    break;
                    #endregion
                }
            // BreakGround repeats the CUT/Break path step for step, but always tags the damage
            // with the BreakGround type.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakGround:
                {
                    #region
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);

                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }

                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }

                    if (unitObj.FightComponent != null)
                    {
                        unitObj.FightComponent.Hurt(skillStarter, -hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakGround);
                    }
                    if (skillStarter is NpcObject && unitObj is RoleObject)// NPC对角色造成伤害需要添加伤害列表
                    {
                        if (skillStarter.Script == "NinjaArenaNpc")
                        {
                            return;
                        }

                        (unitObj as RoleObject).AddHurtList(skillStarterID);
                    }
                    if (unitObj is NpcObject && unitObj.AnimatorComponent != null && hurtPoint >= unitObj.DataObject.QueryPropInt64("Hp"))// 怪物死亡播放击飞
                    {
                        unitObj.AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGround);
                        if (skillStarter is RoleObject)
                        {
                            unitObj.Turn2Target(skillStarter);
                        }
                    }
                    CheckRoleHpDead(unitObj, hurtPoint);
                    break;
                    #endregion
                }
            // Seckill follows the same damage path and plays the seckill effect on the target
            // before the kill test. It never adds the attacker to a hurt list.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Seckill:
                {
                    #region
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);

                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }

                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }

                    if (unitObj.FightComponent != null)
                    {
                        unitObj.FightComponent.Hurt(skillStarter, -hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakGround);
                    }
                    // The seckill effect plays whether or not the hit brings the target's Hp down.
                    EffectManager.Instance.PlayEffect(unitObj, ResourcesDefine.mSecKillEffect);
                    if (unitObj is NpcObject && unitObj.AnimatorComponent != null && hurtPoint >= unitObj.DataObject.QueryPropInt64("Hp"))// 怪物死亡播放击飞
                    {
                        unitObj.AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGround);
                        if (skillStarter is RoleObject)
                        {
                            unitObj.Turn2Target(skillStarter);
                        }
                    }
                    CheckRoleHpDead(unitObj, hurtPoint);
                    break;
                    #endregion
                }
            // Resident damage and resident recover apply only when hurtPoint is non-zero, and they
            // pass it to Hurt with its sign unchanged. They set no skill fields and play no hurt
            // feedback.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_ResidentDamage://buff
                {
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);
                    if (hurtPoint != 0 && unitObj.FightComponent != null)//buff伤害
                    {
                        unitObj.FightComponent.Hurt(skillStarter, hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_ResidentDamage);
                    }
                    break;
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_ResidentRecover://buff
                {
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);
                    if (hurtPoint != 0 && unitObj.FightComponent != null)//buff伤害
                    {
                        unitObj.FightComponent.Hurt(skillStarter, hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_ResidentRecover);
                    }
                    break;
                }
            // Recover always calls Hurt, even when hurtPoint is zero, and passes the amount
            // unnegated.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Recover:
                {
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);
                    if (unitObj.FightComponent != null)
                    {
                        unitObj.FightComponent.Hurt(skillStarter, hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Recover);
                    }
                    break;
                }
            // HpSteal negates hurtPoint as the direct-damage cases do, but plays no feedback and
            // records no skill on the target.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_HpSteal://buff
                {
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    skillStarter = FindUnitObject(skillStarterID);
                    if (unitObj.FightComponent != null)//buff伤害
                    {
                        unitObj.FightComponent.Hurt(skillStarter, -hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_HpSteal);
                    }
                    break;
                }
            // Hit matches the CUT path, except that the attacker is looked up only after hurt
            // feedback plays and NPC attackers are never added to a hurt list.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Hit:
                {
                    #region
                    skillStarterID = args.GetObject(8);
                    energy = args.GetInt(9);
                    hurtPoint = args.GetInt(10);
                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }
                    skillStarter = FindUnitObject(skillStarterID);
                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }

                    if (unitObj.FightComponent != null)
                    {
                        unitObj.FightComponent.Hurt(skillStarter, -hurtPoint, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Hit);
                    }
                    if (unitObj is NpcObject && unitObj.AnimatorComponent != null && hurtPoint >= unitObj.DataObject.QueryPropInt64("Hp"))// 怪物死亡播放击飞
                    {
                        unitObj.AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGround);
                        if (skillStarter is RoleObject)
                        {
                            unitObj.Turn2Target(skillStarter);
                        }
                    }
                    CheckRoleHpDead(unitObj, hurtPoint);
                    break;
                    #endregion
                }
            // These cut and blow-fly types carry an action name at index 8 and the attacker at
            // index 9. They apply no damage; instead they force the named animation on the target.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Low_CUT:
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Beword_CUT:
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BLOW_FLY:
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_AIR_BLOW_FLY:
                {
                    #region
                    action = args.GetString(8);
                    skillStarterID = args.GetObject(9);
                    // A RoleObject target is put into the SkillBreak uncontrolled state through
                    // RoleControlManager before its action plays.
                    if (unitObj is RoleObject)
                    {
                        RoleControlManager.Instance.SetUnControl(ControlState.SkillBreak);
                    }
                    skillStarter = FindUnitObject(skillStarterID);
                    if (unitObj is NpcObject && skillStarter != null)
                    {
                        unitObj.Turn2Target(skillStarter);
                    }
                    // HasBuff returns -1 when the attacker has no BuffType_2 buff. Otherwise that
                    // buff's mEffectAdd is copied to the target's BeEffectAddId, and it is stored
                    // before the forced action starts.
                    if (skillStarter != null && skillStarter.BuffComponent != null)
                    {
                        long buffID = skillStarter.BuffComponent.HasBuff(BuffType.BuffType_2);
                        if (buffID != -1)
                        {
                            BuffInfo buff = SkillData.GetBuffInfo(buffID);
                            unitObj.SkillComponent.BeEffectAddId = buff.mEffectAdd;
                        }
                    }
                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }
                    
                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }
                    unitObj.AnimatorComponent.ForcePlayAction(action);
                    break;
                    #endregion
                }
            // The debuff cut variants put the action at index 8 and energy at index 9. An energy
            // of 0 ends processing before the skill is recorded or any animation plays.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_LOW_CUT_WITH_DEBUFF:
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BEWORD_CUT_WITH_DEBUFF:
                {
                    #region
                    action = args.GetString(8);
                    energy = args.GetInt(9);
                    if (energy == 0)
                    {
                        return;
                    }

                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }

                    unitObj.AnimatorComponent.ForcePlayAction(action);
                    break;
                    #endregion
                }
            // AIR_BLOW carries no action string and always forces GetAir.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_AIR_BLOW:
                {
                    #region
                    skillStarterID = args.GetObject(9);

                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }

                    unitObj.AnimatorComponent.ForcePlayAction(ActionDefine.GetAir);
                    break;
                    #endregion
                }
            // GROUND_BLOW_FLY picks GetHitDead instead of GetHitGround when the NPC config sets
            // DeadCantDisplace. Non-NPC targets always get GetHitGround.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_GROUND_BLOW_FLY:
                {
                    #region
                    skillStarterID = args.GetObject(9);
                    skillStarter = FindUnitObject(skillStarterID);

                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }

                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }

                    if (skillStarter != null && skillStarter.BuffComponent != null)
                    {
                        long buffID = skillStarter.BuffComponent.HasBuff(BuffType.BuffType_2);
                        if (buffID != -1)
                        {
                            BuffInfo buff = SkillData.GetBuffInfo(buffID);
                            unitObj.SkillComponent.BeEffectAddId = buff.mEffectAdd;
                        }
                    }

                    string tempAction = ActionDefine.GetHitGround;
                    if (unitObj is NpcObject)
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.DeadCantDisplace)
                        {
                            tempAction = ActionDefine.GetHitDead;
                        }
                    }
                    unitObj.AnimatorComponent.ForcePlayAction(tempAction, true, true);

                    // Here only an NPC hit by a RoleObject turns toward the attacker, and it does
                    // so after the action has started.
                    if (skillStarter is RoleObject && unitObj is NpcObject)
                    {
                        unitObj.Turn2Target(skillStarter);
                    }
                    break;
                    #endregion
                }
            // Dead records the killing skill and the attacker position, plays ability animation 0
            // and its sound when the unit has a script animation component, then gives the usual
            // hurt feedback. No damage is applied.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Dead:
                {
                    #region
                    skillStarterID = args.GetObject(8);

                    skillStarter = FindUnitObject(skillStarterID);

                    unitObj.SkillComponent.BeSkillId = skillID;

                    if (skillStarter != null)
                    {
                        unitObj.SkillComponent.BeSkillPos = skillStarter.Position;
                    }

                    if (unitObj.ScriptAnimCompnent != null)
                    {
                        unitObj.ScriptAnimCompnent.PlayAbilityAnimation(0);
                        unitObj.ScriptAnimCompnent.PlayAbilitySound();
                    }

                    if (unitObj is RoleObject || unitObj is PlayerObject)
                    {
                        unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                        unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                    }
                    else
                    {
                        npc = NpcData.GetNpcItem(unitObj.ConfigId);
                        if (npc != null && npc.Fixed <= 0 && unitObj.AnimatorComponent != null)
                        {
                            unitObj.AnimatorComponent.PlayHurtEffectStartIndexEvent();
                            unitObj.AnimatorComponent.PlayHurtSoundStartIndexEvent();
                        }
                    }
                    break;
                    #endregion
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakWill:
                {
                    #region
                    // Index 8 holds a value passed straight to SetWillInfo. The will loop effect
                    // is switched off, and the break effect is chosen by whether the unit is an
                    // NPC.
                    hurtPoint = args.GetInt(8);
                    unitObj.SetWillInfo(hurtPoint);
                    unitObj.AnimatorComponent.ForcePlayAction(ActionDefine.BreakWill);

                    unitObj.SkillComponent.BeSkillId = skillID;
                    unitObj.SetWillLoopEffect(false);
                    if (unitObj is NpcObject)
                    {
                        EffectManager.Instance.PlayEffect(unitObj, ResourcesDefine.mWillBreakEffect);
                    }
                    else
                    {
                        EffectManager.Instance.PlayEffect(unitObj, ResourcesDefine.mWillBreakEffectPlayer);
                    }
                    // The HUD marker is anchored at the first available point: BossHurtPoint, then
                    // HeadPoint, then the unit's own Transform. The number shown is 0, tagged with
                    // the BreakWill type.
                    if (unitObj.BossHurtPoint != null)
                    {
                        HUDManager.Instance.ShowBloodNumber(unitObj is RoleObject, unitObj.BossHurtPoint, 0,
                            GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakWill);
                    }
                    else if(unitObj.HeadPoint != null)
                    {
                        HUDManager.Instance.ShowBloodNumber(unitObj is RoleObject, unitObj.HeadPoint, 0,
                            GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakWill);
                    }
                    else
                    {
                        HUDManager.Instance.ShowBloodNumber(unitObj is RoleObject, unitObj.Transform, 0,
                            GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BreakWill);
                    }
                    break;
                    #endregion
                }
            // Dodge reads the attacker at index 8. It shows the dodge marker only when the target
            // or the attacker is a RoleObject, using the same anchor fallback as BreakWill.
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Dodge:
                {
                    #region
                    ObjID attackerID = (ObjID)args.GetObject(8);
                    IUnitObject attacker = FindUnitObject(attackerID);

                    if (unitObj != null)
                    {
                        if (unitObj is RoleObject || attacker is RoleObject)
                        {
                            if (unitObj.BossHurtPoint != null)
                            {
                                HUDManager.Instance.ShowBloodNumber(unitObj is RoleObject, unitObj.BossHurtPoint, 0,
                                    GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Dodge);
                            }
                            else if(unitObj.HeadPoint != null)
                            {
                                HUDManager.Instance.ShowBloodNumber(unitObj is RoleObject, unitObj.HeadPoint, 0,
                                    GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Dodge);
                            }
                            else
                            {
                                HUDManager.Instance.ShowBloodNumber(unitObj is RoleObject, unitObj.Transform, 0,
                                    GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Dodge);
                            }
                        }
                    }
                    break;
                    #endregion
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_SpeedModifier:
                {
                    #region
                    // This is the only case that uses the ID from index 3; it is handed to
                    // EffectManager.ChangeSkillState.
                    EffectManager.Instance.ChangeSkillState(ID);
                    break;
                    #endregion
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Flash:
                {
                    // Flash branches on the skill's step type. "Mingren_Stunt" dispatches a
                    // Role_Stunt event carrying the target ID. "Attack_Melee" plays the configured
                    // flash effect, but only when that effect ID is non-zero.
                    SkillInfo skillInfo = SkillData.GetSkillInfo(skillID);
                    if (skillInfo.mSkillStepType == "Mingren_Stunt")
                    {
                        ClientEventManager.Instance.DispatchEvent("Role_Stunt", _ID);
                    }
                    else if (skillInfo.mSkillStepType == "Attack_Melee" && skillInfo.mSkillFlashEffect != 0)
                    {
                        EffectManager.Instance.PlayEffect(unitObj, skillInfo.mSkillFlashEffect);
                    }
                    break;
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Shield:
                {
                    // Shield applies a zero-amount Hurt with the default energy of 1, then plays
                    // the shield effect.
                    skillStarterID = args.GetObject(8);
                    skillStarter = FindUnitObject(skillStarterID);

                    if (unitObj.FightComponent != null)
                    {
                        unitObj.FightComponent.Hurt(skillStarter, 0, energy, (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Shield);
                    }
                    EffectManager.Instance.PlayEffect(unitObj, ResourcesDefine.mShieldEffect);
                    break;
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_Sneer:
                {
                    EffectManager.Instance.PlayEffect(unitObj, ResourcesDefine.mTauntEffect);
                    break;
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_SERVER_EFFECT://兼容旧技能表，新技能表使用(int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_SERVER_EFFECT2
                {
                    // Legacy layout: the effect ID is at index 9, the launcher at 10 and the bound
                    // target at 11. The first entry of the skill's be-hurt effect list is
                    // forwarded, or 0 when that list is null or empty, and the effect always plays
                    // through the LINE_EFFECT2 path.
                    long effectID = args.GetInt64(9);
                    ObjID launchID = args.GetObject(10);
                    ObjID bindTargetID = args.GetObject(11);
                    SkillInfo skillInfo = SkillData.GetSkillInfo(skillID);
                    long hurtEffectId = 0;
                    if (skillInfo.mSkillBeHurtEffect != null && skillInfo.mSkillBeHurtEffect.Count > 0)
                    {
                        hurtEffectId = skillInfo.mSkillBeHurtEffect[0];
                    }
                    EffectManager.Instance.PlayServerEffect("LINE_EFFECT2", effectID, launchID, bindTargetID, hurtEffectId);
                    break;
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_SERVER_EFFECT2://服务端特效
                {
                    // Index 9 holds a target count, and the target IDs follow from index 10: a
                    // count of 3 reads indices 10, 11 and 12. Targets are resolved with
                    // FindUnitObjectByIdent, and unresolved ones are skipped without stopping the
                    // loop.
                    long effectID = args.GetInt64(8);
                    int count = args.GetInt(9);
                    for (int i = 0; i < count; i++)
                    {
                        ObjID bindTargetID = args.GetObject(10 + i);
                        IUnitObject bindTarget = FindUnitObjectByIdent(bindTargetID);
                        if (bindTarget != null)
                        {
                            EffectManager.Instance.PlayEffect(bindTarget, (int)effectID);
                        }

                    }
                    break;
                }
            case (int)GameDefine.SKILL_EFFECT_TYPE.SkillStageEffectType_BREAK_INFOLINE:
                {
                    // Index 9 holds the start index, which is stored next to the skill ID; nothing
                    // is played here.
                    int startIndex = args.GetInt(9);
                    unitObj.SkillComponent.BeSkillId = skillID;
                    unitObj.SkillComponent.BeSkillIndex = startIndex;
                    break;
                }
        }
    }

    /// <summary>
    /// Returns the closest living, non-team unit lying strictly within distance, or null if there
    /// is none. The limit shrinks with each hit: starting at 10, units at 8 and then 5 yield the
    /// one at 5. A later unit at exactly 5 would not replace it, so ties keep the unit found first.
    /// Distance is measured in 3D between transforms.
    /// </summary>
    public IUnitObject GetEnemysNearestRoleByDistance(IUnitObject unitObj, float distance)
    {
        IUnitObject retObj = null;
        foreach (KeyValuePair<ObjID, IUnitObject> item in UnitObjectDic)
        {
            if (item.Value != null)
            {
                if (item.Value.IsDead)// 死亡不算目标
                {
                    continue;
                }
                if (item.Value == unitObj)
                {
                    continue;
                }
                
                if (UnitObjectManager.Instance.IsTeam(unitObj, item.Value))
                {
                    continue;
                }

                float targetDistance = Vector3.Distance(unitObj.Transform.position, item.Value.Transform.position);
                if (targetDistance < distance)
                {
                    retObj = item.Value;
                    distance = targetDistance;
                }
            }
        }
        return retObj;
    }


    /// <summary>
    /// Collects the units that GameTools.InSector places inside the sector given by pos, forward,
    /// radius and degree, judged on each unit's Transform. LocalUnitObject entries, dead units,
    /// units without a Transform, the searcher and teammates are skipped, and NPCs must pass the
    /// further filters below.
    /// </summary>
    public List<IUnitObject> GetEnemysInSector(IUnitObject unitObj, Vector3 pos, Vector3 forward, float radius, float degree)
    {
        // temp is shared by every list-returning search here. Copy the result before calling
        // another of them if it must be kept.
        temp.Clear();
        foreach (KeyValuePair<ObjID, IUnitObject> item in UnitObjectDic)
        {
            if (item.Value is LocalUnitObject)
                continue;
            if (item.Value.IsDead || item.Value.Transform == null)
            {
                continue;
            }
            if (item.Value == unitObj)
            {
                continue;
            }

            if (item.Value is NpcObject)
            {
                string script = item.Value.Script;
                int npcType = item.Value.NpcType;
                bool canTaunt = false;
                // An NPC with a positive CantBeLtdLock property is never a target.
                int hurtCount = item.Value.DataObject.QueryPropInt("CantBeLtdLock");
                if (hurtCount > 0)
                {
                    continue;
                }

                // A positive ExclusiveGUID limits the NPC to the searcher whose RGuid matches it.
                // A value of 0 or below leaves it open to anyone.
                long canEclusive = item.Value.DataObject.QueryPropInt64("ExclusiveGUID");
                if (canEclusive > 0 )
                {
                    if(canEclusive != unitObj.RGuid)
                    {
                        continue;
                    }
                }

                // A CurState of 0 excludes the NPC.
                int State = item.Value.DataObject.QueryPropInt("CurState");
                if (State == 0)
                {
                    continue;
                }

                // EventNpc and WorldWarBattleNpc are targetable only when their config row sets
                // CanBeLocked. A missing row is logged and leaves them untargetable unless npcType
                // is 14.
                if (script == "EventNpc" || script == "WorldWarBattleNpc")
                {
                    NpcItem npcItem = NpcData.GetNpcItem(item.Value.ConfigId);
                    if (npcItem == null)
                    {
                        LogManager.Instance.LogError("NpcItem null:",item.Value.ConfigId);
                    }
                    else
                    {
                        canTaunt = npcItem.CanBeLocked;
                    }
                }

                // An NPC is kept when its script is in this list, when it can be locked, or when
                // its npcType is 14. It is dropped in every case when npcType is 5, 9 or 17. For
                // example, a SummonNpc of type 9 is dropped, while an EventNpc with CanBeLocked
                // and type 3 is kept.
                if ((script != "NormalNpc" && script != "SkillNpc" && script != "GuideNpc" && script != "SummonNpc" && script != "NinjaArenaNpc" && 
                    script != "GroupPKNpc" && script != "ConvoyNpc" && script != "ShadowNpc" && script != "WorldWarMounts" && script != "Mounts" && 
                    script != "WorldWarCannon" && script != "BonfireAffectNpc" && !canTaunt && npcType != 14) || (npcType == 5 || npcType == 9 || npcType == 17))
                {
                    continue;
                }
                // NPCs whose animator is still flagged isBorn are excluded.
                if (item.Value.AnimatorComponent != null && item.Value.AnimatorComponent.isBorn)
                {
                    continue;
                }
            }
            if (UnitObjectManager.Instance.IsTeam(unitObj, item.Value))
            {
                continue;
            }
            if (GameTools.InSector(pos, forward, radius, degree, item.Value.Transform))
            {
                temp.Add(item.Value);
            }
        }
        return temp;
    }

    /// <summary>
    /// Reports whether configId is a kill target of any quest criterion that mRoleObject has in the
    /// DOING state. It gathers the KillNpcList keys of those criteria and searches that list.
    /// Criteria with no config entry or no kill list add nothing, and with no record rows the
    /// answer is false.
    /// </summary>
    public bool IsTaskEnemy(long configId)
    {
        // Rows of QuestCriteriaRecord are read by column index, and only the QuestID and
        // QuestState columns are used.
        int rows = mRoleObject.DataObject.GetRecordRows("QuestCriteriaRecord");
        List<long> taskEnemyIdList = new List<long>();
        if (rows > 0)
        {
            for (int i = 0; i < rows; i++)
            {
                long QuestID = mRoleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", i, (byte)QuestCriteriaRecord.QuestID);
                byte QuestState = mRoleObject.DataObject.QueryRecordByte("QuestCriteriaRecord", i, (byte)QuestCriteriaRecord.QuestState);
                if (QuestState != (byte)QuestCriteriaStatusTypes.QUEST_CRITERIA_STATUS_DOING)
                {
                    continue;
                }
                QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(QuestID);
                if (questCriteriaItem == null)
                {
                    continue;
                }
                Dictionary<long, int> KillNpcList = questCriteriaItem.KillNpcList;
                if (KillNpcList == null)
                {
                    continue;
                }
                foreach (KeyValuePair<long, int> item in KillNpcList)
                {
                    taskEnemyIdList.Add(item.Key);
                }
            }
        }
        // Contains scans the list linearly; duplicate IDs from overlapping quests do not change
        // the result.
        return taskEnemyIdList.Contains(configId);
    }
    /// <summary>
    /// Returns NPCs whose config ID is a kill target of an active quest and whose ground position
    /// lies within radius of the point fDis ahead of pos along forward. Beyond the quest match it
    /// checks only death, self, isBorn and team, not the script and property filters of
    /// GetEnemysInCircle.
    /// </summary>
    public List<IUnitObject> GetTaskEnemysInCircle(IUnitObject unitObj, Vector3 pos, Vector3 forward, float radius, float fDis)
    {

        temp.Clear();

        // With pos (0, 0, 0), forward (0, 0, 1) and fDis 3, the centre is (0, 0, 3). forward is
        // not normalised here, so a forward of length 2 doubles the offset.
        Vector3 centerPos = pos + forward * fDis;


        // Builds the same active kill-target list as IsTaskEnemy.
        int rows = mRoleObject.DataObject.GetRecordRows("QuestCriteriaRecord");
        List<long> taskEnemyIdList = new List<long>();
        if (rows > 0)
        {
            for (int i = 0; i < rows; i++)
            {
                long QuestID = mRoleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", i, (byte)QuestCriteriaRecord.QuestID);
                byte QuestState = mRoleObject.DataObject.QueryRecordByte("QuestCriteriaRecord", i, (byte)QuestCriteriaRecord.QuestState);
                if (QuestState != (byte)QuestCriteriaStatusTypes.QUEST_CRITERIA_STATUS_DOING)
                {
                    continue;
                }
                QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(QuestID);
                if (questCriteriaItem == null)
                {
                    continue;
                }
                Dictionary<long, int> KillNpcList = questCriteriaItem.KillNpcList;
                if (KillNpcList == null)
                {
                    continue;
                }
                foreach (KeyValuePair<long, int> item in KillNpcList)
                {
                    taskEnemyIdList.Add(item.Key);
                }
            }
        }
        if (taskEnemyIdList.Count > 0)
        {
            // The outer loop runs over target IDs and the inner loop over all units, so the work
            // grows with IDs times units.
            for (int i = 0; i < taskEnemyIdList.Count; i++)
            {
                foreach (KeyValuePair<ObjID, IUnitObject> item in UnitObjectDic)
                {
                    if (item.Value.IsDead)// 死亡不算目标
                    {
                        continue;
                    }
                    if (item.Value == unitObj)
                    {
                        continue;
                    }
                    if (!(item.Value is NpcObject))
                        continue;
                    if (item.Value.ConfigId != taskEnemyIdList[i])
                    {
                        continue;
                    }
                    if (item.Value.AnimatorComponent != null && item.Value.AnimatorComponent.isBorn)
                    {
                        continue;
                    }

                    if (UnitObjectManager.Instance.IsTeam(unitObj, item.Value))
                    {
                        continue;
                    }

                    // The circle test uses only X and Z, so differences in height are ignored.
                    Vector2 c = new Vector2(centerPos.x, centerPos.z);
                    Vector2 p = new Vector2(item.Value.Transform.position.x, item.Value.Transform.position.z);
                    if (GameTools.InCircle(c, radius, p))
                    {
                        temp.Add(item.Value);
                    }
                }
            }
        }


        return temp;
    }
    /// <summary>
    /// Returns enemies whose ground position lies within radius of the point fDis ahead of pos,
    /// using the same NPC filters as GetEnemysInSector. Unlike that method, it does not skip
    /// LocalUnitObject entries. With includeBornAction true, the default, NPCs still flagged isBorn
    /// are excluded; false lets them through.
    /// </summary>
    public List<IUnitObject> GetEnemysInCircle(IUnitObject unitObj, Vector3 pos, Vector3 forward, float radius, float fDis, bool includeBornAction = true)
    {
        temp.Clear();

        // The centre is computed as in GetTaskEnemysInCircle, so forward's length scales the
        // offset.
        Vector3 centerPos = pos + forward * fDis;

        foreach (KeyValuePair<ObjID, IUnitObject> item in UnitObjectDic)
        {
            if (item.Value.IsDead)	// 死亡不算目标
            {
                continue;
            }
            if (item.Value == unitObj)
            {
                continue;
            }

            if (item.Value is NpcObject)
            {
                string script = item.Value.Script;
                int npcType = item.Value.NpcType;
                int hurtCount = item.Value.DataObject.QueryPropInt("CantBeLtdLock");
                if (hurtCount > 0)
                {
                    continue;
                }

                long canEclusive = item.Value.DataObject.QueryPropInt64("ExclusiveGUID");
                if (canEclusive > 0)
                {
                    if (canEclusive != unitObj.RGuid)
                    {
                        continue;
                    }
                }

                bool canTaunt = false;
                if (script == "EventNpc" || script == "WorldWarBattleNpc")
                {
                    // A missing config row is logged and leaves the NPC excluded.
                    NpcItem npcItem = NpcData.GetNpcItem(item.Value.ConfigId);
                    if (npcItem == null)
                    {
                        LogManager.Instance.LogError("NpcItem null:", item.Value.ConfigId);
                    }
                    else
                    {
                        canTaunt = npcItem.CanBeLocked;
                    }
                }

                int State = item.Value.DataObject.QueryPropInt("CurState");
                if (State == 0)
                {
                    continue;
                }

                if ((script != "NormalNpc" && script != "SkillNpc" && script != "GuideNpc" && script != "SummonNpc" && script != "NinjaArenaNpc" &&
                    script != "GroupPKNpc" && script != "ConvoyNpc" && script != "ShadowNpc" && script != "WorldWarMounts" && script != "Mounts" &&
                    script != "WorldWarCannon" && script != "BonfireAffectNpc" && !canTaunt && npcType != 14) ||
                    (npcType == 5 || npcType == 9 || npcType == 17))
                {
                    continue;
                }
                if(includeBornAction)
                {
                    if (item.Value.AnimatorComponent != null && item.Value.AnimatorComponent.isBorn)
                    {
                        continue;
                    }
                }
            }

            if (UnitObjectManager.Instance.IsTeam(unitObj, item.Value))
            {
                continue;
            }

            // Only X and Z enter the circle test, so a unit far above or below the centre still
            // counts.
            Vector2 c = new Vector2(centerPos.x, centerPos.z);
            Vector2 p = new Vector2(item.Value.Transform.position.x, item.Value.Transform.position.z);
            if (GameTools.InCircle(c, radius, p))
            {
                temp.Add(item.Value);
            }
        }
        return temp;
    }

    /// <summary>
    /// A variant whose NPC filter admits EventNpc and WorldWarBattleNpc outright by script, without
    /// consulting CanBeLocked. It skips the CantBeLtdLock, ExclusiveGUID and CurState checks, and
    /// npcType 14 gets no special pass. NPCs of type 5, 9 or 17 and NPCs flagged isBorn are still
    /// excluded.
    /// </summary>
    public List<IUnitObject> GetEnemysInCircleContrainsEventNpc(IUnitObject unitObj, Vector3 pos, Vector3 forward, float radius, float fDis)
    {
        temp.Clear();

        Vector3 centerPos = pos + forward * fDis;

        foreach (KeyValuePair<ObjID, IUnitObject> item in UnitObjectDic)
        {
            if (item.Value.IsDead)	// 死亡不算目标
            {
                continue;
            }
            if (item.Value == unitObj)
            {
                continue;
            }

            if (item.Value is NpcObject)
            {
                string script = item.Value.Script;
                int npcType = item.Value.NpcType;

                if ((script != "NormalNpc" && script != "SkillNpc" && script != "GuideNpc" && script != "SummonNpc" && script != "NinjaArenaNpc" &&
                    script != "GroupPKNpc" && script != "ConvoyNpc" && script != "ShadowNpc" && script != "WorldWarMounts" && script != "Mounts" &&
                    script != "WorldWarCannon" && script != "WorldWarBattleNpc" && script != "BonfireAffectNpc" && script != "EventNpc") ||
                    (npcType == 5 || npcType == 9 || npcType == 17))
                {
                    continue;
                }
                if (item.Value.AnimatorComponent != null && item.Value.AnimatorComponent.isBorn)
                {
                    continue;
                }
            }

            if (UnitObjectManager.Instance.IsTeam(unitObj, item.Value))
            {
                continue;
            }
            // Uses the same ground-plane circle test as GetEnemysInCircle around the centre
            // computed above.
            Vector2 c = new Vector2(centerPos.x, centerPos.z);
            Vector2 p = new Vector2(item.Value.Transform.position.x, item.Value.Transform.position.z);
            if (GameTools.InCircle(c, radius, p))
            {
                temp.Add(item.Value);
            }
        }
        return temp;
    }
    #endregion
}
