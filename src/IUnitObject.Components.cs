/*
 * Builds each unit's behaviour by adding or reusing Unity components (movement, animation, FSM,
 * skill, fight, buffs, attachments, weapons, audio) and pushing the DataObject's state into them.
 * NPCs get each component only if their Script name appears in the matching whitelist below.
 * OnMoving and OnLocation copy motion targets or snap positions from DataObject into MoveComponent
 * and the Transform. An NPC's first OnMoving waits until both MoveComponent and AnimatorComponent
 * exist, so AddMoveBase and AddAnimator can run in either order. Move-speed changes switch the
 * role's fast-run effects on or off and may send a fast-run command to the followed leader's
 * group.
 */
using UnityEngine;
using System.Collections.Generic;
using static GameDefine;
using XLua;
using System;

public partial class IUnitObject : MonoBehaviour
{
    /// <summary>
    /// NPC script kinds that receive MoveComponent and FSMComponent; an NpcObject whose Script is
    /// not listed gets neither.
    /// </summary>
    private static readonly string[] sMoveNpcScripts =
    {
        "NormalNpc", "NinjaArenaNpc", "MapNpc", "PartnerNpc", "GroupPKNpc", "PatrolNpc", "GuideNpc", "SummonNpc",
        "GeneralNpc", "TrajactoryNpc", "HoldingWeddingNpc", "QuestFlowNpc", "BonfireAffectNpc", "QteNpc", "SkillNpc",
        "ConvoyNpc", "Mounts", "WorldWarMounts", "WorldWarCannon", "WorldWarBattleNpc", "ShadowNpc", "TrapNpc", "EventNpc"
    };

    /// <summary>
    /// Broader than the move list: static kinds such as FunctionNpc, ObstructNpc and StatueNpc animate
    /// without moving.
    /// </summary>
    private static readonly string[] sAnimatorNpcScripts =
    {
        "NormalNpc", "FunctionNpc", "NinjaArenaNpc", "PartnerNpc", "ControllerNpc", "GroupPKNpc", "GroupPKGatherNpc",
        "GeneralNpc", "PatrolNpc", "SummonNpc", "TrajactoryNpc", "OcclusionAttackingNpc", "QuestFlowNpc", "SkillNpc",
        "ConvoyNpc", "Mounts", "WorldWarMounts", "WorldWarCannon", "WorldWarBattleNpc", "ShadowNpc", "EventNpc",
        "TrapNpc", "ObstructNpc", "BonfireAffectNpc", "GuideNpc", "StatueNpc"
    };

    /// <summary>
    /// Same as the move list without EventNpc; it gates the skill, fight and script-animation
    /// components.
    /// </summary>
    private static readonly string[] sCombatNpcScripts =
    {
        "NormalNpc", "NinjaArenaNpc", "MapNpc", "PartnerNpc", "GroupPKNpc", "PatrolNpc", "GuideNpc", "SummonNpc",
        "GeneralNpc", "TrajactoryNpc", "HoldingWeddingNpc", "QuestFlowNpc", "BonfireAffectNpc", "QteNpc", "SkillNpc",
        "ConvoyNpc", "Mounts", "WorldWarMounts", "WorldWarCannon", "WorldWarBattleNpc", "ShadowNpc", "TrapNpc"
    };

    /// <summary>
    /// Same as the move list, but WorldWarFlag replaces EventNpc; it gates BuffComponent.
    /// </summary>
    private static readonly string[] sBuffNpcScripts =
    {
        "NormalNpc", "NinjaArenaNpc", "MapNpc", "PartnerNpc", "GroupPKNpc", "PatrolNpc", "GuideNpc", "SummonNpc",
        "GeneralNpc", "TrajactoryNpc", "HoldingWeddingNpc", "QuestFlowNpc", "BonfireAffectNpc", "QteNpc", "SkillNpc",
        "ConvoyNpc", "Mounts", "WorldWarMounts", "WorldWarCannon", "WorldWarBattleNpc", "ShadowNpc", "TrapNpc", "WorldWarFlag"
    };

