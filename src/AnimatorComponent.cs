/*
 * Drives a unit's Unity Animator. Init finds the Animator, and other game systems then call the
 * Play* and Force* methods to start states or set controller parameters. Animation events in the
 * clips call the On* methods, which play sounds and effects, start camera work, change the global
 * time scale and notify the skill, FSM, buff and weapon components. State queries go through the
 * is* properties, and most of them re-read layer 0 into the shared mAnimatorStateInfo snapshot, so
 * code that reads that snapshot directly sees whatever the last query stored. Arrow units
 * (mIsArrow without ChangeResource) run their attack chain on layer 1 through mAnimatorStateInfo1,
 * and several events are throttled by realtimeSinceStartup stamps that Init and Clear reset for
 * reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// XLua markers: Hotfix lets the methods be patched from Lua in stateless mode, and LuaCallCSharp
/// with GenFlag.No exposes the type to Lua without generating wrapper code.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class AnimatorComponent : MonoBehaviour
{
    /// <summary>
    /// Init replaces any value assigned here with the Animator found on this object or a child.
    /// While it is null, the guarded methods return without doing anything.
    /// </summary>
    public Animator mAnimator;

    /// <summary>
    /// Cached layer-0 state snapshot. Init, AttackUpdate, isAnimName, GetAnimatorStateInfo and most
    /// is* getters refresh it. PlayEndGather, the PlayQte* methods and MoveStateIdle read it
    /// without refreshing it.
    /// </summary>
    private AnimatorStateInfo mAnimatorStateInfo;

    /// <summary>
    /// Layer-1 snapshot. It is only read for arrow units, whose attack states play on layer 1.
    /// </summary>
    private AnimatorStateInfo mAnimatorStateInfo1;

    /// <summary>
    /// realtimeSinceStartup stamp taken when the current run began. Init sets it, PlayRun sets it
    /// only when the unit is not already running, and ForcePlayAction sets it when a role enters
    /// Run or FightRun. MoveStateIdle compares it with RUN_TIME_STOP.
    /// </summary>
    private float mLastRunTime;

    /// <summary>
    /// Seconds of running after which MoveStateIdle sets a stop bool instead of going straight to
    /// idle. Only the constructor sets it to 3, and Clear sets it to 0.
    /// </summary>
    private float RUN_TIME_STOP;

    /// <summary>
    /// Effects spawned by PlayEffectById. DestroyEffect hands them back to the pool and empties the
    /// list.
    /// </summary>
    public List<GameObject> mEffectList;

    /// <summary>
    /// One-shot gate for PlayLoopEffect. It is true after construction and after Init, and the
    /// first PlayLoopEffect call clears it.
    /// </summary>
    private bool isFirst;

    /// <summary>
    /// Start time of the current roll-back window, set by OnRollBackSkillStartEvent.
    /// </summary>
    private float mLastRollBackTime;

    /// <summary>
    /// Length in seconds of the roll-back window that IsRollBackTime checks. The default is 1.5.
    /// </summary>
    private float mInRollBackTime;

    /// <summary>
    /// Stamp of the last sound an arrow unit played. OnAttackSoundStartIndexEvent,
    /// OnAnimatorRandomSound and OnAnimatorSound all share it.
    /// </summary>
    private float mLastRemoteSoundTime;

    /// <summary>
    /// Minimum gap in seconds between arrow-unit sounds (0.4).
    /// </summary>
    private float mRomteSoundMinTime;

    /// <summary>
    /// Scratch map rebuilt by each OnAnimatorRandomSound call. Its keys have the form "low_high"
    /// and its values are sound ids.
    /// </summary>
    private Dictionary<string, int> randomSoundDic;

    /// <summary>
    /// Outcome of the latest coin flip in AttackUpdate while attack3 plays. True queues step 4 and
    /// false queues step 5.
    /// </summary>
    private bool mAttackCrossing4;

    /// <summary>
    /// Backing field for ArrowNormalizedTime.
    /// </summary>
    private float mArrowNormalizedTime;

    /// <summary>
    /// Stamp for the 0.1 s throttle on hurt sounds.
    /// </summary>
    private float mLastPlayHurtSoundTime;

    /// <summary>
    /// Stamp for the 0.3 s throttle on attack effects.
    /// </summary>
    private float mLastAttackEffectTime;

    /// <summary>
    /// Stamp for the 0.1 s throttle on hurt effects.
    /// </summary>
    private float mLastPlayHurtEffectTime;

    /// <summary>
    /// Number of idle-loop events counted before OnIdleEvent or OnNormalIdleEvent switches the idle
    /// variant. It is 10, and Clear sets it to 0.
    /// </summary>
    private int mDelayMax;

    /// <summary>
    /// Loop counter for OnIdleEvent while LogicState is 0.
    /// </summary>
    private int mIdleIndex;

    /// <summary>
    /// Loop counter for OnNormalIdleEvent while LogicState is 1.
    /// </summary>
    private int mNormalIdleIndex;

    /// <summary>
    /// Set when a ground or knockdown clip ends while the unit is dead. OnUpdate then watches the
    /// Dead property and clears the flag when the unit revives.
    /// </summary>
    private bool mCheckRelive;

    /// <summary>
    /// Field defaults. Init repeats these assignments except RUN_TIME_STOP, which only this
    /// constructor sets to 3.
    /// </summary>
    public AnimatorComponent()
    {
        this.RUN_TIME_STOP = 3f;
        this.mEffectList = new List<GameObject>();
        this.isFirst = true;
        this.mInRollBackTime = 1.5f;
        this.mRomteSoundMinTime = 0.4f;
        this.randomSoundDic = new Dictionary<string, int>();
        this.mAttackCrossing4 = true;
        this.mDelayMax = 10;
    }

    /// <summary>
    /// Owning unit, assigned from outside. Most Play and event methods read it directly, so it must
    /// be set before they run, and Clear sets it back to null.
    /// </summary>
    public IUnitObject UnitObject { get; set; }

    /// <summary>
    /// Looks for an Animator on this object first and then on its children. If neither has one, it
    /// returns before resetting any other field. With a controller present, it snapshots layer 0,
    /// ties Animator warnings to GlobalData.mDebug, stamps the run clock and writes 1 to SpeedRatio
    /// through AnimatorSpeed.
    /// </summary>
    public void Init()
    {
        this.mAnimator = base.GetComponent<Animator>();
        if (this.mAnimator == null)
        {
            this.mAnimator = base.GetComponentInChildren<Animator>();
            if (this.mAnimator == null)
            {
                return;
            }
        }
        if (this.mAnimator != null && this.mAnimator.runtimeAnimatorController != null)
        {
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            this.mAnimator.logWarnings = GlobalData.mDebug;
            this.mLastRunTime = Time.realtimeSinceStartup;
            this.AnimatorSpeed = 1f;
        }
        // Resets per-use state so a reused component starts fresh: PlayLoopEffect is allowed
        // again, the throttles are cleared, the idle counters are zeroed and the random-sound map
        // is replaced.
        this.isFirst = true;
        this.mLastRollBackTime = 0f;
        this.mInRollBackTime = 1.5f;
        this.mLastRemoteSoundTime = 0f;
        this.mRomteSoundMinTime = 0.4f;
        this.randomSoundDic = new Dictionary<string, int>();
        this.mAttackCrossing4 = true;
        this.mArrowNormalizedTime = 0f;
        this.mLastPlayHurtSoundTime = 0f;
        this.mLastAttackEffectTime = 0f;
        this.mLastPlayHurtEffectTime = 0f;
        this.mDelayMax = 10;
        this.mIdleIndex = 0;
        this.mNormalIdleIndex = 0;
    }

    /// <summary>
    /// Reads return the Animator's own speed, or 1 when there is no animator. Writes go to the
    /// SpeedRatio float parameter instead, so a written value is not what a later read returns.
    /// </summary>
    public float AnimatorSpeed
    {
        get
        {
            if (this.mAnimator != null)
            {
                return this.mAnimator.speed;
            }
            return 1f;
        }
        set
        {
            if (this.mAnimator != null)
            {
                this.mAnimator.SetFloat("SpeedRatio", value);
            }
        }
    }

    /// <summary>
    /// Write-only. It sets the SkillSpeedRatio float parameter when an animator exists.
    /// </summary>
    public float SkillAnimatorSpeed
    {
        set
        {
            if (this.mAnimator != null)
            {
                this.mAnimator.SetFloat("SkillSpeedRatio", value);
            }
        }
    }

    /// <summary>
    /// Dispatches by name. "Attack" advances the combo, using the layer-1 chain for arrow units and
    /// layer 0 otherwise. "Skill" writes id to the Action_Skill integer. "Warning" plays the state
    /// "Warning_" + id, so id 3 plays "Warning_3". Any other name does nothing, as does a missing
    /// controller.
    /// </summary>
    public void PlayAction(string actionName, int id = 0)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        string text = actionName;
        switch (text)
        {
            case "Attack":
                if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
                {
                    this.ArrowUpdate();
                }
                else
                {
                    this.AttackUpdate();
                }
                break;
            case "Skill":
                this.mAnimator.SetInteger(ActionDefine.Action_Skill, id);
                break;
            case "Warning":
                this.ForcePlayAction(GameTools.StringBuilder(new object[]
                {
                    "Warning_",
                    id
                }), true, false, 0);
                break;
        }
    }

    /// <summary>
    /// Plays attack step 1 to 5 directly on layer 0, without the timing checks of the combo chain.
    /// </summary>
    public void PlayAttackAction(int step)
    {
        this.AttackUpdate(step);
    }

    /// <summary>
    /// Plays arrow attack step 1 to 4 directly on layer 1.
    /// </summary>
    public void PlayArrowAction(int step)
    {
        this.ArrowUpdate(step);
    }

    /// <summary>
    /// Plays actionName on the given layer after side effects that depend on the name. Skill names
    /// move roles into FSMSTATE_SKILL, hit names are normalized and move NPCs into FSMSTATE_HURT,
    /// and roles stamp the run clock or end skill movement. Nothing plays without a controller, for
    /// an empty name, for a hit while in Born or Replace, or when layer 0 has no such state and the
    /// unit is not already in it. roledead is not read.
    /// </summary>
    public void ForcePlayAction(string actionName, bool replay = true, bool roledead = false, int layer = 0)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(actionName))
        {
            return;
        }
        if (this.UnitObject is RoleObject)
        {
            // A role entering any name in ActionDefine.Skills also switches its FSM to the skill
            // state. The loop stops at the first match.
            for (int i = 0; i < ActionDefine.Skills.Length; i++)
            {
                if (ActionDefine.Skills[i].Equals(actionName) && this.UnitObject.FSMComponent != null)
                {
                    this.UnitObject.FSMComponent.EnterState("FSMSTATE_SKILL");
                    break;
                }
            }
        }
        // From this step on, right, left, air and high-air hits all become the forward hit, for
        // every unit type.
        if (actionName == ActionDefine.GetHitRight || actionName == ActionDefine.GetHitLeft || actionName == ActionDefine.GetAir || actionName == ActionDefine.GetAirHigh)
        {
            actionName = ActionDefine.GetHitForward;
        }
        if (this.UnitObject is NpcObject)
        {
            // A dead NPC whose NpcItem has DeadCantDisplace plays GetHitDead instead of a hit
            // reaction. A missing NpcItem keeps the original name.
            if (actionName == ActionDefine.GetHitRight || actionName == ActionDefine.GetHitLeft || actionName == ActionDefine.GetHitForward || actionName == ActionDefine.GetHitGround || actionName == ActionDefine.GetAir)
            {
                NpcItem npcItem = NpcData.GetNpcItem(this.UnitObject.ConfigId);
                if (npcItem != null && npcItem.DeadCantDisplace && this.UnitObject.IsDead)
                {
                    actionName = ActionDefine.GetHitDead;
                }
            }
            // Bosses stop auto-movement and enter the hurt state on a hit. They enter the skill
            // state for any name that contains "Skill".
            if (this.UnitObject.IsBoss)
            {
                if (actionName == ActionDefine.GetAirHigh)
                {
                    actionName = ActionDefine.GetAir;
                }
                if (actionName == ActionDefine.GetHitRight || actionName == ActionDefine.GetHitLeft || actionName == ActionDefine.GetHitForward || actionName == ActionDefine.GetHitGround || actionName == ActionDefine.GetAir)
                {
                    this.UnitObject.StopAutoMove(true, true);
                    if (this.UnitObject.FSMComponent != null)
                    {
                        this.UnitObject.FSMComponent.EnterState("FSMSTATE_HURT");
                    }
                }
                if (actionName.Contains("Skill") && this.UnitObject.FSMComponent != null)
                {
                    this.UnitObject.FSMComponent.EnterState("FSMSTATE_SKILL");
                }
            }
            if (actionName == ActionDefine.GetAirHigh)
            {
                actionName = ActionDefine.GetAir;
            }
            // Every NPC, boss or not, stops auto-movement and enters FSMSTATE_HURT when the name
            // is a hit.
            if (actionName == ActionDefine.GetHitRight || actionName == ActionDefine.GetHitLeft || actionName == ActionDefine.GetHitForward || actionName == ActionDefine.GetHitGround || actionName == ActionDefine.GetAir)
            {
                this.UnitObject.StopAutoMove(true, true);
                if (this.UnitObject.FSMComponent != null)
                {
                    this.UnitObject.FSMComponent.EnterState("FSMSTATE_HURT");
                }
            }
        }
        if (this.UnitObject is RoleObject)
        {
            // Stamps the run clock that MoveStateIdle compares with RUN_TIME_STOP. It does this
            // even when the state is not replayed.
            if (actionName == "Run" || actionName == "FightRun")
            {
                this.mLastRunTime = Time.realtimeSinceStartup;
            }
            // For a role, a hit or any state starting with "Skill" ends skill movement in progress
            // and clears IsTransfer. SkillComponent is assumed present.
            if (actionName == ActionDefine.GetHitRight || actionName == ActionDefine.GetHitLeft || actionName == ActionDefine.GetHitForward || actionName == ActionDefine.GetHitGround || actionName == ActionDefine.GetAir || actionName == ActionDefine.GetAirHigh || actionName.StartsWith("Skill"))
            {
                this.UnitObject.SkillComponent.OnSkillMovementCompleteCallback();
                this.UnitObject.IsTransfer = false;
            }
        }
        // Hit reactions are dropped while the unit is in Born or Replace. The FSM, movement and
        // skill side effects above have already run by then.
        if (this.isBorn && (actionName == ActionDefine.GetHitRight || actionName == ActionDefine.GetHitLeft || actionName == ActionDefine.GetHitForward || actionName == ActionDefine.GetHitGround || actionName == ActionDefine.GetAir || actionName == ActionDefine.GetAirHigh))
        {
            return;
        }
        // If the unit is already in that state and replay is true, the state restarts at
        // normalized time 0, and Update(0) evaluates it so the pose changes this frame. With
        // replay false, an already playing state falls through to a plain Play with no start time.
        if (this.isAnimName(actionName) && replay)
        {
            this.mAnimator.Play(actionName, layer, 0f);
            this.mAnimator.Update(0f);
        }
        else if (this.UnitObject is NpcObject && this.mAnimator.HasState(0, Animator.StringToHash(actionName)))
        {
            // The existence check always looks at layer 0, whatever layer is passed in.
            this.mAnimator.Play(actionName, layer);
        }
        else if (this.mAnimator.HasState(0, Animator.StringToHash(actionName)))
        {
            this.mAnimator.Play(actionName, layer);
        }
    }

    /// <summary>
    /// Only roles report their action name to the server, and the second argument is always 0 here.
    /// </summary>
    public void Send2ServerAction(string actionName)
    {
        if (this.UnitObject is RoleObject)
        {
            GameCommand.SendActionName(actionName, 0);
        }
    }

    /// <summary>
    /// Plays a state named by the server directly, with no controller or existence checks.
    /// </summary>
    public void ServerPlayAction(string name, int layer)
    {
        this.mAnimator.Play(name, layer);
    }

    /// <summary>
    /// While the unit is in GetAir it keeps playing GetAir, whatever name is passed. Otherwise, a
    /// state that is already playing restarts from 0 on layer -1 (the first layer holding that
    /// name) with an immediate Update, and a different state starts with Play's default arguments.
    /// </summary>
    public void PlayHurtAction(string actionName)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (this.isGetAir)
        {
            this.mAnimator.Play(ActionDefine.GetAir);
        }
        else if (this.isAnimName(actionName))
        {
            this.mAnimator.Play(actionName, -1, 0f);
            this.mAnimator.Update(0f);
        }
        else
        {
            this.mAnimator.Play(actionName);
        }
    }

    /// <summary>
    /// Clip event at the pick-up moment, forwarded to the unit.
    /// </summary>
    public void CarryStartCallback()
    {
        this.UnitObject.SetPickUpObj();
    }

    /// <summary>
    /// Clip event at the put-down moment, forwarded to the unit.
    /// </summary>
    public void PutDownObjCallback()
    {
        this.UnitObject.SetPubDown();
    }

    /// <summary>
    /// Carry, lift, sit, throw and stand helpers below restart their state through ForcePlayAction,
    /// so the FSM and hit rules there apply to them too.
    /// </summary>
    public void PlayPickUp()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("PickUp", true, false, 0);
    }

    public void CarryIdle()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("CarryIdle", true, false, 0);
    }

    /// <summary>
    /// Clears the CarryIdle bool first so the controller does not take its idle transition, then
    /// jumps straight into the walk state.
    /// </summary>
    public void CarryWalk()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.mAnimator.SetBool("CarryIdle", false);
        this.mAnimator.Play(ActionDefine.Action_CarryWalk);
    }

    public void PutDown()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_PutDown);
    }

    /// <summary>
    /// Same pattern as CarryWalk for the lift: the Action_LiftIdle bool is cleared before LiftWalk
    /// plays.
    /// </summary>
    public void PlayLiftWalk()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.mAnimator.SetBool(ActionDefine.Action_LiftIdle, false);
        this.mAnimator.Play(ActionDefine.Action_LiftWalk);
    }

    public void LiftIdle()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_LiftIdle);
    }

    public void ThrowObject()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("Throw", true, false, 0);
    }

    public void LiftObject()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("LiftUp", true, false, 0);
    }

    public void SitDown()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("SitDown", true, false, 0);
    }

    public void StandUp()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("StandUp", true, false, 0);
    }

    /// <summary>
    /// Turns the unit to face the opposite way, for example a forward of (0,0,1) becomes a rotation
    /// facing (0,0,-1). It returns when the unit or its model is missing.
    /// </summary>
    public void StandUpTurnPalyerCallback()
    {
        if (this.UnitObject == null || this.UnitObject.ModelObject == null)
        {
            return;
        }
        this.UnitObject.Rotation = Quaternion.LookRotation(this.UnitObject.Transform.forward * -1f);
    }

    /// <summary>
    /// Keeps x and z and snaps y to the ground height NavMeshDataManager reports for this position.
    /// </summary>
    public void StandUpSetPalyerPosCallback()
    {
        if (this.UnitObject == null || this.UnitObject.Transform == null)
        {
            return;
        }
        Vector3 position = this.UnitObject.Transform.position;
        position.y = NavMeshDataManager.Instance.GetGroundHeight(position, 0.5f);
        this.UnitObject.transform.position = position;
    }

    public void PlaySealEnd()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.ForcePlayAction("Seal_End", true, false, 0);
    }

    /// <summary>
    /// Picks the exit from the cached snapshot, which is not refreshed here. Collect states lead to
    /// GatherEnd, fishing states to fishingEnd, collect4 to Idle, and anything else to GatherEnd.
    /// Reading isGather first makes the snapshot current.
    /// </summary>
    public void PlayEndGather()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        if (this.mAnimatorStateInfo.IsName("CommonCollect") || this.mAnimatorStateInfo.IsName("CommonCollectLoop") || this.mAnimatorStateInfo.IsName("CommonCollectEnd"))
        {
            this.mAnimator.Play(ActionDefine.Avtion_GatherEnd);
        }
        else if (this.mAnimatorStateInfo.IsName("fishing") || this.mAnimatorStateInfo.IsName("fishingLoop") || this.mAnimatorStateInfo.IsName("fishingEnd"))
        {
            this.mAnimator.Play("fishingEnd");
        }
        else if (this.mAnimatorStateInfo.IsName("collect4"))
        {
            this.mAnimator.Play(ActionDefine.Action_Idle);
        }
        else
        {
            this.mAnimator.Play(ActionDefine.Avtion_GatherEnd);
        }
    }

    /// <summary>
    /// A value of 1 turns the role's look-at on, and any other value turns it off. Units that are
    /// not roles are ignored.
    /// </summary>
    public void OnLookAtChange(int i)
    {
        if (this.UnitObject.IsRole)
        {
            if (i == 1)
            {
                (this.UnitObject as RoleObject).ChangeLookAt(true);
            }
            else
            {
                (this.UnitObject as RoleObject).ChangeLookAt(false);
            }
        }
    }

    /// <summary>
    /// Sets the controller's leisure bool to val.
    /// </summary>
    public void PlayBossReadyIdle(bool val)
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.mAnimator.SetBool("leisure", val);
    }

    public void PlayBossLoss()
    {
        if (this.mAnimator == null)
        {
            return;
        }
        this.mAnimator.Play("fail");
    }

    /// <summary>
    /// Fight scenes, or a MoveSpeed of 7 or more, use FightRun. A speed of 6.5 outside a fight
    /// scene uses Run. replay is false, so calling this while already running does not restart the
    /// clip.
    /// </summary>
    public void PlayerPlayRun()
    {
        if (GameSceneManager.Instance.IsFightScene || this.UnitObject.MoveSpeed >= 7f)
        {
            this.ForcePlayAction("FightRun", false, false, 0);
        }
        else
        {
            this.ForcePlayAction("Run", false, false, 0);
        }
    }

    /// <summary>
    /// Each jump helper returns without effect when the controller lacks the state it checks on
    /// layer 0.
    /// </summary>
    public void PlayJump()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpStart))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpStart);
    }

    /// <summary>
    /// Checks for the JumpStart state but plays JumpStartLocal.
    /// </summary>
    public void PlayJumpLocal()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpStart))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpStartLocal);
    }

    public void PlayTwoJump()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpTwoUp))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpTwoUp);
    }

    /// <summary>
    /// Without force, only the JumpDown bool is set and the controller takes the transition. With
    /// force, the state is entered at once.
    /// </summary>
    public void PlayJumpDown(bool force = false)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpDown))
        {
            return;
        }
        if (!force)
        {
            this.mAnimator.SetBool(ActionDefine.Action_JumpDown, true);
        }
        else
        {
            this.mAnimator.Play(ActionDefine.Action_JumpDown);
        }
    }

    /// <summary>
    /// Only sets the JumpUp bool and leaves the transition to the controller.
    /// </summary>
    public void PlayJumpUp()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpUp))
        {
            return;
        }
        this.mAnimator.SetBool(ActionDefine.Action_JumpUp, true);
    }

    public void PlayJumpEnd()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpEnd))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpEnd);
    }

    public void PlayJumpBeHit()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpBeHit))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpBeHit);
    }

    public void PlayJumpBeHitDown()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpBeHitDown))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpBeHitDown);
    }

    /// <summary>
    /// Plays the state held by Action_JumpBeHitGround when layer 0 has it.
    /// </summary>
    public void PlayGetHitGroundUp()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.mAnimator.HasState(0, ActionDefine.Action_JumpBeHitGround))
        {
            return;
        }
        this.mAnimator.Play(ActionDefine.Action_JumpBeHitGround);
    }

    /// <summary>
    /// Puts the player's own unit into the idle variant that matches its current pose. Lift and
    /// carry poses map to their idle states. Otherwise LogicState picks Idle or NormalIdle.
    /// </summary>
    public void PlayerPlayIdle()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        // HasBuff returns -1 when the buff is absent. Any other value means BuffType_10 is
        // present, and then no idle is played and carriers are not updated.
        if (this.UnitObject.BuffComponent != null && this.UnitObject.BuffComponent.HasBuff(BuffType.BuffType_10) != -1L)
        {
            return;
        }
        if (this.isLiftWalk)
        {
            this.mAnimator.Play(ActionDefine.Action_LiftIdle);
        }
        else if (this.isCarryWalk)
        {
            this.mAnimator.Play(ActionDefine.Action_CarryIdle);
        }
        else if (this.UnitObject.DataObject.QueryPropInt("LogicState") == 1)
        {
            // LogicState 1 uses Idle and resets its counter, and other values use NormalIdle.
            // Either one is forced only while the FSM is still in FSMSTATE_RUN, so other FSM
            // states keep their animation.
            this.mIdleIndex = 0;
            if (this.UnitObject.FSMComponent != null && this.UnitObject.FSMComponent.InState("FSMSTATE_RUN"))
            {
                this.ForcePlayAction("Idle", true, false, 0);
            }
        }
        else
        {
            this.mNormalIdleIndex = 0;
            if (this.UnitObject.FSMComponent != null && this.UnitObject.FSMComponent.InState("FSMSTATE_RUN"))
            {
                this.ForcePlayAction("NormalIdle", true, false, 0);
            }
        }
        // Runs after every branch above, including the lift and carry ones.
        this.CarrierPlayIdle();
    }

    /// <summary>
    /// For a carrier unit, restarts RunStop on the linked object's animator. It returns when the
    /// unit is not a carrier or when the link, its self object or its AnimatorComponent is missing.
    /// </summary>
    public void CarrierPlayIdle()
    {
        if (this.UnitObject == null)
        {
            return;
        }
        if (!this.UnitObject.mIsCarrier)
        {
            return;
        }
        LinkNpcManager targetLinkObj = this.UnitObject.GetTargetLinkObj(this.UnitObject.Ident);
        if (targetLinkObj == null || targetLinkObj.self == null || targetLinkObj.self.AnimatorComponent == null)
        {
            return;
        }
        targetLinkObj.self.AnimatorComponent.ForcePlayAction("RunStop", true, false, 0);
    }

    /// <summary>
    /// Starts running through controller bools rather than Play, so the controller's transitions
    /// decide the timing.
    /// </summary>
    public void PlayRun()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        // Stamps the run clock only when entering a run. Repeated calls while running keep the
        // original start time that MoveStateIdle measures from.
        if (!this.isRun)
        {
            this.mLastRunTime = Time.realtimeSinceStartup;
        }
        // An arrow unit already in a running attack keeps it. Units that cannot move do not start
        // running.
        if (this.UnitObject.mIsArrow && this.isRunAttack)
        {
            return;
        }
        if (this.UnitObject.CantMove())
        {
            return;
        }
        // A role whose mQteType is 4 walks through the QTEWalk bool. Otherwise the fight-scene
        // flag picks FightRun or Run, and carriers set the same bool on their linked object.
        if (this.UnitObject.IsRole && ((RoleObject)this.UnitObject).mQteType == 4)
        {
            this.mAnimator.SetBool(ActionDefine.Action_QTEWalk, true);
        }
        else if (GameSceneManager.Instance.IsFightScene)
        {
            this.mAnimator.SetBool(ActionDefine.Action_FightRun, true);
            this.SetCarrierRun(ActionDefine.Action_FightRun);
        }
        else
        {
            this.mAnimator.SetBool(ActionDefine.Action_Run, true);
            this.SetCarrierRun(ActionDefine.Action_Run);
        }
    }

    /// <summary>
    /// Mirrors a run bool onto the animator of the object this carrier is linked to. Non-carriers
    /// are ignored.
    /// </summary>
    public void SetCarrierRun(int action)
    {
        if (!this.UnitObject.mIsCarrier)
        {
            return;
        }
        LinkNpcManager targetLinkObj = this.UnitObject.GetTargetLinkObj(this.UnitObject.Ident);
        if (targetLinkObj.self == null || targetLinkObj.self.AnimatorComponent == null)
        {
            return;
        }
        targetLinkObj.self.AnimatorComponent.mAnimator.SetBool(action, true);
    }

    /// <summary>
    /// The condition reads as (not in QTEWalk and focus) or in RightTilt or LeftTilt, using the
    /// cached snapshot. When it holds, QTEWalk starts at once. The bools are then set so that
    /// QTEWalk is true and NormalIdle, Idle and both side walks are false.
    /// </summary>
    public void PlayQteWalk(bool focus)
    {
        if (this.mAnimator == null)
        {
            return;
        }
        if (!this.mAnimatorStateInfo.IsName("QTEWalk") && focus || this.mAnimatorStateInfo.IsName("RightTilt") || this.mAnimatorStateInfo.IsName("LeftTilt"))
        {
            this.mAnimator.Play("QTEWalk");
        }
        this.mAnimator.SetBool("NormalIdle", false);
        this.mAnimator.SetBool("Idle", false);
        this.mAnimator.SetBool("QTELeftWalk", false);
        this.mAnimator.SetBool("QTERightWalk", false);
        this.mAnimator.SetBool("QTEWalk", true);
    }

    /// <summary>
    /// Same pattern as PlayQteWalk for QTELeftWalk. NormalIdle, Idle and QTEWalk are cleared, and
    /// QTERightWalk keeps its value.
    /// </summary>
    public void PlayQteLeftWalk(bool focus)
    {
        if (this.mAnimator == null)
        {
            return;
        }
        if (!this.mAnimatorStateInfo.IsName("QTELeftWalk") && focus || this.mAnimatorStateInfo.IsName("RightTilt") || this.mAnimatorStateInfo.IsName("LeftTilt"))
        {
            this.mAnimator.Play("QTELeftWalk");
        }
        this.mAnimator.SetBool("NormalIdle", false);
        this.mAnimator.SetBool("Idle", false);
        this.mAnimator.SetBool("QTEWalk", false);
        this.mAnimator.SetBool("QTELeftWalk", true);
    }

    /// <summary>
    /// Same pattern as PlayQteWalk for QTERightWalk. NormalIdle, Idle and QTEWalk are cleared, and
    /// QTELeftWalk keeps its value.
    /// </summary>
    public void PlayQteRightWalk(bool focus)
    {
        if (this.mAnimator == null)
        {
            return;
        }
        if (!this.mAnimatorStateInfo.IsName("QTERightWalk") && focus || this.mAnimatorStateInfo.IsName("RightTilt") || this.mAnimatorStateInfo.IsName("LeftTilt"))
        {
            this.mAnimator.Play("QTERightWalk");
        }
        this.mAnimator.SetBool("NormalIdle", false);
        this.mAnimator.SetBool("Idle", false);
        this.mAnimator.SetBool("QTEWalk", false);
        this.mAnimator.SetBool("QTERightWalk", true);
    }

    public void SetQteWalk(bool state)
    {
        this.mAnimator.SetBool("QTEWalk", state);
    }

    /// <summary>
    /// Clears all three QTE walk bools so the controller can leave the QTE walks.
    /// </summary>
    public void SetQteOver()
    {
        this.mAnimator.SetBool("QTEWalk", false);
        this.mAnimator.SetBool("QTELeftWalk", false);
        this.mAnimator.SetBool("QTERightWalk", false);
    }

    /// <summary>
    /// Ends the CS pose by forcing NormalIdle.
    /// </summary>
    public void CancelCS()
    {
        this.ForcePlayAction("NormalIdle", true, false, 0);
    }

    public void PlayCS()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        this.ForcePlayAction("CS", true, false, 0);
    }

    public void PlaySendPower()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        this.mAnimator.Play("SendPower");
    }

    public void PlayGetPower()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        this.mAnimator.Play("GetPower");
    }

    /// <summary>
    /// Social actions go through ForcePlayAction, so an action that is already playing restarts
    /// from its beginning.
    /// </summary>
    public void PlaySocialAction(string action)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        this.ForcePlayAction(action, true, false, 0);
    }

    /// <summary>
    /// SetBool on a parameter the controller lacks makes the Animator log a warning. IsHaveParam is
    /// checked first, so controllers without TalkIdle are skipped.
    /// </summary>
    public void SetTalkIdleState(bool state)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (!this.IsHaveParam("TalkIdle"))
        {
            return;
        }
        this.mAnimator.SetBool("TalkIdle", state);
    }

    /// <summary>
    /// Same as PlayAction("Attack") for units that are not arrow units: one step of the layer-0
    /// combo chain.
    /// </summary>
    public void PlayAttack()
    {
        this.AttackUpdate();
    }

    public void ResetIdleIndex()
    {
        this.mIdleIndex = 0;
    }

    /// <summary>
    /// Idle-clip event that counts loops while LogicState is 0. Starting from 0, ten calls raise
    /// mIdleIndex to 10, and the eleventh call resets both counters and sets the NormalIdle bool.
    /// Dead units switch to GetHitGround instead. Units that cannot move or are finding a path
    /// leave the counter as it is, and other LogicState values reset it.
    /// </summary>
    public void OnIdleEvent()
    {
        if (this.UnitObject == null)
        {
            return;
        }
        if (this.IdleCheckDead())
        {
            return;
        }
        if (this.UnitObject.CantMove())
        {
            return;
        }
        if (!this.UnitObject.IsFindingPath)
        {
            if (this.UnitObject.DataObject.QueryPropInt("LogicState") == 0)
            {
                if (this.mIdleIndex == this.mDelayMax)
                {
                    this.mIdleIndex = 0;
                    this.mNormalIdleIndex = 0;
                    this.mAnimator.SetBool("NormalIdle", true);
                }
                else
                {
                    this.mIdleIndex++;
                }
            }
            else
            {
                this.mIdleIndex = 0;
            }
        }
    }

    /// <summary>
    /// Returns true after forcing GetHitGround on a dead unit, so the idle events stop there.
    /// </summary>
    private bool IdleCheckDead()
    {
        if (this.UnitObject != null && this.UnitObject.IsDead)
        {
            this.ForcePlayAction(ActionDefine.GetHitGround, true, false, 0);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Mirror of OnIdleEvent for LogicState 1. It counts NormalIdle loops up to mDelayMax and then
    /// sets the Idle bool. Unlike OnIdleEvent, path finding does not pause the count.
    /// </summary>
    public void OnNormalIdleEvent()
    {
        if (this.UnitObject == null)
        {
            return;
        }
        if (this.IdleCheckDead())
        {
            return;
        }
        if (this.UnitObject.CantMove())
        {
            return;
        }
        if (this.UnitObject.DataObject.QueryPropInt("LogicState") == 1)
        {
            if (this.mNormalIdleIndex == this.mDelayMax)
            {
                this.mNormalIdleIndex = 0;
                this.mIdleIndex = 0;
                this.mAnimator.SetBool(ActionDefine.Idle, true);
            }
            else
            {
                this.mNormalIdleIndex++;
            }
        }
        else
        {
            this.mNormalIdleIndex = 0;
        }
    }

    /// <summary>
    /// Resets both idle counters and restarts FightIdle.
    /// </summary>
    public void RunAtk2Idle()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        this.mIdleIndex = 0;
        this.mNormalIdleIndex = 0;
        this.ForcePlayAction(ActionDefine.FightIdle, true, false, 0);
    }

    /// <summary>
    /// Chooses how a unit stops moving. A role that has run long enough gets a stop or idle bool
    /// matching its current walk state. Otherwise the unit goes to Idle or NormalIdle. It does
    /// nothing without a controller or while BuffType_10 is present.
    /// </summary>
    public void MoveStateIdle()
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return;
        }
        if (this.UnitObject.BuffComponent != null && this.UnitObject.BuffComponent.HasBuff(BuffType.BuffType_10) != -1L)
        {
            return;
        }
        if (this.UnitObject is RoleObject)
        {
            long num = this.UnitObject.DataObject.QueryPropInt64("TeamFollowRGUID");
            // The stop path applies only to a role that is still in a run, lift-walk or carry-walk
            // state, has TeamFollowRGUID 0, has no pending arrow attack command and has run longer
            // than RUN_TIME_STOP. For example, a run that began at 10.0 s and ends at 13.5 s has
            // run 3.5 s, which is over 3, so a stop bool is set and the method returns.
            if (this.isCarryWalk || this.isLiftWalk || this.isRun)
            {
                if (num == 0L && !this.UnitObject.SkillComponent.ArrowAttackCommand && Time.realtimeSinceStartup - this.mLastRunTime > this.RUN_TIME_STOP)
                {
                    // The QTE checks below read the snapshot left by the state getters evaluated
                    // just before them, so their order matters.
                    if (this.isFightRun)
                    {
                        this.mIdleIndex = 0;
                        this.mAnimator.SetBool("FightRunStop", true);
                    }
                    else if (this.mAnimatorStateInfo.IsName("QTEWalk"))
                    {
                        this.mAnimator.SetBool("NormalIdle", true);
                        this.mAnimator.SetBool("QTEWalk", false);
                    }
                    else if (this.mAnimatorStateInfo.IsName("QTELeftWalk"))
                    {
                        this.mAnimator.SetBool("NormalIdle", true);
                        this.mAnimator.SetBool("QTELeftWalk", false);
                    }
                    else if (this.mAnimatorStateInfo.IsName("QTERightWalk"))
                    {
                        this.mAnimator.SetBool("NormalIdle", true);
                        this.mAnimator.SetBool("QTERightWalk", false);
                    }
                    else if (this.isLiftWalk)
                    {
                        this.mAnimator.SetBool(ActionDefine.Action_LiftIdle, true);
                    }
                    else if (this.isCarryWalk)
                    {
                        this.mAnimator.SetBool("CarryIdle", true);
                    }
                    else
                    {
                        this.mNormalIdleIndex = 0;
                        this.mAnimator.SetBool("RunStop", true);
                    }
                    return;
                }
            }
            // Roles that do not take the stop path also idle their carried link object.
            this.CarrierPlayIdle();
        }
        // A pending arrow attack command jumps layer 0 to Idle immediately. Otherwise LogicState 1
        // sets the Idle bool, other values set NormalIdle, and the matching counter is reset.
        if (this.UnitObject.SkillComponent != null && this.UnitObject.SkillComponent.ArrowAttackCommand)
        {
            this.mAnimator.Play("Idle", 0);
        }
        else if (this.UnitObject.DataObject.QueryPropInt("LogicState") == 1)
        {
            this.mIdleIndex = 0;
            this.mAnimator.SetBool("Idle", true);
        }
        else
        {
            this.mNormalIdleIndex = 0;
            this.mAnimator.SetBool("NormalIdle", true);
        }
    }

    /// <summary>
    /// Clip event that sets the Idle bool unless an attack state is playing.
    /// </summary>
    public void OnFightIdle2Idle()
    {
        if (!this.isAttack)
        {
            this.mAnimator.SetBool("Idle", true);
        }
    }

    /// <summary>
    /// When a role has no BuffType_13, the stun check forces Idle.
    /// </summary>
    public void OnStunCheckEvent()
    {
        if (this.UnitObject is RoleObject && this.UnitObject.BuffComponent.HasBuff(BuffType.BuffType_13) == -1L)
        {
            this.ForcePlayAction("Idle", true, false, 0);
        }
    }

    /// <summary>
    /// At the end of the ground-hit clip, a living unit plays GetHitGroundUp. A dead unit stays
    /// down and sets mCheckRelive so that OnUpdate can stand it up once its Dead property clears.
    /// </summary>
    public void OnGetHitGroundEndEvent()
    {
        if (!this.UnitObject.IsDead)
        {
            this.ForcePlayAction(ActionDefine.GetHitGroundUp, true, false, 0);
        }
        else
        {
            this.mCheckRelive = true;
        }
    }

    /// <summary>
    /// Same rule as OnGetHitGroundEndEvent for the get-down clip: a living unit plays GetDownUp,
    /// and a dead one waits for revival through OnUpdate.
    /// </summary>
    public void OnGetDownDieEndEvent()
    {
        if (!this.UnitObject.IsDead)
        {
            this.ForcePlayAction(ActionDefine.GetDownUp, true, false, 0);
        }
        else
        {
            this.mCheckRelive = true;
        }
    }

    /// <summary>
    /// Only roles drive the camera colour effects, and frame is passed through unchanged.
    /// </summary>
    public void OnAnimatorColorRevert(int frame)
    {
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        CameraManager.Instance.StartColorRevert(frame);
    }

    public void OnAnimatorColorGray(int frame)
    {
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        CameraManager.Instance.StartColorGray(frame);
    }

    /// <summary>
    /// Only for a role whose current skill has mShowSpecial. param holds four comma-separated
    /// integers, such as "1,2,3,4", which are passed in order to ShowPreview.
    /// </summary>
    public void OnBlackCameraColor(string param)
    {
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        long skillId = this.UnitObject.SkillComponent.SkillId;
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo.mShowSpecial)
        {
            string[] array = param.Split(new char[]
            {
                ','
            });
            CameraManager.Instance.ShowPreview(GameTools.IntParse(array[0]), GameTools.IntParse(array[1]), GameTools.IntParse(array[2]), GameTools.IntParse(array[3]));
        }
    }

    /// <summary>
    /// NPCs pass only when NpcType is 3, 7 or 15, and units that are not NPCs always pass. A dead
    /// unit ends the player role's skill movement and starts time scale type 3, which overrides
    /// types 1 and 2.
    /// </summary>
    public void OnBossDieAnimatorScaleStartEvent(string param)
    {
        if (this.UnitObject is NpcObject)
        {
            int npcType = this.UnitObject.NpcType;
            if (npcType != 3 && npcType != 7 && npcType != 15)
            {
                return;
            }
        }
        if (this.UnitObject.IsDead)
        {
            if (UnitObjectManager.Instance.mRoleObject != null)
            {
                UnitObjectManager.Instance.mRoleObject.SkillComponent.OnSkillMovementCompleteCallback();
            }
            this.StartAnimatorScale(param, 3);
        }
    }

    /// <summary>
    /// Same NPC filter as the death event, but it does not require death. It starts time scale type
    /// 2.
    /// </summary>
    public void OnBossWillAnimatorScaleStartEvent(string param)
    {
        if (this.UnitObject is NpcObject)
        {
            int npcType = this.UnitObject.NpcType;
            if (npcType != 3 && npcType != 7 && npcType != 15)
            {
                return;
            }
        }
        this.StartAnimatorScale(param, 2);
    }

    /// <summary>
    /// Roles only, and it starts time scale type 1, the lowest priority.
    /// </summary>
    public void OnAnimatorScaleStartEvent(string param)
    {
        if (this.UnitObject is RoleObject)
        {
            this.StartAnimatorScale(param, 1);
        }
    }

    /// <summary>
    /// Applies a temporary global time scale read from a clip-event string and schedules its reset
    /// through a named timer per type. Nothing happens while a camera animation plays.
    /// </summary>
    private void StartAnimatorScale(string param, int scaleType)
    {
        if (CameraManager.Instance.IsCameraAnimation)
        {
            return;
        }
        // Priority runs from type 3 over type 2 over type 1. Type 1 yields while type 2 or 3 runs.
        // Type 2 yields to type 3 and cancels type 1. Type 3 cancels types 1 and 2.
        switch (scaleType)
        {
            case 1:
                if (TimerManager.Instance.HasTimer("TimerID_OnAnimatorTimeScale_2") || TimerManager.Instance.HasTimer("TimerID_OnAnimatorTimeScale_3"))
                {
                    return;
                }
                break;
            case 2:
                if (TimerManager.Instance.HasTimer("TimerID_OnAnimatorTimeScale_3"))
                {
                    return;
                }
                TimerManager.Instance.RemoveTimer("TimerID_OnAnimatorTimeScale_1", true);
                break;
            case 3:
                TimerManager.Instance.RemoveTimer("TimerID_OnAnimatorTimeScale_1", true);
                TimerManager.Instance.RemoveTimer("TimerID_OnAnimatorTimeScale_2", true);
                break;
        }
        // Timer names end with the type, so type 2 gives "TimerID_OnAnimatorTimeScale_2". A type
        // whose timer already runs is not restarted.
        string timerName = GameTools.StringBuilder(new object[]
        {
            "TimerID_OnAnimatorTimeScale_",
            scaleType
        });
        if (TimerManager.Instance.HasTimer(timerName))
        {
            return;
        }
        // param has the form "scale,kind,duration". Fewer than three fields, a negative scale, or
        // a kind other than AnimatorTimeScaleType_Accelerated leave the time scale unchanged. For
        // example, "0.2,K,0.6", with K parsing to Accelerated, sets GameTools.TimeScale to 0.2 and
        // schedules the callback for a duration of 0.6.
        string[] array = param.Split(new char[]
        {
            ','
        });
        if (array == null || array.Length < 3)
        {
            return;
        }
        float timeScale = GameTools.FloatParse(array[0]);
        if (timeScale < 0f)
        {
            return;
        }
        AnimatorTimeScaleType animatorTimeScaleType = (AnimatorTimeScaleType)GameTools.IntParse(array[1]);
        if (animatorTimeScaleType == AnimatorTimeScaleType.AnimatorTimeScaleType_Accelerated && this.UnitObject != null)
        {
            float duration = GameTools.FloatParse(array[2]);
            // Any pending TimerID_ActionPoint timer is removed whenever the scale changes here.
            GameTools.TimeScale = timeScale;
            if (TimerManager.Instance.HasTimer("TimerID_ActionPoint"))
            {
                TimerManager.Instance.RemoveTimer("TimerID_ActionPoint", true);
            }
            string name = GameTools.StringBuilder(new object[]
            {
                "TimerID_OnAnimatorTimeScale_",
                scaleType
            });
            // OnAnimatorTimeScaleCallback receives the timer name as its only argument.
            TimerManager.Instance.AddOnceTimer(name, duration, new TimerCallback(TimerManager.Instance.OnAnimatorTimeScaleCallback), new object[]
            {
                name
            });
        }
    }

    public void OnBossDieCameraAnimationStartFocus(string param)
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }
    }

    /// <summary>
    /// Starts the boss-death camera. It requires the camera-animation option on, no CG playing, the
    /// same NPC type filter as the scale events, and the unit already dead.
    /// </summary>
    public void OnBossDieCameraAnimationStartEvent(string param)
    {
        if (!PlayerPrefsManager.Instance.GameOptions_CameraAnimation)
        {
            return;
        }
        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }
        if (this.UnitObject is NpcObject)
        {
            int npcType = this.UnitObject.NpcType;
            if (npcType != 3 && npcType != 7 && npcType != 15)
            {
                return;
            }
        }
        // The camera starts only when this unit is within 30 units of the player's role, measured
        // in 2D.
        if (GameTools.Distance2D(UnitObjectManager.Instance.mRoleObject.Position, this.UnitObject.Position) > 30f)
        {
            return;
        }
        if (this.UnitObject.IsDead)
        {
            // The player is taken out of any attack before the camera animation starts for this
            // unit.
            UnitObjectManager.Instance.PlayerAttack2Idle();
            CameraManager.Instance.StartBossDieCameraAnimation(param, this.UnitObject);
        }
    }

    /// <summary>
    /// Sets Idle only while an attack state plays, which is the opposite test to OnFightIdle2Idle.
    /// </summary>
    public void BossDieCameraAttack2Idle()
    {
        if (this.isAttack)
        {
            this.mAnimator.SetBool("Idle", true);
        }
    }

    /// <summary>
    /// Skips when camera animations are off, a CG plays or a camera animation is already running.
    /// Otherwise it calls BossCameraShowPlayerAndRole(false) before starting the camera animation
    /// for this unit.
    /// </summary>
    public void OnBossCameraAnimationStartEvent(string param)
    {
        if (!PlayerPrefsManager.Instance.GameOptions_CameraAnimation)
        {
            return;
        }
        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }
        if (CameraManager.Instance.IsCameraAnimation)
        {
            return;
        }
        UnitObjectManager.Instance.BossCameraShowPlayerAndRole(false);
        CameraManager.Instance.StartCameraAnimation(param, this.UnitObject);
    }

    /// <summary>
    /// Skips when camera animations are off, when PKModel is 1 while SetPvpSkillCamera is set,
    /// during a CG, and for PlayerObject units.
    /// </summary>
    public void OnCameraAnimationStartEvent(string param)
    {
        if (!PlayerPrefsManager.Instance.GameOptions_CameraAnimation)
        {
            return;
        }
        if (this.UnitObject.DataObject.QueryPropInt("PKModel") == 1 && CameraManager.Instance.SetPvpSkillCamera)
        {
            return;
        }
        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }
        if (this.UnitObject is PlayerObject)
        {
            return;
        }
        CameraManager.Instance.StartCameraAnimation(param, this.UnitObject);
    }

    /// <summary>
    /// Roles and players hide their model and, when a buff component exists, their buff visuals.
    /// </summary>
    public void OnAnimatorModelInvisiableStartEvent()
    {
        if (this.UnitObject is RoleObject || this.UnitObject is PlayerObject)
        {
            this.UnitObject.ShowModel(false);
            if (this.UnitObject.BuffComponent != null)
            {
                this.UnitObject.BuffComponent.Show(false);
            }
        }
    }

    public void OnAnimatorModelInvisiableEndEvent()
    {
        if (this.UnitObject == null)
        {
            return;
        }
        // A unit that is not a role and has BuffType_16 stays hidden.
        if (!(this.UnitObject is RoleObject) && this.UnitObject.BuffComponent != null && this.UnitObject.BuffComponent.HasBuff(BuffType.BuffType_16) != -1L)
        {
            return;
        }
        if (this.UnitObject is RoleObject || this.UnitObject is PlayerObject)
        {
            // ShowModel(true) runs only when SelfVisible is false. Buff visuals are shown again
            // either way.
            if (!this.UnitObject.SelfVisible)
            {
                this.UnitObject.ShowModel(true);
            }
            if (this.UnitObject.BuffComponent != null)
            {
                this.UnitObject.BuffComponent.Show(true);
            }
        }
    }

    /// <summary>
    /// Footstep sound for roles, skipped on Low quality. The grid code from DecDataManager picks a
    /// sound list, and Random.Range(0, Length) picks an index with an exclusive upper bound, so a
    /// list of 4 yields 0 to 3. Rain switches to the water list unless mRoleObject is indoors. Code
    /// -1 plays nothing, and codes outside 0, 2, 4, 6, 8 and 255 use the first ground sound without
    /// a random pick, or the water list in rain outdoors.
    /// </summary>
    public void OnRunAudioEventIndex()
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        if (this.UnitObject.Transform == null)
        {
            return;
        }
        int soundId = 0;
        int index = 0;
        int gridDec = DecDataManager.Instance.GetGridDec(this.UnitObject.Position);
        if (gridDec == -1)
        {
            return;
        }
        // Codes 0, 8 and 255 share the ground list.
        if (gridDec == 0 || gridDec == 8 || gridDec == 255)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathWater.Length);
                    soundId = ResourcesDefine.mMoveSoundPathWater[index];
                }
                else
                {
                    index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathGround.Length);
                    soundId = ResourcesDefine.mMoveSoundPathGround[index];
                }
            }
            else
            {
                index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathGround.Length);
                soundId = ResourcesDefine.mMoveSoundPathGround[index];
            }
        }
        else if (gridDec == 2)
        {
            // Code 2 always uses the water list, rain or not.
            index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathWater.Length);
            soundId = ResourcesDefine.mMoveSoundPathWater[index];
        }
        else if (gridDec == 4)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathWater.Length);
                    soundId = ResourcesDefine.mMoveSoundPathWater[index];
                }
                else
                {
                    // Indoors in rain, code 4 keeps its sand list. Code 6 below keeps its grass
                    // list in the same way.
                    index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathSand.Length);
                    soundId = ResourcesDefine.mMoveSoundPathSand[index];
                }
            }
            else
            {
                index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathSand.Length);
                soundId = ResourcesDefine.mMoveSoundPathSand[index];
            }
        }
        else if (gridDec == 6)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathWater.Length);
                    soundId = ResourcesDefine.mMoveSoundPathWater[index];
                }
                else
                {
                    index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathGrass.Length);
                    soundId = ResourcesDefine.mMoveSoundPathGrass[index];
                }
            }
            else
            {
                index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathGrass.Length);
                soundId = ResourcesDefine.mMoveSoundPathGrass[index];
            }
        }
        else if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
        {
            if (!UnitObjectManager.Instance.mRoleObject.InDoor)
            {
                index = UnityEngine.Random.Range(0, ResourcesDefine.mMoveSoundPathWater.Length);
                soundId = ResourcesDefine.mMoveSoundPathWater[index];
            }
            else
            {
                soundId = ResourcesDefine.mMoveSoundPathGround[0];
            }
        }
        else
        {
            soundId = ResourcesDefine.mMoveSoundPathGround[0];
        }
        GameSoundManager.Instance.PlayAudio(soundId, this.UnitObject, false, null);
    }

    /// <summary>
    /// Footstep effect for roles, using the same grid and rain checks as OnRunAudioEventIndex but
    /// choosing an effect path. Here code 8 has its own cement effect, while codes 0 and 255 and
    /// unknown codes use the path effect. In rain outdoors, every code except 2 uses the rain
    /// effect.
    /// </summary>
    public void OnRunEventIndex()
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        if (this.UnitObject.Transform == null)
        {
            return;
        }
        string text = string.Empty;
        int gridDec = DecDataManager.Instance.GetGridDec(this.UnitObject.Position);
        if (gridDec == -1)
        {
            return;
        }
        if (gridDec == 0 || gridDec == 255)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    text = ResourcesDefine.mMoveEffectRain;
                }
                else
                {
                    text = ResourcesDefine.mMoveEffectPath;
                }
            }
            else
            {
                text = ResourcesDefine.mMoveEffectPath;
            }
        }
        else if (gridDec == 2)
        {
            // Code 2 always plays the water effect, rain or not.
            text = ResourcesDefine.mMoveEffectWater;
        }
        else if (gridDec == 4)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    text = ResourcesDefine.mMoveEffectRain;
                }
                else
                {
                    text = ResourcesDefine.mMoveEffectSand;
                }
            }
            else
            {
                text = ResourcesDefine.mMoveEffectSand;
            }
        }
        else if (gridDec == 6)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    text = ResourcesDefine.mMoveEffectRain;
                }
                else
                {
                    text = ResourcesDefine.mMoveEffectGrass;
                }
            }
            else
            {
                text = ResourcesDefine.mMoveEffectGrass;
            }
        }
        else if (gridDec == 8)
        {
            if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
            {
                if (!UnitObjectManager.Instance.mRoleObject.InDoor)
                {
                    text = ResourcesDefine.mMoveEffectRain;
                }
                else
                {
                    text = ResourcesDefine.mMoveEffectCement;
                }
            }
            else
            {
                text = ResourcesDefine.mMoveEffectCement;
            }
        }
        else if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
        {
            if (!UnitObjectManager.Instance.mRoleObject.InDoor)
            {
                text = ResourcesDefine.mMoveEffectRain;
            }
            else
            {
                text = ResourcesDefine.mMoveEffectPath;
            }
        }
        else
        {
            text = ResourcesDefine.mMoveEffectPath;
        }
        // The chosen path is played at the unit's current position.
        EffectManager.Instance.PlayEffect(this.UnitObject, null, this.UnitObject.Position, false, text, false, null, 0f, 3f);
    }

    /// <summary>
    /// Idle ground effect for roles. In rain outdoors it plays the rain idle effect, and in rain
    /// indoors it plays nothing. Without rain, only grid code 2 plays mIdleEffectPath. The grid is
    /// not even queried while it rains.
    /// </summary>
    public void OnIdleEventIndex()
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        if (this.UnitObject.Transform == null)
        {
            return;
        }
        if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
        {
            if (!UnitObjectManager.Instance.mRoleObject.InDoor)
            {
                string effectPath = ResourcesDefine.mIdleEffectPathRain;
                EffectManager.Instance.PlayEffect(this.UnitObject, null, this.UnitObject.Position, false, effectPath, false, null, 0f, 3f);
            }
        }
        else
        {
            int gridDec = DecDataManager.Instance.GetGridDec(this.UnitObject.Position);
            if (gridDec == -1)
            {
                return;
            }
            if (gridDec == 2)
            {
                string effectPath2 = ResourcesDefine.mIdleEffectPath;
                EffectManager.Instance.PlayEffect(this.UnitObject, null, this.UnitObject.Position, false, effectPath2, false, null, 0f, 3f);
            }
        }
    }

    /// <summary>
    /// Jump-start effect. Grid code 2 always plays the water effect. Otherwise rain outdoors plays
    /// the rain effect, and every other case plays effectID from the clip event. Code -1 plays
    /// nothing. There is no quality or unit-type filter here.
    /// </summary>
    public void OnJumpStartEffect(int effectID)
    {
        int gridDec = DecDataManager.Instance.GetGridDec(this.UnitObject.Position);
        if (gridDec == -1)
        {
            return;
        }
        if (gridDec == 2)
        {
            int effectPath = ResourcesDefine.mJumpStartEffectPathWater;
            EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectPath, null);
        }
        else if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
        {
            if (!UnitObjectManager.Instance.mRoleObject.InDoor)
            {
                int effectPath2 = ResourcesDefine.mJumpStartEffectPathRain;
                EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectPath2, null);
            }
            else
            {
                EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectID, null);
            }
        }
        else
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectID, null);
        }
    }

    /// <summary>
    /// Plays effectID at the unit's position with no ground or weather checks.
    /// </summary>
    public void OnJumpMidEffect(int effectID)
    {
        EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectID, null);
    }

    /// <summary>
    /// Landing counterpart of OnJumpStartEffect, with the same code-2, rain and fallback order,
    /// using the jump-end effects.
    /// </summary>
    public void OnJumpEndEffect(int effectID)
    {
        int gridDec = DecDataManager.Instance.GetGridDec(this.UnitObject.Position);
        if (gridDec == -1)
        {
            return;
        }
        if (gridDec == 2)
        {
            int effectPath = ResourcesDefine.mJumpEndEffectPathWater;
            EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectPath, null);
        }
        else if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
        {
            if (!UnitObjectManager.Instance.mRoleObject.InDoor)
            {
                int effectPath2 = ResourcesDefine.mJumpEndEffectPathRain;
                EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectPath2, null);
            }
            else
            {
                EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectID, null);
            }
        }
        else
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, this.UnitObject.Position, effectID, null);
        }
    }

    /// <summary>
    /// Plays effectID on the unit with no quality, unit-type or ground filter.
    /// </summary>
    public void OnAnimatorEffect(int effectID)
    {
        EffectManager.Instance.PlayEffect(this.UnitObject, effectID, 0f, null);
    }

    /// <summary>
    /// Replaces the tracked effects. DestroyEffect pools the previous ones, then each
    /// comma-separated id, such as "101,102", spawns one non-looping effect at this transform and
    /// parented to it.
    /// </summary>
    public void PlayEffect(string effectStr)
    {
        this.DestroyEffect();
        string[] array = effectStr.Split(new char[]
        {
            ','
        });
        for (int i = 0; i < array.Length; i++)
        {
            int effectId = GameTools.IntParse(array[i]);
            this.PlayEffectById(effectId, false);
        }
    }

    /// <summary>
    /// Runs once per Init. The first call clears isFirst, so later calls are ignored until Init
    /// sets it again. The spawned effects loop and are tracked for DestroyEffect.
    /// </summary>
    public void PlayLoopEffect(string effectStr)
    {
        if (!this.isFirst)
        {
            return;
        }
        this.isFirst = false;
        this.DestroyEffect();
        string[] array = effectStr.Split(new char[]
        {
            ','
        });
        for (int i = 0; i < array.Length; i++)
        {
            int effectId = GameTools.IntParse(array[i]);
            this.PlayEffectById(effectId, true);
        }
    }

    /// <summary>
    /// The callback records the spawned object in mEffectList when EffectManager hands it back,
    /// which is what lets DestroyEffect return it to the pool.
    /// </summary>
    public void PlayEffectById(int effectId, bool loop)
    {
        EffectManager.Instance.PlayEffect(base.transform.position, effectId, base.transform, loop, delegate(GameObject go)
        {
            this.mEffectList.Add(go);
        });
    }

    /// <summary>
    /// Hands every tracked effect to PoolManager.AddPool with false and then empties the list.
    /// </summary>
    public void DestroyEffect()
    {
        for (int i = 0; i < this.mEffectList.Count; i++)
        {
            PoolManager.Instance.AddPool(this.mEffectList[i], false);
        }
        this.mEffectList.Clear();
    }

    /// <summary>
    /// Roles pass frame to RoleControlManager.SetUnRotate, and other units are ignored.
    /// </summary>
    public void OnAttackUnRotateEvent(int frame)
    {
        if (this.UnitObject is RoleObject)
        {
            RoleControlManager.Instance.SetUnRotate(frame);
        }
    }

    /// <summary>
    /// Clip-event target with no body, so events naming it resolve without doing anything.
    /// </summary>
    public void OnHurtCompleteEvent()
    {
    }

    /// <summary>
    /// Two-stage spawn jump. It plays Born_Jump1 and hides the model. A 0.5 timer named
    /// "Npc_Born_Jump_" plus Ident, for example "Npc_Born_Jump_42", then calls BornJumpComplete
    /// with dest and orient packed in an ArrayList.
    /// </summary>
    public void BornJump(Vector3 dest, float orient)
    {
        this.ForcePlayAction("Born_Jump1", true, false, 0);
        this.UnitObject.ShowModel(false);
        ArrayList arrayList = new ArrayList();
        arrayList.Add(dest);
        arrayList.Add(orient);
        TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder(new object[]
        {
            "Npc_Born_Jump_",
            this.UnitObject.Ident
        }), 0.5f, new TimerCallback(this.BornJumpComplete), new object[]
        {
            arrayList
        });
    }

    /// <summary>
    /// Does nothing if the unit was cleared meanwhile. Otherwise it removes the timer, shows the
    /// model, places and turns the unit, and plays Born_Jump2.
    /// </summary>
    private void BornJumpComplete(params object[] args)
    {
        if (this.UnitObject == null || this.UnitObject.AnimatorComponent == null)
        {
            return;
        }
        TimerManager.Instance.RemoveTimer(GameTools.StringBuilder(new object[]
        {
            "Npc_Born_Jump_",
            this.UnitObject.Ident
        }), false);
        this.UnitObject.ShowModel(true);
        ArrayList arrayList = args[0] as ArrayList;
        // The ArrayList holds a boxed Vector3 and a boxed float, and these unboxing casts need
        // exactly those types.
        Vector3 dest = (Vector3)arrayList[0];
        float orient = (float)arrayList[1];
        this.UnitObject.Position = dest;
        this.UnitObject.RotateAroundY(orient, true);
        this.ForcePlayAction("Born_Jump2", true, false, 0);
    }

    /// <summary>
    /// Opens a roll-back window of t seconds starting now.
    /// </summary>
    public void OnRollBackSkillStartEvent(float t)
    {
        this.mInRollBackTime = t;
        this.mLastRollBackTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// True while no more than mInRollBackTime seconds have passed since the last
    /// OnRollBackSkillStartEvent. With t 1.5 started at 20.0, a check at 21.2 gives a gap of 1.2,
    /// which is at most 1.5, so true, and a check at 21.6 gives false.
    /// </summary>
    public bool IsRollBackTime()
    {
        float realtimeSinceStartup = Time.realtimeSinceStartup;
        return (realtimeSinceStartup - this.mLastRollBackTime) <= this.mInRollBackTime;
    }

    /// <summary>
    /// Arrow units are skipped. Roles raise AutoFight_AttackCheck for the auto-fight logic.
    /// </summary>
    public void OnAutoFightAttackCheck()
    {
        if (this.UnitObject.mIsArrow)
        {
            return;
        }
        if (this.UnitObject is RoleObject)
        {
            ClientEventManager.Instance.DispatchEvent("AutoFight_AttackCheck", null);
        }
    }

    /// <summary>
    /// Plays the sound of the current skill's first step. mSkillSound is stored as text and parsed
    /// to an id, and an empty value plays nothing. A missing SkillInfo or SkillStepInfo is logged
    /// as an error.
    /// </summary>
    public void OnAttackSoundStartIndexEvent(int step)
    {
        if (this.UnitObject == null || this.UnitObject.SkillComponent == null)
        {
            return;
        }
        if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
        {
            // Shared arrow throttle. With the last arrow sound at 5.0, an event at 5.3 is 0.3
            // under the 0.4 limit and is skipped. An event at 5.5 plays and stamps 5.5.
            if (Time.realtimeSinceStartup - this.mLastRemoteSoundTime < this.mRomteSoundMinTime)
            {
                return;
            }
            this.mLastRemoteSoundTime = Time.realtimeSinceStartup;
        }
        long skillId = this.UnitObject.SkillComponent.SkillId;
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError(new object[]
            {
                "SkillInfo null:",
                skillId
            });
            return;
        }
        SkillStepInfo skillStepInfo = SkillData.GetSkillStepInfo(skillInfo.mSkillSteps[0]);
        if (skillStepInfo == null)
        {
            LogManager.Instance.LogError(new object[]
            {
                "SkillStepInfo null:",
                skillInfo.mSkillSteps[0]
            });
            return;
        }
        if (string.IsNullOrEmpty(skillStepInfo.mSkillSound))
        {
            return;
        }
        GameSoundManager.Instance.PlayAudio(GameTools.IntParse(skillStepInfo.mSkillSound), this.UnitObject, false, null);
    }

    public void OnAnimatorRandomSound(string param)
    {
        if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
        {
            if (Time.realtimeSinceStartup - this.mLastRemoteSoundTime < this.mRomteSoundMinTime)
            {
                return;
            }
            this.mLastRemoteSoundTime = Time.realtimeSinceStartup;
        }
        // The throttle runs before this Clear, so a throttled call leaves the previous map
        // untouched. An empty param clears the map and returns.
        this.randomSoundDic.Clear();
        if (string.IsNullOrEmpty(param))
        {
            return;
        }
        string[] array = param.Split(new char[]
        {
            ';'
        });
        // param holds ';'-separated "low,high,soundId" entries. The key "low_high" keeps the first
        // sound given for a repeated range.
        for (int i = 0; i < array.Length; i++)
        {
            string[] fields = array[i].Split(new char[]
            {
                ','
            });
            string key = GameTools.StringBuilder(new object[]
            {
                fields[0],
                "_",
                fields[1]
            });
            int soundId = GameTools.IntParse(fields[2]);
            if (!this.randomSoundDic.ContainsKey(key))
            {
                this.randomSoundDic.Add(key, soundId);
            }
        }
        // roll is 0 to 99. The first entry in enumeration order with low <= roll < high plays, and
        // a roll outside every range plays nothing. For example, "0,30,11;30,100,12" with roll 45
        // matches "30_100" and plays 12.
        int roll = UnityEngine.Random.Range(0, 100);
        foreach (KeyValuePair<string, int> keyValuePair in this.randomSoundDic)
        {
            string rangeKey = keyValuePair.Key;
            string[] bounds = rangeKey.Split(new char[]
            {
                '_'
            });
            int low = GameTools.IntParse(bounds[0]);
            int high = GameTools.IntParse(bounds[1]);
            if (roll >= low && roll < high)
            {
                GameSoundManager.Instance.PlayAudio(keyValuePair.Value, this.UnitObject, false, null);
                break;
            }
        }
    }

    /// <summary>
    /// Plays a fixed sound id from the clip event, with the shared arrow throttle applied to arrow
    /// units.
    /// </summary>
    public void OnAnimatorSound(int sound)
    {
        if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
        {
            if (Time.realtimeSinceStartup - this.mLastRemoteSoundTime < this.mRomteSoundMinTime)
            {
                return;
            }
            this.mLastRemoteSoundTime = Time.realtimeSinceStartup;
        }
        GameSoundManager.Instance.PlayAudio(sound, this.UnitObject, false, null);
    }

    /// <summary>
    /// Plays soundId with no throttle or unit filter.
    /// </summary>
    public void OnWillBreakSoundEvent(int soundId)
    {
        GameSoundManager.Instance.PlayAudio(soundId, this.UnitObject, false, null);
    }

    /// <summary>
    /// Plays the be-hurt sound of the skill that hit this unit (BeSkillId). The 0.1 s stamp is
    /// taken before the Low-quality check, so on Low quality the calls still advance it.
    /// </summary>
    public void PlayHurtSoundStartIndexEvent()
    {
        if (Time.realtimeSinceStartup - this.mLastPlayHurtSoundTime < 0.1f)
        {
            return;
        }
        this.mLastPlayHurtSoundTime = Time.realtimeSinceStartup;
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }
        SkillInfo skillInfo = SkillData.GetSkillInfo(this.UnitObject.SkillComponent.BeSkillId);
        if (skillInfo == null)
        {
            return;
        }
        GameSoundManager.Instance.PlayAudio(skillInfo.mSkillBeHurtSound, this.UnitObject, false, null);
    }

    /// <summary>
    /// The 0.3 s stamp is taken before the skill checks, so an event with no current skill still
    /// uses up the window. Arrow units play the first step's mSkillEffect1 and other units its
    /// mSkillEffect.
    /// </summary>
    public void OnAttackEffectStartIndexEvent(int step)
    {
        if (this.UnitObject == null || this.UnitObject.SkillComponent == null)
        {
            return;
        }
        if (Time.realtimeSinceStartup - this.mLastAttackEffectTime < 0.3f)
        {
            return;
        }
        this.mLastAttackEffectTime = Time.realtimeSinceStartup;
        long skillId = this.UnitObject.SkillComponent.SkillId;
        if (skillId <= 0L)
        {
            return;
        }
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError(new object[]
            {
                "SkillInfo null:",
                skillId
            });
            return;
        }
        SkillStepInfo skillStepInfo = SkillData.GetSkillStepInfo(skillInfo.mSkillSteps[0]);
        if (skillStepInfo == null)
        {
            LogManager.Instance.LogError(new object[]
            {
                "skill_step info null:",
                skillInfo.mSkillSteps[0]
            });
            return;
        }
        if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, skillStepInfo.mSkillEffect1, 0f, null);
        }
        else
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, skillStepInfo.mSkillEffect, 0f, null);
        }
    }

    /// <summary>
    /// For units that are not roles, launches parabola projectiles for the current skill toward
    /// SkillComponent.RemotePosition, each built by ISkillStep.CreateSkillStep and handed to
    /// EffectManager.AddSkillStep.
    /// </summary>
    public void OnParabolaEffectStartIndexEvent()
    {
        if (this.UnitObject is RoleObject)
        {
            return;
        }
        if (this.UnitObject == null || this.UnitObject.DataObject == null)
        {
            return;
        }
        long skillId = this.UnitObject.SkillComponent.SkillId;
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            return;
        }
        SkillStepInfo skillStepInfo = SkillData.GetSkillStepInfo(skillInfo.mSkillSteps[0]);
        if (skillStepInfo == null)
        {
            LogManager.Instance.LogError(new object[]
            {
                "skill_step info null:",
                skillInfo.mSkillSteps[0]
            });
            return;
        }
        // One projectile is launched, or three for skill 20110204. With three, index 0 keeps its
        // defaults, index 1 is flagged left and index 2 right.
        int projectileCount = 1;
        if (skillId == 20110204L)
        {
            projectileCount = 3;
        }
        for (int i = 0; i < projectileCount; i++)
        {
            Common_Skill_Parabola common_Skill_Parabola = ISkillStep.CreateSkillStep(skillInfo.mSkillStepType, skillId.ToString(), 1) as Common_Skill_Parabola;
            if (i == 1)
            {
                common_Skill_Parabola.mLeft = true;
                common_Skill_Parabola.mRight = false;
            }
            else if (i == 2)
            {
                common_Skill_Parabola.mLeft = false;
                common_Skill_Parabola.mRight = true;
            }
            float mParabolaDistance = this.UnitObject.mParabolaDistance;
            // mDiatancePer is the fraction of the maximum range. A target 12 away with
            // mParabolaDistance 20 gives 0.6.
            float distance = Vector3.Distance(this.UnitObject.Position, this.UnitObject.SkillComponent.RemotePosition);
            // A creation result that is not a Common_Skill_Parabola ends the method and skips any
            // remaining projectiles.
            if (common_Skill_Parabola == null)
            {
                return;
            }
            // The follow target is the unit found from the LastObject property, and the end point
            // is the skill's RemotePosition.
            SysUtils.ObjID value = this.UnitObject.DataObject.QueryPropObject("LastObject");
            IUnitObject mFollowTarget = UnitObjectManager.Instance.FindUnitObject(value);
            common_Skill_Parabola.mFollowTarget = mFollowTarget;
            common_Skill_Parabola.mEndPos = this.UnitObject.SkillComponent.RemotePosition;
            common_Skill_Parabola.mDiatancePer = distance / mParabolaDistance;
            common_Skill_Parabola.SkillIndex = this.UnitObject.SkillComponent.SkillIndex;
            common_Skill_Parabola.mMaxDistance = mParabolaDistance;
            common_Skill_Parabola.OnInit(this.UnitObject, skillId, 1);
            EffectManager.Instance.AddSkillStep(common_Skill_Parabola);
        }
    }

    /// <summary>
    /// Dodge effect for roles, skipped on Low quality. param holds "normal,water,rain" effect ids.
    /// Grid code 2 plays the water id, rain outdoors plays the rain id, and everything else plays
    /// the normal id.
    /// </summary>
    public void OnDodgeEffectStartIndexEvent(string param)
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        string[] array = param.Split(new char[]
        {
            ','
        });
        int effectId = GameTools.IntParse(array[0]);
        int effectId2 = GameTools.IntParse(array[1]);
        // With fewer than three fields an error is logged and nothing plays.
        if (array.Length < 3)
        {
            LogManager.Instance.LogError(new object[]
            {
                "OnDodgeEffectStartIndexEvent 参数不对,没有加水上的特效"
            });
            return;
        }
        int effectId3 = GameTools.IntParse(array[2]);
        int gridDec = DecDataManager.Instance.GetGridDec(this.UnitObject.Position);
        if (gridDec == -1)
        {
            return;
        }
        if (gridDec == 2)
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, effectId2, 0f, null);
        }
        else if (WeatherManager.Instance.WeatherType == WEATHER_TYPE.WEATHER_TYPE_RAIN)
        {
            if (!UnitObjectManager.Instance.mRoleObject.InDoor)
            {
                EffectManager.Instance.PlayEffect(this.UnitObject, effectId3, 0f, null);
            }
            else
            {
                EffectManager.Instance.PlayEffect(this.UnitObject, effectId, 0f, null);
            }
        }
        else
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, effectId, 0f, null);
        }
    }

    /// <summary>
    /// Hurt effects, throttled to once per 0.1 s. The effect of the skill that hit the unit plays
    /// first, then any extra BeEffectAddId effect.
    /// </summary>
    public void PlayHurtEffectStartIndexEvent()
    {
        if (Time.realtimeSinceStartup - this.mLastPlayHurtEffectTime < 0.1f)
        {
            return;
        }
        this.mLastPlayHurtEffectTime = Time.realtimeSinceStartup;
        long beSkillId = this.UnitObject.SkillComponent.BeSkillId;
        int beEffectAddId = this.UnitObject.SkillComponent.BeEffectAddId;
        if (beSkillId > 0L)
        {
            SkillInfo skillInfo = SkillData.GetSkillInfo(beSkillId);
            if (skillInfo == null)
            {
                return;
            }
            int effectId = 0;
            // The per-hit effect is chosen by BeSkillIndex. An index past the end of
            // mSkillBeHurtEffect leaves effectId at 0.
            if (skillInfo.mSkillBeHurtEffect.Count > this.UnitObject.SkillComponent.BeSkillIndex)
            {
                effectId = skillInfo.mSkillBeHurtEffect[this.UnitObject.SkillComponent.BeSkillIndex];
            }
            bool isBigBoss = false;
            // Big bosses (NpcItem.IsBigBoss) put the effect on the WorldBossHitPoint nearest to
            // BeSkillPos, skipping null entries. If no point is found, nothing plays for the
            // skill.
            if (this.UnitObject is NpcObject && this.UnitObject.DataObject != null)
            {
                NpcItem npcItem = NpcData.GetNpcItem(this.UnitObject.ConfigId);
                if (npcItem.IsBigBoss)
                {
                    isBigBoss = true;
                }
            }
            if (isBigBoss)
            {
                Transform hitPoint = null;
                float nearestDistance = float.MaxValue;
                for (int i = 0; i < this.UnitObject.WorldBossHitPoint.Count; i++)
                {
                    if (this.UnitObject.WorldBossHitPoint[i] != null)
                    {
                        float distance = Vector3.Distance(this.UnitObject.WorldBossHitPoint[i].position, this.UnitObject.SkillComponent.BeSkillPos);
                        if (distance < nearestDistance)
                        {
                            nearestDistance = distance;
                            hitPoint = this.UnitObject.WorldBossHitPoint[i];
                        }
                    }
                }
                if (hitPoint != null)
                {
                    SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
                    if (skillEffectInfo == null)
                    {
                        LogManager.Instance.Log(new object[]
                        {
                            "play effect null:" + effectId
                        });
                        return;
                    }
                    // Skill effects live under a quality folder, built as mSkillEffectPath +
                    // quality + "/" + file. Quality "High" and file "hit" give mSkillEffectPath +
                    // "High/hit". Other effects are mSkillEffectPath + file.
                    string effectPath = string.Empty;
                    if (skillEffectInfo.mIsSkill)
                    {
                        effectPath = GameTools.StringBuilder(new object[]
                        {
                            ResourcesDefine.mSkillEffectPath,
                            PlayerPrefsManager.Instance.GameOptions_Quality,
                            "/",
                            skillEffectInfo.mSkillEffectPath
                        });
                    }
                    else
                    {
                        effectPath = GameTools.StringBuilder(new object[]
                        {
                            ResourcesDefine.mSkillEffectPath,
                            skillEffectInfo.mSkillEffectPath
                        });
                    }
                    EffectManager.Instance.PlayEffect(this.UnitObject, hitPoint, hitPoint.position, true, effectPath, false, null, 0f, 3f);
                }
            }
            else
            {
                EffectManager.Instance.PlayEffect(this.UnitObject, effectId, 0f, null);
            }
        }
        // The extra BeEffectAddId effect plays on its own, even when BeSkillId is 0.
        if (beEffectAddId > 0)
        {
            EffectManager.Instance.PlayEffect(this.UnitObject, beEffectAddId, 0f, null);
        }
    }

    /// <summary>
    /// Needs at least two comma-separated fields, such as "a,b", which are passed as the two
    /// PlayWeaponAnimator arguments. Extra fields are ignored, and units without a WeaponComponent
    /// are skipped.
    /// </summary>
    public void OnWeaponAnimatorEvent(string param)
    {
        string[] array = param.Split(new char[]
        {
            ','
        });
        if (array.Length < 2)
        {
            return;
        }
        if (this.UnitObject.WeaponComponent != null)
        {
            this.UnitObject.WeaponComponent.PlayWeaponAnimator(array[0], array[1]);
        }
    }

    /// <summary>
    /// Clip-event target with no body.
    /// </summary>
    public void OnWeaponShowEvent(string param)
    {
    }

    /// <summary>
    /// Shows each comma-separated weapon name in turn through the unit's WeaponComponent.
    /// </summary>
    public void OnShowWeaponEvent(string param)
    {
        string[] array = param.Split(new char[]
        {
            ','
        });
        for (int i = 0; i < array.Length; i++)
        {
            this.UnitObject.WeaponComponent.ShowWeapon(array[i]);
        }
    }

    public void OnHideWeaponEvent()
    {
        if (this.UnitObject == null || this.UnitObject.WeaponComponent == null)
        {
            return;
        }
        // Arrow units keep their weapons visible while an attack state plays.
        if (this.UnitObject.mIsArrow && this.isAttack)
        {
            return;
        }
        this.UnitObject.WeaponComponent.HideAllWeapon();
    }

    /// <summary>
    /// Replays the add effect of buff buffId if the unit currently has that buff.
    /// </summary>
    public void OnAttackBuffEffect(int buffId)
    {
        if (this.UnitObject.BuffComponent != null)
        {
            IBuff buff = this.UnitObject.BuffComponent.GetBuff(buffId);
            if (buff != null)
            {
                buff.PlayBuffEffectAdd();
            }
        }
    }

    /// <summary>
    /// ArrowSkillIndex -1 means no pending arrow skill. Otherwise AutoFight_Skill is raised with
    /// the index, and the arrow data is reset so the skill fires only once.
    /// </summary>
    public void OnArrowAutoFight()
    {
        if (!(this.UnitObject is RoleObject))
        {
            return;
        }
        if (this.UnitObject.AutoFightComponent.ArrowSkillIndex == -1)
        {
            return;
        }
        ClientEventManager.Instance.DispatchEvent("AutoFight_Skill", this.UnitObject.AutoFightComponent.ArrowSkillIndex);
        this.UnitObject.AutoFightComponent.ResetArrowAutoData();
    }

    /// <summary>
    /// Per-frame check for units that are not NPCs. It only acts after a death-end clip set
    /// mCheckRelive. When the Dead property reads 0, it clears the flag and, if the unit is still
    /// on the ground or airborne, forces Idle.
    /// </summary>
    public void OnUpdate()
    {
        if (this.UnitObject is NpcObject)
        {
            return;
        }
        if (!this.mCheckRelive)
        {
            return;
        }
        if (this.UnitObject.DataObject.QueryPropInt("Dead") == 0)
        {
            this.mCheckRelive = false;
            if (this.isGetHitGround || this.isGetAir || this.isGetAirHigh)
            {
                this.ForcePlayAction(ActionDefine.Idle, true, false, 0);
            }
        }
    }

    /// <summary>
    /// Plays attack step 1 to 5 on layer 0. Any other step does nothing.
    /// </summary>
    private void AttackUpdate(int step)
    {
        switch (step)
        {
            case 1:
                this.mAnimator.Play(ActionDefine.attack1);
                break;
            case 2:
                this.mAnimator.Play(ActionDefine.attack2);
                break;
            case 3:
                this.mAnimator.Play(ActionDefine.attack3);
                break;
            case 4:
                this.mAnimator.Play(ActionDefine.attack4);
                break;
            case 5:
                this.mAnimator.Play(ActionDefine.attack5);
                break;
        }
    }

    /// <summary>
    /// Plays arrow attack step 1 to 4 on layer 1 from its start. Any other step plays nothing on
    /// layer 1.
    /// </summary>
    private void ArrowUpdate(int step)
    {
        // A unit in NormalIdle or any run state has layer 0 switched to Idle before the layer-1
        // attack starts.
        if (this.isNormalIdle || this.isRun)
        {
            this.mAnimator.Play("Idle", 0);
        }
        switch (step)
        {
            case 1:
                this.mAnimator.Play(ActionDefine.attack1, 1, 0f);
                break;
            case 2:
                this.mAnimator.Play(ActionDefine.attack2, 1, 0f);
                break;
            case 3:
                this.mAnimator.Play(ActionDefine.attack3, 1, 0f);
                break;
            case 4:
                this.mAnimator.Play(ActionDefine.attack4, 1, 0f);
                break;
        }
        // Evaluates immediately so the new states take effect this frame.
        this.mAnimator.Update(0f);
    }

    /// <summary>
    /// Progress value written from outside. ArrowUpdate compares it with each step's
    /// SkillInfo.mNormalizedTime to decide when the next arrow step may be queued.
    /// </summary>
    public float ArrowNormalizedTime
    {
        get
        {
            return this.mArrowNormalizedTime;
        }
        set
        {
            this.mArrowNormalizedTime = value;
        }
    }

    /// <summary>
    /// One step of the arrow combo on layer 1. When no attack plays, it starts attack1. Otherwise,
    /// once the current step has passed its threshold, it sets the Attack integer to the next step.
    /// </summary>
    private void ArrowUpdate()
    {
        this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
        float num = 0f;
        // A running role stops auto-movement before attacking.
        if (this.UnitObject is RoleObject && this.isRun)
        {
            UnitObjectManager.Instance.mRoleObject.StopAutoMove(true, true);
        }
        // When not attacking, the unit aims, layer 0 goes to FightIdle and attack1 starts on layer
        // 1.
        if (!this.isAttack)
        {
            this.UnitObject.ArrowAIMComponent.PlayAIM();
            this.mAnimator.Play(ActionDefine.FightIdle, 0);
            this.mAnimator.Play(ActionDefine.attack1, 1);
        }
        else if (this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack1)
        {
            // In attack1, the threshold comes from attack skill 0. Once ArrowNormalizedTime passes
            // it, the Attack integer queues step 2. With threshold 0.6, a value of 0.7 queues step
            // 2 and 0.5 waits for a later call.
            long attackSkillByIndex = this.UnitObject.SkillComponent.GetAttackSkillByIndex(0);
            SkillInfo skillInfo = SkillData.GetSkillInfo(attackSkillByIndex);
            num = skillInfo.mNormalizedTime;
            if (this.ArrowNormalizedTime > num)
            {
                this.UnitObject.ArrowAIMComponent.PlayAIM();
                this.mAnimator.SetInteger(ActionDefine.Action_Attack, 2);
            }
        }
        else if (this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack2)
        {
            long attackSkillByIndex2 = this.UnitObject.SkillComponent.GetAttackSkillByIndex(1);
            SkillInfo skillInfo2 = SkillData.GetSkillInfo(attackSkillByIndex2);
            num = skillInfo2.mNormalizedTime;
            if (this.ArrowNormalizedTime > num)
            {
                this.UnitObject.ArrowAIMComponent.PlayAIM();
                this.mAnimator.SetInteger(ActionDefine.Action_Attack, 3);
            }
        }
        else if (this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack3)
        {
            long attackSkillByIndex3 = this.UnitObject.SkillComponent.GetAttackSkillByIndex(2);
            SkillInfo skillInfo3 = SkillData.GetSkillInfo(attackSkillByIndex3);
            num = skillInfo3.mNormalizedTime;
            if (this.ArrowNormalizedTime > num)
            {
                this.UnitObject.ArrowAIMComponent.PlayAIM();
                this.mAnimator.SetInteger(ActionDefine.Action_Attack, 4);
            }
        }
        else if (this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack4)
        {
            long attackSkillByIndex4 = this.UnitObject.SkillComponent.GetAttackSkillByIndex(3);
            SkillInfo skillInfo4 = SkillData.GetSkillInfo(attackSkillByIndex4);
            num = skillInfo4.mNormalizedTime;
            if (this.ArrowNormalizedTime > num)
            {
                this.UnitObject.ArrowAIMComponent.PlayAIM();
                // After step 4 the chain wraps back to step 1.
                this.mAnimator.SetInteger(ActionDefine.Action_Attack, 1);
            }
        }
    }

    /// <summary>
    /// One step of the melee combo on layer 0. It refreshes the snapshot, and once the current
    /// attack's normalizedTime passes that skill's mNormalizedTime, it sets the Attack integer to
    /// the next step.
    /// </summary>
    private void AttackUpdate()
    {
        this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
        float threshold = 0f;
        // Starting a combo: roles stop auto-movement and Attack is set to 1.
        if (!this.isAttack)
        {
            if (this.UnitObject is RoleObject)
            {
                UnitObjectManager.Instance.mRoleObject.StopAutoMove(true, true);
            }
            this.mAnimator.SetInteger(ActionDefine.Action_Attack, 1);
        }
        else if (this.mAnimatorStateInfo.IsName(ActionDefine.attack1))
        {
            long attackSkillByIndex = this.UnitObject.SkillComponent.GetAttackSkillByIndex(0);
            SkillInfo skillInfo = SkillData.GetSkillInfo(attackSkillByIndex);
            threshold = skillInfo.mNormalizedTime;
            // normalizedTime counts loops, so 0.6 is 60% through the first play and 1.2 means one
            // loop has passed. Both exceed a threshold of 0.5.
            if (this.mAnimatorStateInfo.normalizedTime > threshold)
            {
                this.mAnimator.SetInteger(ActionDefine.Action_Attack, 2);
            }
        }
        else if (this.mAnimatorStateInfo.IsName(ActionDefine.attack2))
        {
            long attackSkillByIndex2 = this.UnitObject.SkillComponent.GetAttackSkillByIndex(1);
            SkillInfo skillInfo2 = SkillData.GetSkillInfo(attackSkillByIndex2);
            threshold = skillInfo2.mNormalizedTime;
            if (this.mAnimatorStateInfo.normalizedTime > threshold)
            {
                this.mAnimator.SetInteger(ActionDefine.Action_Attack, 3);
            }
        }
        else if (this.mAnimatorStateInfo.IsName(ActionDefine.attack3))
        {
            // Random.Range(0, 10000) gives 0 to 9999. Values 0 to 5000 (5001 of them, just over
            // half) take the attack5 branch and the rest take attack4. The coin is flipped again
            // on every call while attack3 plays, and both branches read attack skill 2 for the
            // threshold.
            int roll = UnityEngine.Random.Range(0, 10000);
            if (roll <= 5000)
            {
                this.mAttackCrossing4 = false;
            }
            else
            {
                this.mAttackCrossing4 = true;
            }
            if (this.mAttackCrossing4)
            {
                long attackSkillByIndex3 = this.UnitObject.SkillComponent.GetAttackSkillByIndex(2);
                SkillInfo skillInfo3 = SkillData.GetSkillInfo(attackSkillByIndex3);
                threshold = skillInfo3.mNormalizedTime;
                if (this.mAnimatorStateInfo.normalizedTime > threshold)
                {
                    this.mAttackCrossing4 = true;
                    this.mAnimator.SetInteger(ActionDefine.Action_Attack, 4);
                }
            }
            else
            {
                long attackSkillByIndex4 = this.UnitObject.SkillComponent.GetAttackSkillByIndex(2);
                SkillInfo skillInfo4 = SkillData.GetSkillInfo(attackSkillByIndex4);
                threshold = skillInfo4.mNormalizedTime;
                if (this.mAnimatorStateInfo.normalizedTime > threshold)
                {
                    this.mAnimator.SetInteger(ActionDefine.Action_Attack, 5);
                }
            }
        }
    }

    /// <summary>
    /// The is* getters share one pattern. They return false with no animator, no controller or an
    /// inactive animator, and sometimes when layer 0 lacks a marker state. Otherwise they refresh
    /// mAnimatorStateInfo from layer 0 and test state names. This one covers SitDown, SitIdle and
    /// StandUp.
    /// </summary>
    public bool isSitDown
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            // The marker check requires an Idle or NormalIdle state in the controller before the
            // sit states are tested.
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Idle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("SitDown") || this.mAnimatorStateInfo.IsName("SitIdle") || this.mAnimatorStateInfo.IsName("StandUp");
        }
    }

    public bool isSitIdle
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Idle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("SitIdle");
        }
    }

    /// <summary>
    /// Covers every collect and fishing state that PlayEndGather distinguishes, so reading it first
    /// makes that method's snapshot current.
    /// </summary>
    public bool isGather
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Idle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("CommonCollect") || this.mAnimatorStateInfo.IsName("CommonCollectLoop") || this.mAnimatorStateInfo.IsName("CommonCollectEnd") || this.mAnimatorStateInfo.IsName("fishing") || this.mAnimatorStateInfo.IsName("fishingLoop") || this.mAnimatorStateInfo.IsName("fishingEnd") || this.mAnimatorStateInfo.IsName("collect4");
        }
    }

    /// <summary>
    /// Layer-0 transition only. It does not touch the snapshot.
    /// </summary>
    public bool isInTransition
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            return this.mAnimator.IsInTransition(0);
        }
    }

    /// <summary>
    /// ForcePlayAction uses this to drop hit reactions during Born or Replace. The marker check
    /// needs either of those states.
    /// </summary>
    public bool isBorn
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Born) && !this.mAnimator.HasState(0, ActionDefine.Action_Replace))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Replace") || this.mAnimatorStateInfo.IsName("Born");
        }
    }

    /// <summary>
    /// True in Idle, NormalIdle or PlotIdle.
    /// </summary>
    public bool isIdle
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Idle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.Idle) || this.mAnimatorStateInfo.IsName("NormalIdle") || this.mAnimatorStateInfo.IsName("PlotIdle");
        }
    }

    public bool isFightIdle
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_FightIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.FightIdle);
        }
    }

    /// <summary>
    /// The marker check here is on the Idle state, and the name tested is NormalIdle.
    /// </summary>
    public bool isNormalIdle
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Idle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("NormalIdle");
        }
    }

    /// <summary>
    /// No marker-state check. It covers JumpUp, JumpDown, JumpTwoUp and JumpStart.
    /// </summary>
    public bool isJump
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("JumpUp") || this.mAnimatorStateInfo.IsName("JumpDown") || this.mAnimatorStateInfo.IsName("JumpTwoUp") || this.mAnimatorStateInfo.IsName("JumpStart");
        }
    }

    public bool isJumpEnd
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("JumpEnd");
        }
    }

    /// <summary>
    /// True in Seal or Seal_Loop.
    /// </summary>
    public bool isSealIng
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Seal_Loop") || this.mAnimatorStateInfo.IsName("Seal");
        }
    }

    /// <summary>
    /// No marker-state check. It covers LiftIdle and LiftWalk.
    /// </summary>
    public bool isLiftState
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("LiftIdle") || this.mAnimatorStateInfo.IsName("LiftWalk");
        }
    }

    /// <summary>
    /// The marker check requires CarryIdle or NormalIdle to exist before LiftWalk is tested.
    /// </summary>
    public bool isLiftWalk
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_CarryIdle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("LiftWalk");
        }
    }

    public bool isLiftIdle
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_CarryIdle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("LiftIdle");
        }
    }

    public bool isCarryIdle
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_CarryIdle) && !this.mAnimator.HasState(0, ActionDefine.Action_NormalIdle))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("CarryIdle");
        }
    }

    /// <summary>
    /// MoveStateIdle and PlayerPlayIdle branch on this, and it refreshes the snapshot they read
    /// afterwards.
    /// </summary>
    public bool isCarryWalk
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_CarryWalk))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("CarryWalk");
        }
    }

    /// <summary>
    /// True in any of the four carry phases: PickUp, CarryIdle, CarryWalk or PutDown.
    /// </summary>
    public bool isCarryState
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_CarryWalk))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("PickUp") || this.mAnimatorStateInfo.IsName("CarryIdle") || this.mAnimatorStateInfo.IsName("CarryWalk") || this.mAnimatorStateInfo.IsName("PutDown");
        }
    }

    public bool isPutDown
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_PutDown))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("PutDown");
        }
    }

    public bool isPickUp
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_PickUp))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("PickUp");
        }
    }

    /// <summary>
    /// Run or FightRun only, unlike the broader isRun.
    /// </summary>
    public bool isOnlyRun
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Run) && !this.mAnimator.HasState(0, ActionDefine.Action_FightRun))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Run") || this.mAnimatorStateInfo.IsName("FightRun");
        }
    }

    /// <summary>
    /// Counts run, both stops, Search, the three QTE walks and Patrol as running. PlayRun,
    /// MoveStateIdle and ArrowUpdate rely on this wide set.
    /// </summary>
    public bool isRun
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Run) && !this.mAnimator.HasState(0, ActionDefine.Action_FightRun) && !this.mAnimator.HasState(0, ActionDefine.Action_RunStop) && !this.mAnimator.HasState(0, ActionDefine.Action_FightRunStop) && !this.mAnimator.HasState(0, ActionDefine.Action_Patrol))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Run") || this.mAnimatorStateInfo.IsName("FightRun") || this.mAnimatorStateInfo.IsName("RunStop") || this.mAnimatorStateInfo.IsName("FightRunStop") || this.mAnimatorStateInfo.IsName("Search") || this.mAnimatorStateInfo.IsName("QTEWalk") || this.mAnimatorStateInfo.IsName("QTELeftWalk") || this.mAnimatorStateInfo.IsName("QTERightWalk") || this.mAnimatorStateInfo.IsName("Patrol");
        }
    }

    public bool isRunOrFightRun
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Run) && !this.mAnimator.HasState(0, ActionDefine.Action_FightRun))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Run") || this.mAnimatorStateInfo.IsName("FightRun");
        }
    }

    /// <summary>
    /// Walks ActionDefine.BackSkills and returns at the first name that matches.
    /// </summary>
    public bool isBackSkill
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            for (int i = 0; i < ActionDefine.BackSkills.Length; i++)
            {
                if (this.mAnimatorStateInfo.IsName(ActionDefine.BackSkills[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// True in RunStop or FightRunStop.
    /// </summary>
    public bool isRunStop
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_RunStop) && !this.mAnimator.HasState(0, ActionDefine.Action_FightRunStop))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("RunStop") || this.mAnimatorStateInfo.IsName("FightRunStop");
        }
    }

    public bool isFightRun
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_FightRun))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("FightRun");
        }
    }

    public bool isPatrol
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Patrol))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Patrol");
        }
    }

    public bool isLeftWalk
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Lwalk))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Lwalk");
        }
    }

    public bool isRightWalk
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Rwalk))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Rwalk");
        }
    }

    /// <summary>
    /// Plain rolls only: Roll or RollBack.
    /// </summary>
    public bool isRollAndNotRock
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Roll))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Roll") || this.mAnimatorStateInfo.IsName("RollBack");
        }
    }

    /// <summary>
    /// Rock rolls only: RockRoll or RockRollBack.
    /// </summary>
    public bool isRollAndRock
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Roll))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("RockRoll") || this.mAnimatorStateInfo.IsName("RockRollBack");
        }
    }

    /// <summary>
    /// Any of the four roll states.
    /// </summary>
    public bool isRoll
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Roll))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Roll") || this.mAnimatorStateInfo.IsName("RollBack") || this.mAnimatorStateInfo.IsName("RockRoll") || this.mAnimatorStateInfo.IsName("RockRollBack");
        }
    }

    /// <summary>
    /// Uses the Roll state as its marker while testing BackSkill_31 and BackSkill_32.
    /// </summary>
    public bool isRollBackSkill
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Roll))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("BackSkill_31") || this.mAnimatorStateInfo.IsName("BackSkill_32");
        }
    }

    public bool isDash
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Dash");
        }
    }

    public bool isAlert
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            if (!this.mAnimator.HasState(0, ActionDefine.Action_Alert))
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("Alert");
        }
    }

    /// <summary>
    /// True in CS or CS_Loop.
    /// </summary>
    public bool isCS
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("CS_Loop") || this.mAnimatorStateInfo.IsName("CS");
        }
    }

    /// <summary>
    /// True in SendPower, GetPower or their loop states.
    /// </summary>
    public bool isACT
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("SendPower") || this.mAnimatorStateInfo.IsName("SendPowerLoop") || this.mAnimatorStateInfo.IsName("GetPower") || this.mAnimatorStateInfo.IsName("GetPowerLoop");
        }
    }

    /// <summary>
    /// Arrow units compare the layer-1 hash with attack1. Other units test layer 0 for
    /// ActionDefine.Attack_1.
    /// </summary>
    public bool isCarrierAttack
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == Animator.StringToHash(ActionDefine.attack1);
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.Attack_1);
        }
    }

    /// <summary>
    /// Arrow units compare the layer-1 short-name hash. The layer-0 snapshot is refreshed either
    /// way. isAttack2 to isAttack5 follow the same pattern.
    /// </summary>
    public bool isAttack1
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack1;
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.attack1);
        }
    }

    public bool isAttack2
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack2;
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.attack2);
        }
    }

    public bool isAttack3
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack3;
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.attack3);
        }
    }

    /// <summary>
    /// Arrow units count attack1 to attack4 on layer 1, and other units attack1 to attack5 on layer
    /// 0. AttackUpdate, ArrowUpdate, OnFightIdle2Idle and OnHideWeaponEvent branch on this.
    /// </summary>
    public bool isAttack
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == Animator.StringToHash(ActionDefine.attack1) || this.mAnimatorStateInfo1.shortNameHash == Animator.StringToHash(ActionDefine.attack2) || this.mAnimatorStateInfo1.shortNameHash == Animator.StringToHash(ActionDefine.attack3) || this.mAnimatorStateInfo1.shortNameHash == Animator.StringToHash(ActionDefine.attack4);
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.attack1) || this.mAnimatorStateInfo.IsName(ActionDefine.attack2) || this.mAnimatorStateInfo.IsName(ActionDefine.attack3) || this.mAnimatorStateInfo.IsName(ActionDefine.attack4) || this.mAnimatorStateInfo.IsName(ActionDefine.attack5);
        }
    }

    /// <summary>
    /// Any of the eight AtkRun states. The directional getters below split them: 1 is forward, 2 to
    /// 4 right, 5 back and 6 to 8 left.
    /// </summary>
    public bool isRunAttack
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("AtkRun_1") || this.mAnimatorStateInfo.IsName("AtkRun_2") || this.mAnimatorStateInfo.IsName("AtkRun_3") || this.mAnimatorStateInfo.IsName("AtkRun_4") || this.mAnimatorStateInfo.IsName("AtkRun_5") || this.mAnimatorStateInfo.IsName("AtkRun_6") || this.mAnimatorStateInfo.IsName("AtkRun_7") || this.mAnimatorStateInfo.IsName("AtkRun_8");
        }
    }

    public bool isRunAttackForward
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("AtkRun_1");
        }
    }

    public bool isRunAttackBack
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("AtkRun_5");
        }
    }

    public bool isRunAttackLeft
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("AtkRun_6") || this.mAnimatorStateInfo.IsName("AtkRun_7") || this.mAnimatorStateInfo.IsName("AtkRun_8");
        }
    }

    public bool isRunAttackRight
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName("AtkRun_2") || this.mAnimatorStateInfo.IsName("AtkRun_3") || this.mAnimatorStateInfo.IsName("AtkRun_4");
        }
    }

    public bool isAttack4
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack4;
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.attack4);
        }
    }

    public bool isAttack5
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            if (this.UnitObject.mIsArrow && !this.UnitObject.ChangeResource)
            {
                this.mAnimatorStateInfo1 = this.mAnimator.GetCurrentAnimatorStateInfo(1);
                return this.mAnimatorStateInfo1.shortNameHash == ActionDefine.hash_attack5;
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.attack5);
        }
    }

    /// <summary>
    /// Fetches the list from SocialactionsData on every read and tests each name in turn.
    /// </summary>
    public bool isSocialActions
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            List<string> socialActions = SocialactionsData.GetSocialActions();
            for (int i = 0; i < socialActions.Count; i++)
            {
                if (this.mAnimatorStateInfo.IsName(socialActions[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Counts the ActionDefine.Skills names, the skill_winds names, Roll, RollBack and Dash as
    /// skills.
    /// </summary>
    public bool isSkill
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            for (int i = 0; i < ActionDefine.Skills.Length; i++)
            {
                if (this.mAnimatorStateInfo.IsName(ActionDefine.Skills[i]))
                {
                    return true;
                }
            }
            for (int j = 0; j < ActionDefine.skill_winds.Length; j++)
            {
                if (this.mAnimatorStateInfo.IsName(ActionDefine.skill_winds[j]))
                {
                    return true;
                }
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.Roll) || this.mAnimatorStateInfo.IsName(ActionDefine.RollBack) || this.mAnimatorStateInfo.IsName(ActionDefine.Dash);
        }
    }

    /// <summary>
    /// The skill_winds names plus the four wind loop states.
    /// </summary>
    public bool isSkillWind
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            for (int i = 0; i < ActionDefine.skill_winds.Length; i++)
            {
                if (this.mAnimatorStateInfo.IsName(ActionDefine.skill_winds[i]))
                {
                    return true;
                }
            }
            return this.mAnimatorStateInfo.IsName(ActionDefine.skill_wind_loop) || this.mAnimatorStateInfo.IsName(ActionDefine.skill_wind_loop1) || this.mAnimatorStateInfo.IsName(ActionDefine.skill_wind_loop2) || this.mAnimatorStateInfo.IsName(ActionDefine.skill_wind_loop3);
        }
    }

    public bool isBreakWill
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.BreakWill) || this.mAnimatorStateInfo.IsName(ActionDefine.BreakWill_Loop);
        }
    }

    /// <summary>
    /// Covers the hit, ground, ground-loop, get-up, air and BreakWill states.
    /// </summary>
    public bool isHurt
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.GetHitRight) || this.mAnimatorStateInfo.IsName(ActionDefine.GetHitLeft) || this.mAnimatorStateInfo.IsName(ActionDefine.GetHitForward) || this.mAnimatorStateInfo.IsName(ActionDefine.GetHitGround) || this.mAnimatorStateInfo.IsName(ActionDefine.GetHitGroundUp) || this.mAnimatorStateInfo.IsName(ActionDefine.BreakWill) || this.mAnimatorStateInfo.IsName(ActionDefine.BreakWill_Loop) || this.mAnimatorStateInfo.IsName(ActionDefine.GetAir) || this.mAnimatorStateInfo.IsName(ActionDefine.GetAirHigh) || this.mAnimatorStateInfo.IsName(ActionDefine.GetHitGroundLoop);
        }
    }

    public bool isGetAir
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.GetAir);
        }
    }

    public bool isGetAirHigh
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.GetAirHigh);
        }
    }

    public bool isGetHitGround
    {
        get
        {
            if (this.mAnimator == null)
            {
                return false;
            }
            if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
            {
                return false;
            }
            this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
            return this.mAnimatorStateInfo.IsName(ActionDefine.GetHitGround);
        }
    }

    /// <summary>
    /// Refreshes the snapshot and tests one name. ForcePlayAction and PlayHurtAction use it to tell
    /// a restart from a new state.
    /// </summary>
    public bool isAnimName(string actionName)
    {
        if (this.mAnimator == null)
        {
            return false;
        }
        if (this.mAnimator.runtimeAnimatorController == null || !this.mAnimator.isActiveAndEnabled)
        {
            return false;
        }
        this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
        return this.mAnimatorStateInfo.IsName(actionName);
    }

    /// <summary>
    /// Refreshes and returns the layer-0 snapshot. It needs mAnimator to be set.
    /// </summary>
    public AnimatorStateInfo GetAnimatorStateInfo()
    {
        this.mAnimatorStateInfo = this.mAnimator.GetCurrentAnimatorStateInfo(0);
        return this.mAnimatorStateInfo;
    }

    /// <summary>
    /// Prepares the component for reuse. It drops the animator and unit references, resets the
    /// timers and counters and pools the tracked effects. Init must find the Animator again before
    /// the Play methods do anything.
    /// </summary>
    public void Clear()
    {
        this.mAnimator = null;
        this.UnitObject = null;
        this.mLastRunTime = 0f;
        this.RUN_TIME_STOP = 0f;
        this.mLastRemoteSoundTime = 0f;
        this.mRomteSoundMinTime = 0.4f;
        this.mLastRollBackTime = 0f;
        this.mInRollBackTime = 1.5f;
        this.randomSoundDic.Clear();
        this.mAttackCrossing4 = false;
        this.mArrowNormalizedTime = 0f;
        this.mLastPlayHurtSoundTime = 0f;
        this.mLastAttackEffectTime = 0f;
        this.mLastPlayHurtEffectTime = 0f;
        this.mDelayMax = 0;
        this.mIdleIndex = 0;
        this.mNormalIdleIndex = 0;
        this.DestroyEffect();
    }

    /// <summary>
    /// Linear scan of the controller's parameters by exact name. It returns false without an
    /// animator or controller.
    /// </summary>
    public bool IsHaveParam(string paramName)
    {
        if (this.mAnimator == null || this.mAnimator.runtimeAnimatorController == null)
        {
            return false;
        }
        for (int i = 0; i < this.mAnimator.parameterCount; i++)
        {
            AnimatorControllerParameter parameter = this.mAnimator.GetParameter(i);
            if (parameter.name.Equals(paramName))
            {
                return true;
            }
        }
        return false;
    }
}