    /// <summary>
    /// Combat list without TrapNpc; it gates attachments and weapons.
    /// </summary>
    private static readonly string[] sEquipNpcScripts =
    {
        "NormalNpc", "NinjaArenaNpc", "MapNpc", "PartnerNpc", "GroupPKNpc", "PatrolNpc", "GuideNpc", "SummonNpc",
        "GeneralNpc", "TrajactoryNpc", "HoldingWeddingNpc", "QuestFlowNpc", "BonfireAffectNpc", "QteNpc", "SkillNpc",
        "ConvoyNpc", "Mounts", "WorldWarMounts", "WorldWarCannon", "WorldWarBattleNpc", "ShadowNpc"
    };

    private static bool IsScriptIn(string script, string[] scripts)
    {
        // Array.IndexOf uses default string equality, so the match is exact and case-sensitive,
        // and a null Script never matches.
        return Array.IndexOf(scripts, script) >= 0;
    }

    /// <summary>
    /// Turns the DataObject's move target into a MoveComponent motion, creating the component on
    /// first use.
    /// </summary>
    public virtual void OnMoving()
    {
        if (DataObject == null)
            return;

        // While the role is path-finding, server move targets are ignored and the path-finder
        // keeps control.
        if (this is RoleObject && IsFindingPath)
            return;

        int mode = DataObject.GetMode();
        float orient = DataObject.GetDestOrient();
        Vector3 dest = Vector3.zero;
        dest.x = DataObject.GetDestX();
        dest.y = DataObject.GetDestY();
        dest.z = DataObject.GetDestZ();
        // The DataObject's Y is replaced by the nav-mesh ground height under the target, so units
        // stay on the ground.
        dest.y = NavMeshDataManager.Instance.GetGroundHeight(dest, 0.5f);
        float speed = DataObject.GetMoveSpeed();
        float rotateSpeed = 15f;

        // Lazy path: an existing but disabled MoveComponent is re-enabled, otherwise one is added.
        // Unlike AddMoveBase, this path sets no mSpeed or moveListener.
        if (MoveComponent == null)
        {
            MoveComponent = Transform.gameObject.GetComponent<MoveComponent>();
            if (MoveComponent == null)
                MoveComponent = Transform.gameObject.AddComponent<MoveComponent>();
            else
                MoveComponent.enabled = true;
            MoveComponent.UnitObject = this;
            MoveComponent.Initialize();
        }

        if (MoveComponent != null)
            MoveComponent.PustMotion(mode, orient, dest, speed, rotateSpeed);
    }


    /// <summary>
    /// Snaps the unit to the DataObject's stored position and facing, cancelling current movement.
    /// </summary>
    public virtual void OnLocation()
    {
        if (DataObject == null)
            return;

        float orient = DataObject.GetOrient();
        Vector3 pos = Vector3.zero;
        pos.x = DataObject.GetPosiX();
        pos.y = DataObject.GetPosiY();
        pos.z = DataObject.GetPosiZ();

        if (Transform != null)
        {
            // The position is used as given, with no ground snap as in OnMoving.
            Transform.position = pos;
            if (this is RoleObject)
            {
                // A role only has its auto-move stopped when auto-fight is on; other units always
                // Stop().
                if (AutoFightComponent != null && AutoFightComponent.AutoFight)
                    StopAutoMove(false, true);
            }
            else
            {
                Stop();
            }
            RotateAroundY(orient, true);
            OnLocation(pos, orient);
        }
        // Runs even when Transform is null, so the motion mode always ends as stopped.
        CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_STOP;
    }

    /// <summary>
    /// Anchors the floating damage number on BossHurtPoint if present, else HeadPoint, else the
    /// root Transform. type is cast straight to SKILL_EFFECT_TYPE.
    /// </summary>
    public virtual void ShowBloodNumber(int num, int type = 1)
    {
        bool isRole = this is RoleObject;
        SKILL_EFFECT_TYPE effectType = (SKILL_EFFECT_TYPE)type;
        if (BossHurtPoint != null)
            HUDManager.Instance.ShowBloodNumber(isRole, BossHurtPoint, num, effectType);
        else if (HeadPoint != null)
            HUDManager.Instance.ShowBloodNumber(isRole, HeadPoint, num, effectType);
        else
            HUDManager.Instance.ShowBloodNumber(isRole, Transform, num, effectType);
    }

    /// <summary>
    /// Empty hook that subclasses override; AddMoveBase installs it as the MoveComponent's move
    /// listener.
    /// </summary>
    protected virtual void MoveState(bool move)
    {
    }

    /// <summary>
    /// LocalUnitObject and non-NPC units always pass the gate. Example: an NpcObject with Script
    /// "FunctionNpc" is not in the move list, so it gets no MoveComponent, though AddAnimator still
    /// gives it an animator.
    /// </summary>
    public void AddMoveBase()
    {
        if (!(this is LocalUnitObject) && this is NpcObject && !IsScriptIn(Script, sMoveNpcScripts))
            return;

        MoveComponent = Transform.GetComponent<MoveComponent>();
        if (MoveComponent == null)
            MoveComponent = Transform.gameObject.AddComponent<MoveComponent>();
        if (MoveComponent != null)
        {
            MoveComponent.enabled = true;
            MoveComponent.UnitObject = this;
        }
        // Initialize runs before mSpeed is set, so the speed read from the "MoveSpeed" property is
        // what remains afterwards.
        MoveComponent.Initialize();
        MoveComponent.mSpeed = DataObject.QueryPropFloat("MoveSpeed");
        MoveComponent.moveListener = new MoveListener(MoveState);
        // Starts the first move only if AddAnimator has already run.
        CheckFirstMove();
    }

    public void AddAnimator()
    {
        if (!(this is LocalUnitObject) && this is NpcObject && !IsScriptIn(Script, sAnimatorNpcScripts))
            return;

        // Animation components live on ModelObject, while MoveComponent lives on the Transform's
        // GameObject.
        AnimatorComponent = ModelObject.GetComponent<AnimatorComponent>();
        if (AnimatorComponent == null)
            AnimatorComponent = ModelObject.AddComponent<AnimatorComponent>();
        if (AnimatorComponent != null)
        {
            AnimatorComponent.enabled = true;
            AnimatorComponent.UnitObject = this;
            AnimatorComponent.Init();
            CheckFirstMove();
        }
    }

    /// <summary>
    /// Both AddMoveBase and AddAnimator call this, so whichever runs second triggers the NPC's
    /// first OnMoving. Player units start moving from AddFSMBase instead.
    /// </summary>
    void CheckFirstMove()
    {
        if (MoveComponent != null && AnimatorComponent != null && this is NpcObject)
            OnMoving();
    }

    /// <summary>
    /// Keeps an AudioListener only on the role's model and destroys any on other units, since Unity
    /// expects one active listener per scene.
    /// </summary>
    public void AddAudioListener()
    {
        AudioListener listener = ModelObject.GetComponent<AudioListener>();
        if (this is RoleObject)
        {
            if (listener == null)
                ModelObject.AddComponent<AudioListener>();
        }
        else if (listener != null)
        {
            Destroy(listener);
        }
    }

    /// <summary>
    /// Unlike AddMoveBase, this gate has no LocalUnitObject exception. Any NpcObject outside the
    /// move list gets no FSM.
    /// </summary>
    public void AddFSMBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sMoveNpcScripts))
            return;

        FSMComponent = ModelObject.GetComponent<FSMComponent>();
        if (FSMComponent == null)
            FSMComponent = ModelObject.AddComponent<FSMComponent>();
        if (FSMComponent != null)
        {
            FSMComponent.enabled = true;
            FSMComponent.UnitObject = this;
            FSMComponent.Init();
            // Roles and players get their first OnMoving here; NPCs get theirs through
            // CheckFirstMove.
            if (this is RoleObject || this is PlayerObject)
                OnMoving();
        }
    }

    public void AddSkillBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sCombatNpcScripts))
            return;

        SkillComponent = ModelObject.GetComponent<SkillComponent>();
        if (SkillComponent == null)
            SkillComponent = ModelObject.AddComponent<SkillComponent>();
        if (SkillComponent != null)
        {
            SkillComponent.enabled = true;
            SkillComponent.UnitObject = this;
            SkillComponent.Init();
        }
    }

    public void AddFightBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sCombatNpcScripts))
            return;

        FightComponent = ModelObject.GetComponent<FightComponent>();
        if (FightComponent == null)
            FightComponent = ModelObject.AddComponent<FightComponent>();
        if (FightComponent != null)
        {
            FightComponent.enabled = true;
            FightComponent.UnitObject = this;
            FightComponent.Init();
        }
    }

    public void AddScriptAnimBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sCombatNpcScripts))
            return;

        ScriptAnimCompnent = ModelObject.GetComponent<ScriptAnimCompnent>();
        if (ScriptAnimCompnent == null)
            ScriptAnimCompnent = ModelObject.AddComponent<ScriptAnimCompnent>();
        if (ScriptAnimCompnent != null)
        {
            ScriptAnimCompnent.enabled = true;
            ScriptAnimCompnent.UnitObject = this;
            ScriptAnimCompnent.Init();
        }
    }

    /// <summary>
    /// BuffComponent is created with new rather than added to the GameObject, and an existing
    /// instance is kept and re-initialised.
    /// </summary>
    public void AddBuffBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sBuffNpcScripts))
            return;

        if (BuffComponent == null)
            BuffComponent = new BuffComponent();
        if (BuffComponent != null)
        {
            BuffComponent.UnitObject = this;
            BuffComponent.Init();
        }
    }

    public void AddAttachmentBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sEquipNpcScripts))
            return;

        AttachmentComponent = ModelObject.GetComponent<AttachmentComponent>();
        if (AttachmentComponent == null)
            AttachmentComponent = ModelObject.AddComponent<AttachmentComponent>();
        if (AttachmentComponent != null)
        {
            AttachmentComponent.enabled = true;
            AttachmentComponent.UnitObject = this;
            AttachmentComponent.Init();
        }
    }

    /// <summary>
    /// No whitelist: any unit type gets the arrow-aim component when this is called.
    /// </summary>
    public void AddArrowAIMIKBase()
    {
        ArrowAIMComponent = ModelObject.GetComponent<ArrowAIMComponent>();
        if (ArrowAIMComponent == null)
            ArrowAIMComponent = ModelObject.AddComponent<ArrowAIMComponent>();
        if (ArrowAIMComponent != null)
        {
            ArrowAIMComponent.enabled = true;
            ArrowAIMComponent.UnitObject = this;
            ArrowAIMComponent.Init();
        }
    }

    public void AddWeaponBase()
    {
        if (this is NpcObject && !IsScriptIn(Script, sEquipNpcScripts))
            return;

        WeaponComponent = ModelObject.GetComponent<WeaponComponent>();
        if (WeaponComponent == null)
            WeaponComponent = ModelObject.AddComponent<WeaponComponent>();
        if (WeaponComponent != null)
        {
            WeaponComponent.enabled = true;
            WeaponComponent.UnitObject = this;
            WeaponComponent.Init();
        }
    }

    /// <summary>
    /// Like AddArrowAIMIKBase, this applies to every unit type with no script gate.
    /// </summary>
    public void AddLiveBase()
    {
        LiveComponent = ModelObject.GetComponent<LiveComponent>();
        if (LiveComponent == null)
            LiveComponent = ModelObject.AddComponent<LiveComponent>();
        if (LiveComponent != null)
        {
            LiveComponent.enabled = true;
            LiveComponent.UnitObject = this;
            LiveComponent.Init();
        }
    }

    public void AddAutoFightBase()
    {
        AutoFightComponent = ModelObject.GetComponent<AutoFightComponent>();
        if (AutoFightComponent == null)
            AutoFightComponent = ModelObject.AddComponent<AutoFightComponent>();
        if (AutoFightComponent != null)
        {
            AutoFightComponent.enabled = true;
            AutoFightComponent.UnitObject = this;
            AutoFightComponent.Init();
            // The saved LastAutoFight value is applied after Init, so the restored state is what
            // remains.
            AutoFightComponent.AutoFight = LastAutoFight;
        }
    }

    public void SetPKFlag(bool flag)
    {
        // Whatever the flag value, the HUD is switched to the enemy-player type.
        pkFlag = flag;
        if (HudComponent != null)
            HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
    }

    public void SetgroupPKCampFlag(int camp)
    {
        groupPKCamp = camp;

    }

    public void SetTeamPKCampFlag(int camp)
    {
        teamPKCamp = camp;
    }
    /// <summary>
    /// Reports false when no AutoFightComponent has been added.
    /// </summary>
    public bool AutoFight
    {
        get
        {
            return (AutoFightComponent != null) ? AutoFightComponent.AutoFight : false;
        }

    }

    /// <summary>
    /// Handlers are grouped per property name, and the same delegate is stored only once per name.
    /// With first true, the handler runs at once so it can read the current value.
    /// </summary>
    public void RegistPropChange(string strPropName, OnPropChange onPropChange, bool first = true)
    {
        if (mPropChangeDicts.ContainsKey(strPropName))
        {
            List<OnPropChange> handlers = mPropChangeDicts[strPropName];
            if (!handlers.Contains(onPropChange))
                handlers.Add(onPropChange);
        }
        else
        {
            List<OnPropChange> handlers = new List<OnPropChange>();
            handlers.Add(onPropChange);
            mPropChangeDicts.Add(strPropName, handlers);
        }

        // A null handler is never invoked here.
        if (onPropChange != null && first)
            onPropChange(strPropName);
    }

    /// <summary>
    /// Removing the last handler drops the property's entry, so ContainsKey only matches names that
    /// still have handlers.
    /// </summary>
    public void UnRegistPropChange(string strPropName, OnPropChange onPropChange)
    {
        if (!mPropChangeDicts.ContainsKey(strPropName))
            return;

        List<OnPropChange> handlers = mPropChangeDicts[strPropName];
        if (handlers.Contains(onPropChange))
            handlers.Remove(onPropChange);
        if (handlers.Count == 0)
            mPropChangeDicts.Remove(strPropName);
    }

    public void IsLeader(bool val)
    {
        if (HudComponent != null)
            HudComponent.IsLeader(val, 1);

    }

    /// <summary>
    /// type 0 shows the plain player HUD; any other value shows the team-player HUD.
    /// </summary>
    public void ChangeTeam(int type)
    {
        if (HudComponent == null)
            return;

        if (type == 0)
            HudComponent.ChangeTeam(HUDManager.HUDType.PLAYER, true);
        else
            HudComponent.ChangeTeam(HUDManager.HUDType.TEAM_PLAYER, true);

    }

    public void FightRelationChange(int state)
    {
        if (HudComponent != null)
            HudComponent.ChangeProperty(state);
    }

    /// <summary>
    /// Fits the property-change callback shape; propName is unused because only "Level" is read.
    /// </summary>
    public void OnLevelChange(string propName)
    {
        Level = DataObject.QueryPropInt("Level");
    }

    /// <summary>
    /// Plays the looping fast-run effect unless it already exists or effect quality is "Low". Then
    /// it sets up left and right foot effects from the pool, or from an asynchronous load.
    /// </summary>
    public void PlayFastRunEffect()
    {
        if (quickrunEff1 == null && PlayerPrefsManager.Instance.EffectQuality != "Low")
            EffectManager.Instance.PlayEffect(this, Transform, Transform.position, true, ResourcesDefine.mQuickRunLoop, true, new GameObjectDelegate(OnQuickRunLoopComplete), 0f, 3f);

        if (quickrunLEff == null)
        {
            if (PoolManager.Instance.InPool(ResourcesDefine.mQuickRunBandFeet))
            {
                quickrunLEff = PoolManager.Instance.GetPool(ResourcesDefine.mQuickRunBandFeet);
                if (quickrunLEff != null)
                {
                    // Checked again before the second take. If the pool has nothing left, the
                    // right foot becomes a copy of the left.
                    if (PoolManager.Instance.InPool(ResourcesDefine.mQuickRunBandFeet))
                        quickrunREff = PoolManager.Instance.GetPool(ResourcesDefine.mQuickRunBandFeet);
                    else
                        quickrunREff = Instantiate<GameObject>(quickrunLEff);
                    SetFootEffect();
                }
            }
            else
            {
                // Both foot effects stay null until OnLoadEffComplete creates them from the loaded
                // prefab.
                IResManager.Instance.LoadAsset(ResourcesDefine.mQuickRunBandFeet, new LoadComplete(OnLoadEffComplete), null, ".prefab", true);
            }
        }

    }

    /// <summary>
    /// Keeping the loop instance means later calls see it as present and skip replaying it.
    /// </summary>
    void OnQuickRunLoopComplete(GameObject go)
    {
        quickrunEff1 = go;
    }

    public void RemoveFastRunEffect()
    {
        CollectQuickRunEffect();
    }

    /// <summary>
    /// Caches the new speed, flags fast run at 7 or more, and, for the role only, shows or clears
    /// fast-run effects. Example: 6.5 clears them; 7.0 plays the start effect and sets up loop and
    /// foot effects.
    /// </summary>
    public void OnMoveSpeedChange(string propName)
    {
        MoveSpeed = DataObject.QueryPropFloat("MoveSpeed");
        mIsFastRun = MoveSpeed >= 7f;
        // Refreshes mFollowGuid before the follow check below reads it.
        GetGuid();

        if (this is RoleObject)
        {
            if (mIsFastRun)
            {
                // Arrow users skip the forced run animation; others are forced into "FightRun".
                if (!mIsArrow && AnimatorComponent != null)
                    AnimatorComponent.ForcePlayAction("FightRun", true, false, 0);

                int gridDec = DecDataManager.Instance.GetGridDec(Position);
                // Rain, or a grid value of 2 at the current position, selects the water start
                // effect instead of the normal one.
                if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN || gridDec == 2)
                    EffectManager.Instance.PlayEffect(this, Transform, Transform.position, false, ResourcesDefine.mQuickWaterStart, false, null, 0f, 3f);
                else
                    EffectManager.Instance.PlayEffect(this, Transform, Transform.position, false, ResourcesDefine.mQuickRunStart, false, null, 0f, 3f);

                if (quickrunEff1 == null && PlayerPrefsManager.Instance.EffectQuality != "Low")
                    EffectManager.Instance.PlayEffect(this, Transform, Transform.position, true, ResourcesDefine.mQuickRunLoop, true, new GameObjectDelegate(OnQuickRunLoopEffLoadComplete), 0f, 3f);

                if (quickrunLEff == null)
                {
                    if (PoolManager.Instance.InPool(ResourcesDefine.mQuickRunBandFeet))
                    {
                        quickrunLEff = PoolManager.Instance.GetPool(ResourcesDefine.mQuickRunBandFeet);
                        if (quickrunLEff != null)
                        {
                            if (PoolManager.Instance.InPool(ResourcesDefine.mQuickRunBandFeet))
                                quickrunREff = PoolManager.Instance.GetPool(ResourcesDefine.mQuickRunBandFeet);
                            else
                                quickrunREff = Instantiate<GameObject>(quickrunLEff);
                            SetFootEffect();
                        }
                    }
                    else
                    {
                        IResManager.Instance.LoadAsset(ResourcesDefine.mQuickRunBandFeet, new LoadComplete(OnLoadEffComplete), null, ".prefab", true);
                    }
                }
            }
            else
            {
                CollectQuickRunEffect();
            }
        }

        // Sends a fast-run command when all of these hold: the role's leader ID equals this unit's
        // positive TeamFollowRGUID, this unit is fast-running, the role is not, and the role is
        // not flying. Example: followed ID 42 with speed 7.5 while the role runs at 5.
        var role = UnitObjectManager.Instance.mRoleObject;
        if (role != null && role.mLeaderID == mFollowGuid && mFollowGuid > 0L && mIsFastRun && !role.mIsFastRun
            && role.MoveComponent != null && !role.MoveComponent.mIsFly)
        {
            GameCommand.SendFastRun();
        }

        // Every unit type gets its new speed pushed here, after the role-only effect handling.
        if (MoveComponent != null)
            MoveComponent.ChangeMoveSpeed(MoveSpeed);
    }

    /// <summary>
    /// Returns nothing; it only caches TeamFollowRGUID from the DataObject into mFollowGuid.
    /// </summary>
    public void GetGuid()
    {
        if (DataObject != null)
            mFollowGuid = DataObject.QueryPropInt64("TeamFollowRGUID");
    }

    /// <summary>
    /// A null result leaves both foot effects null, so a later PlayFastRunEffect starts the load
    /// again.
    /// </summary>
    private void OnLoadEffComplete(UnityEngine.Object o, object args)
    {
        if (o == null)
            return;

        // Left and right feet are separate instances of the same loaded prefab.
        quickrunLEff = Instantiate<GameObject>(o as GameObject);
        quickrunREff = Instantiate<GameObject>(o as GameObject);
        SetFootEffect();
    }
}
