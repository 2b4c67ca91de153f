/*
 * Drives one unit's attacks, skills and skill-driven movement. ReleaseAttack and ReleaseSkill
 * check animator and cutscene state, then hand off to ClientBattleManager, choosing a plain
 * attack, a dash toward the locked target, or a special release based on the skill's step type.
 * Animation events turn a 1-based combo step into a skill id from mAttackList, which
 * CheckAttackList fills lazily from the role's base attack id, store it in SkillId and report it
 * to the server. CheckTargets fills mTargets by the range shape, and ActionPoint uses them to
 * start timed time-scale stops. OnSkillMovementCallback arms per-frame movement that OnUpdate
 * advances through CheckMove. Init creates the collections that Clear sets to null.
 */
using System.Collections.Generic;
using System.Diagnostics;
using SysUtils;
using UnityEngine;
using XLua;

/// <summary>
/// The xLua attributes let Lua scripts call this class and let Lua hotfix patches replace its
/// methods. Many paths cast UnitObject to RoleObject with `as`, so they require the unit to be a
/// role.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class SkillComponent : MonoBehaviour
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IUnitObject mUnitObject;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long mSkillId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long mBeSkillId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int mBeSkillIndex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Vector3 mBeSkillPos;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int mBeEffectAddId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int mActionId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Vector3 mSenderPos;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool mIsReleaseSkill;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int mRemoteStep;
    /// <summary>
    /// Real-time stamp of the last OnSendRemote2Server call that passed the throttle. Together with
    /// mRomteMinTime (0.4 s) it drops remote sends that come too soon after the previous accepted
    /// one.
    /// </summary>
    private float mLastRemoteTime;
    private float mRomteMinTime = 0.4f;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Vector3 mRemotePosition;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool mArrowAttackCommand;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long mSkillIndex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IUnitObject mLockTarget;
    /// <summary>
    /// Enemies found by the last CheckTargets. When a range shape matches, it is replaced by the
    /// list UnitObjectManager returns. Clear sets it to null.
    /// </summary>
    private List<IUnitObject> mTargets = new List<IUnitObject>();
    /// <summary>
    /// Keyed callbacks run by OnSkillExptendCallBackEvent. It is null until Init runs and again
    /// after Clear.
    /// </summary>
    private Dictionary<string, VoidDelegate> mExptendCallBacks;
    /// <summary>
    /// Combo chain of skill ids: index step-1 holds the skill for combo step `step`.
    /// CheckAttackList fills it with mAttackStep consecutive ids starting at the role's mAttackId.
    /// For example, base 1000 with 5 steps gives 1000 through 1004.
    /// </summary>
    private List<long> mAttackList = new List<long>();
    private int mAttackStep = 5;
    /// <summary>
    /// In CheckMove this holds the per-frame displacement, then is overwritten with the unit's
    /// resulting position before that position is sent to the server.
    /// </summary>
    private Vector3 mNextTargetPosZ = Vector3.zero;
    private bool mMoveOrient = true;
    /// <summary>
    /// Skill-movement speed in units per second, computed in Moving as targetFrameRate * distance /
    /// frame. It is sent to the server as the move speed.
    /// </summary>
    private float mSpeedZ;
    private bool mMoving;
    private bool mActive = true;
    /// <summary>
    /// When true, each step is checked against DynamicWalkableManager before the unit moves.
    /// </summary>
    private bool mDynamic = true;
    /// <summary>
    /// Per-frame step length of skill movement. Its sign picks between moving along the facing
    /// direction and moving against it.
    /// </summary>
    private float mForwardSpeed = 0.3f;
    /// <summary>
    /// Frame budget of the current skill movement. mMovingIndex counts the frames already stepped.
    /// </summary>
    private int mMovingFrame = 10;
    private int mMovingIndex;
    /// <summary>
    /// Ensures InitDash reads the dash config only once per component.
    /// </summary>
    private bool mDashInited;
    /// <summary>
    /// Extra distance beyond the fixed 3.1 melee reach over which CheckDash may dash. It is loaded
    /// from the "DashMaxDistance" game data.
    /// </summary>
    public float mDashMaxDistance;
    private float mDashCD;
    /// <summary>
    /// Real time of the last dash. InDashCD compares it against mDashCD.
    /// </summary>
    private float mDashLastTime;

    public IUnitObject UnitObject
    {
        get { return mUnitObject; }
        set { mUnitObject = value; }
    }

    public long SkillId
    {
        get { return mSkillId; }
        set { mSkillId = value; }
    }

    public long BeSkillId
    {
        get { return mBeSkillId; }
        set { mBeSkillId = value; }
    }

    public int BeSkillIndex
    {
        get { return mBeSkillIndex; }
        set { mBeSkillIndex = value; }
    }

    public Vector3 BeSkillPos
    {
        get { return mBeSkillPos; }
        set { mBeSkillPos = value; }
    }

    public int BeEffectAddId
    {
        get { return mBeEffectAddId; }
        set { mBeEffectAddId = value; }
    }

    public int ActionId
    {
        get { return mActionId; }
        set { mActionId = value; }
    }

    public Vector3 SenderPos
    {
        get { return mSenderPos; }
        set { mSenderPos = value; }
    }

    public bool IsReleaseSkill
    {
        get { return mIsReleaseSkill; }
        private set { mIsReleaseSkill = value; }
    }

    public int RemoteStep
    {
        get { return mRemoteStep; }
        set { mRemoteStep = value; }
    }

    public Vector3 RemotePosition
    {
        get { return mRemotePosition; }
        set { mRemotePosition = value; }
    }

    public bool ArrowAttackCommand
    {
        get { return mArrowAttackCommand; }
        set { mArrowAttackCommand = value; }
    }

    public long SkillIndex
    {
        get { return mSkillIndex; }
        set { mSkillIndex = value; }
    }

    public IUnitObject LockTarget
    {
        get { return mLockTarget; }
        set { mLockTarget = value; }
    }

    /// <summary>
    /// Resets skill state and creates fresh target, callback and combo collections. It must run
    /// before AddSkillExptendCallBack, RemoveSkillExptendCallBack or OnSkillExptendCallBackEvent,
    /// which dereference the dictionary. Dash config, mDashInited and the movement fields are not
    /// touched here.
    /// </summary>
    public void Init()
    {
        BeSkillId = -1;
        mExptendCallBacks = new Dictionary<string, VoidDelegate>();
        SkillId = 0;
        BeSkillId = 0;
        BeSkillIndex = 0;
        BeSkillPos = Vector3.zero;
        BeEffectAddId = 0;
        ActionId = 0;
        SenderPos = Vector3.zero;
        IsReleaseSkill = false;
        RemoteStep = 0;
        mLastRemoteTime = 0;
        mRomteMinTime = 0.4f;
        RemotePosition = Vector3.zero;
        ArrowAttackCommand = false;
        SkillIndex = 0;
        mTargets = new List<IUnitObject>();
        mExptendCallBacks = new Dictionary<string, VoidDelegate>();
        mAttackList = new List<long>();
        mAttackStep = 5;
        mNextTargetPosZ = Vector3.zero;
        mMoveOrient = true;
    }

    /// <summary>
    /// Reads the combo list by 0-based index. It returns -1 when the index is past the end. It does
    /// not call CheckAttackList, so it also returns -1 while the list has not been filled yet.
    /// </summary>
    public long GetAttackSkillByIndex(int index)
    {
        if (mAttackList.Count > index)
        {
            return mAttackList[index];
        }

        return -1;
    }

    /// <summary>
    /// Fills the list only while it is empty, so it runs once until Clear or Init empties it. The
    /// as-cast is null for non-role units, so this requires a RoleObject.
    /// </summary>
    private void CheckAttackList()
    {
        if (mAttackList.Count == 0)
        {
            for (int i = 0; i < mAttackStep; i++)
            {
                mAttackList.Add((UnitObject as RoleObject).mAttackId + i);
            }
        }
    }

    /// <summary>
    /// Returns early with nothing sent when the animator is missing, a dash or skill is playing,
    /// the unit is dead, a cutscene is playing, or the skill id is unknown. Otherwise it fills the
    /// combo list, marks the release and refreshes the hurt target. Arrow units that have not
    /// changed resource only drive the animator here: from normal idle they force Idle, otherwise
    /// they play Attack. All other units go through CheckDash.
    /// </summary>
    public void ReleaseAttack(long skillId)
    {
        if (UnitObject.AnimatorComponent == null)
        {
            return;
        }

        if (UnitObject.AnimatorComponent.isDash || UnitObject.AnimatorComponent.isSkill || UnitObject.IsDead)
        {
            return;
        }

        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }

        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("SkillInfo is null! ", skillId);
            return;
        }

        CheckAttackList();
        IsReleaseSkill = true;
        CheckTarget();
        if (UnitObject.mIsArrow && !UnitObject.ChangeResource)
        {
            if (UnitObject.AnimatorComponent.isNormalIdle)
            {
                UnitObject.AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true, false, 0);
            }
            else
            {
                UnitObject.AnimatorComponent.PlayAction(ActionDefine.Attack, 0);
            }
        }
        else
        {
            CheckDash(skillId);
        }
    }

    private void CheckTarget()
    {
        (UnitObject as RoleObject).CheckHurtTarget();
    }

    /// <summary>
    /// True while fewer than mDashCD seconds of real time have passed since the last dash. Because
    /// it uses realtimeSinceStartup, Unity's time scale does not affect it. For example, with a CD
    /// of 2, a last dash at 10.0 and a call at 11.5, 1.5 &lt; 2, so it returns true.
    /// </summary>
    public bool InDashCD()
    {
        float curTime = Time.realtimeSinceStartup;
        if (curTime - mDashLastTime < mDashCD)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only the role's base attack id can start a dash. Every other id gets a plain attack after
    /// optionally turning to the target. The base attack also falls back to a plain attack when its
    /// step type is not Attack_Melee, the role has no dash id, an attack is already playing, the
    /// dash is cooling down, or there is no locked target.
    /// </summary>
    public void CheckDash(long skillId)
    {
        if (skillId == (UnitObject as RoleObject).mAttackId)
        {
            SkillInfo si = SkillData.GetSkillInfo(skillId);
            if (si.mSkillStepType != "Attack_Melee" || (UnitObject as RoleObject).mDashId == 0 || UnitObject.AnimatorComponent.isAttack)
            {
                CheckTurn2Target(skillId);
                ClientBattleManager.Instance.ReleaseAttack(UnitObject, skillId, 0);
                return;
            }

            // Loads mDashCD and mDashMaxDistance before the cooldown check reads them.
            InitDash();
            if (InDashCD())
            {
                CheckTurn2Target(skillId);
                ClientBattleManager.Instance.ReleaseAttack(UnitObject, skillId, 0);
                return;
            }

            // Only the first range id is looked up. A missing range entry aborts the release
            // without the fallback attack.
            string skillRangeId = si.mRangeIds[0];
            SkillRangeInfo sri = SkillData.GetSkillRangeInfo(GameTools.IntParse(skillRangeId));
            if (sri == null)
            {
                LogManager.Instance.LogError("skillRange is null:", skillRangeId);
                return;
            }

            // The dash window is (3.1, 3.1 + mDashMaxDistance]. With mDashMaxDistance 5, a target
            // at 6 triggers a dash, while targets at 2 or 9 get a plain attack.
            float attackDistance = 3.1f;
            float dashMaxDistance = mDashMaxDistance + attackDistance;
            float dashMinDistance = attackDistance;
            IUnitObject targetRole = (UnitObject as RoleObject).mLockTarget;
            if (targetRole != null)
            {
                float distance = Vector3.Distance(UnitObject.Position, targetRole.Position);
                if (distance > dashMaxDistance || distance <= dashMinDistance)
                {
                    if (UnitObject is RoleObject)
                    {
                        CheckTurn2Target(skillId);
                    }
                    ClientBattleManager.Instance.ReleaseAttack(UnitObject, skillId, 0);
                }
                else
                {
                    if (UnitObject.AnimatorComponent.isAttack
                        || UnitObject.AnimatorComponent.isDash)
                    {
                        return;
                    }
                    if (!RoleControlManager.Instance.mIsPress)
                    {
                        UnitObject.Turn2Target(targetRole);
                    }
                    // Control is taken away with Reason_Dash before the Dash animation is forced
                    // and the dash is sent.
                    RoleControlManager.Instance.SetUnControl(ControlResaon.Reason_Dash);
                    UnitObject.AnimatorComponent.ForcePlayAction(ActionDefine.Dash, true, false, 0);

                    // The end position passed to ReleaseDash is the current position of
                    // UnitObjectManager's role object.
                    Vector3 endPos = UnitObjectManager.Instance.mRoleObject.Position;
                    ClientBattleManager.Instance.ReleaseDash(UnitObject, (UnitObject as RoleObject).mDashId, endPos);
                    // Starts the cooldown window that InDashCD measures.
                    mDashLastTime = Time.realtimeSinceStartup;
                }
            }
            else
            {
                CheckTurn2Target(skillId);
                ClientBattleManager.Instance.ReleaseAttack(UnitObject, skillId, 0);
            }
        }
        else
        {
            CheckTurn2Target(skillId);
            ClientBattleManager.Instance.ReleaseAttack(UnitObject, skillId, 0);
        }
    }

    /// <summary>
    /// Turns toward the locked target when the skill's mTurn2Target is set or auto-fight is on.
    /// With no locked target, nothing turns.
    /// </summary>
    private void CheckTurn2Target(long skillId)
    {
        SkillInfo si = SkillData.GetSkillInfo(skillId);
        bool isTurn2Target = si.mTurn2Target;
        if (UnitObject.AutoFightComponent.AutoFight)
        {
            isTurn2Target = true;
        }
        if (isTurn2Target)
        {
            IUnitObject targetRole = (UnitObject as RoleObject).mLockTarget;
            if (targetRole != null)
            {
                UnitObject.Turn2Target(targetRole);
            }
        }
    }

    /// <summary>
    /// Returns false only when an attack or skill is playing and the current SkillId's
    /// mControlState is 0. Arrow units that have not changed resource return true first while in
    /// run-attack or attack. A missing animator or unknown skill id also yields true.
    /// </summary>
    public bool SkillControlState()
    {
        if (UnitObject.AnimatorComponent == null)
        {
            return true;
        }

        if (UnitObject.mIsArrow && !UnitObject.ChangeResource)
        {
            if (UnitObject.AnimatorComponent.isRunAttack
                || UnitObject.AnimatorComponent.isAttack)
            {
                return true;
            }
        }

        if (UnitObject.AnimatorComponent.isAttack || UnitObject.AnimatorComponent.isSkill)
        {
            SkillInfo skillInfo = SkillData.GetSkillInfo(SkillId);
            if (skillInfo == null)
            {
                return true;
            }

            if (skillInfo.mControlState == 0)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// SkillId and IsReleaseSkill are set before the id is validated, so an unknown id leaves them
    /// set and only logs. Dispatch goes by step type: roll back, roll and stunt each have their own
    /// release call. Only the generic branch turns to the target first.
    /// </summary>
    public void ReleaseSkill(long skillId, Vector3 vec)
    {
        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }

        SkillId = skillId;
        IsReleaseSkill = true;
        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("ReleaseSkill null:", skillId);
            return;
        }

        if (skillInfo.mSkillStepType == "Skill_RollBack")
        {
            ClientBattleManager.Instance.ReleaseRollBack(UnitObject, skillId, vec);
        }
        else if (skillInfo.mSkillStepType == "Skill_Roll")
        {
            ClientBattleManager.Instance.ReleaseRoll(UnitObject, skillId, vec);
        }
        else if (skillInfo.mSkillStepType == "Mingren_Stunt")
        {
            ClientBattleManager.Instance.ReleaseStunt(UnitObject, skillId, vec);
        }
        else
        {
            CheckTurn2Target(skillId);
            ClientBattleManager.Instance.ReleaseSkill(UnitObject, skillId, vec);
        }
    }

    /// <summary>
    /// Consumes the pending command and plays Attack once. Without a pending command, the event
    /// does nothing.
    /// </summary>
    public void OnArrowAttackCommandEvent()
    {
        if (ArrowAttackCommand)
        {
            ArrowAttackCommand = false;
            UnitObject.AnimatorComponent.PlayAction(ActionDefine.Attack, 0);
        }
    }

    /// <summary>
    /// Acts only for roles in server battles. `param` is "step,rangeIndex"; for example, "2,1"
    /// selects mAttackList[1] and the skill's first range id. While the unit has a BuffType_11
    /// buff, the target search is skipped and mTargets keeps the previous search's result. The
    /// special skill is sent to the server whether or not targets were found.
    /// </summary>
    public void OnSkillReleaseStartIndexEvent(string param)
    {
        if (!(UnitObject is RoleObject))
        {
            return;
        }

        if (ClientBattleManager.Instance.BattleType == BattleType.ServerBattle)
        {
            string[] array = param.Split(',');
            int step = GameTools.IntParse(array[0]);
            int rangeIndex = GameTools.IntParse(array[1]);
            CheckAttackList();
            SkillId = mAttackList[step - 1];
            if (UnitObject.BuffComponent.HasBuff(BuffType.BuffType_11) == -1)
            {
                CheckTargets(rangeIndex);
            }

            SkillInfo skillInfo = SkillData.GetSkillInfo(SkillId);
            if (skillInfo == null)
            {
                LogManager.Instance.LogError("skill null:", SkillId);
                return;
            }
            // The time-scale stop from ActionPoint needs at least one target and no camera
            // animation in progress.
            if (UnitObject is RoleObject && mTargets != null && mTargets.Count > 0 && !CameraManager.Instance.IsCameraAnimation)
            {
                ActionPoint(SkillId, rangeIndex);
            }

            ClientBattleManager.Instance.SendSpecialSkill2Server(SkillId, ObjID.zero, Vector3.zero, SkillIndex);
        }
    }

    /// <summary>
    /// For each target it plays one hit effect and one hit sound. Targets with a BuffType_5 buff
    /// show that buff's mEffectAdd effect. Big-boss NPCs get the effect at their hit point nearest
    /// to the attacker. All other targets get effectId directly. A missing SkillEffectInfo returns
    /// out of the whole method, so later targets get neither effect nor sound.
    /// </summary>
    private void PlayAttackBeHurtEffectAndSound(int effectId, int soundId)
    {
        if (mTargets == null)
        {
            return;
        }

        for (int i = 0; i < mTargets.Count; i++)
        {
            long buffId = mTargets[i].BuffComponent.HasBuff(BuffType.BuffType_5);
            if (buffId != -1)
            {
                BuffInfo buffInfo = SkillData.GetBuffInfo(buffId);
                EffectManager.Instance.PlayEffect(mTargets[i], buffInfo.mEffectAdd, 0.0f, null);
            }
            else
            {
                bool isWordBoss = false;
                if (mTargets[i] is NpcObject)
                {
                    if (mTargets[i].DataObject != null)
                    {
                        NpcItem ni = NpcData.GetNpcItem(mTargets[i].ConfigId);
                        if (ni != null)
                        {
                            if (ni.IsBigBoss)
                            {
                                isWordBoss = true;
                            }
                        }
                    }
                }

                if (isWordBoss)
                {
                    Transform hitPoint = null;
                    // Linear scan for the nearest non-null hit point. If all entries are null, no
                    // effect plays but the sound still does.
                    float distance = float.MaxValue;
                    for (int j = 0; j < mTargets[i].WorldBossHitPoint.Count; j++)
                    {
                        if (mTargets[i].WorldBossHitPoint[j] != null)
                        {
                            float dis = Vector3.Distance(mTargets[i].WorldBossHitPoint[j].position, UnitObject.Position);
                            if (dis < distance)
                            {
                                distance = dis;
                                hitPoint = mTargets[i].WorldBossHitPoint[j];
                            }
                        }
                    }

                    if (hitPoint != null)
                    {
                        SkillEffectInfo sei = SkillData.GetSkillEffectInfo(effectId);
                        if (sei == null)
                        {
                            LogManager.Instance.Log("play effect null:" + effectId);
                            return;
                        }
                        string path = string.Empty;
                        // Skill effects are taken from a per-quality subfolder. For example,
                        // quality "Low" gives mSkillEffectPath + "Low/" + the effect's own path.
                        if (sei.mIsSkill)
                        {
                            path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.GameOptions_Quality, "/", sei.mSkillEffectPath);
                        }
                        else
                        {
                            path = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, sei.mSkillEffectPath);
                        }

                        EffectManager.Instance.PlayEffect(UnitObject, hitPoint, hitPoint.position, true, path, false, null, 0f, 3f);
                    }
                }
                else
                {
                    EffectManager.Instance.PlayEffect(mTargets[i], effectId, 0f, null);
                }
            }

            GameSoundManager.Instance.PlayAudio(soundId, mTargets[i], false, null);
        }
    }

    /// <summary>
    /// Step 0 is ignored. For Skill_Parabola steps it creates projectile steps aimed at
    /// RemotePosition; other step types do nothing here. mDiatancePer is the aim distance as a
    /// fraction of max range: with mParabolaDistance 10 and the aim point 4 away, it is 0.4.
    /// </summary>
    public void OnRemoteReleaseStartIndexEvent(int step)
    {
        if (!(UnitObject is RoleObject))
        {
            return;
        }

        CheckAttackList();
        if (step == 0)
        {
            return;
        }

        SkillId = mAttackList[step - 1];
        SkillInfo skillInfo = SkillData.GetSkillInfo(SkillId);
        if (skillInfo == null)
        {
            LogManager.Instance.LogError("skill null:", SkillId);
            return;
        }

        if (skillInfo.mSkillStepType == "Skill_Parabola")
        {
            int stepCount = 1;
            // This one skill id creates three projectiles: i = 0 keeps the step's default side, i
            // = 1 is set left and i = 2 is set right.
            if (SkillId == 20110204)
            {
                stepCount = 3;
            }

            for (int i = 0; i < stepCount; i++)
            {
                Common_Skill_Parabola cib = (ISkillStep.CreateSkillStep(skillInfo.mSkillStepType, SkillId.ToString(), 1)) as Common_Skill_Parabola;
                if (i == 1)
                {
                    cib.mLeft = true;
                    cib.mRight = false;
                }
                else if (i == 2)
                {
                    cib.mLeft = false;
                    cib.mRight = true;
                }
                float distance = (UnitObject as RoleObject).mParabolaDistance;
                float targetDistance = Vector3.Distance(UnitObject.Position, RemotePosition);
                cib.mFollowTarget = (UnitObject as RoleObject).mLockTarget;
                cib.mEndPos = RemotePosition;
                cib.mDiatancePer = (targetDistance / distance);
                cib.SkillIndex = UnitObject.SkillComponent.SkillIndex;
                cib.mMaxDistance = distance;
                cib.OnInit(UnitObject, SkillId, 1);
                EffectManager.Instance.AddSkillStep(cib);
            }
        }
    }

    /// <summary>
    /// Maps the combo step to its skill and, in server battles only, sends it with
    /// UnitObjectManager's role position. SkillId is updated even outside server battles.
    /// </summary>
    public void OnSendAttack2Server(int step)
    {
        if (!(UnitObject is RoleObject))
        {
            return;
        }

        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }

        CheckAttackList();
        SkillId = mAttackList[step - 1];
        if (ClientBattleManager.Instance.BattleType == BattleType.ServerBattle)
        {
            Vector3 endPos = UnitObjectManager.Instance.mRoleObject.Position;
            ClientBattleManager.Instance.ReleaseAttack2Server(UnitObject, SkillId, endPos);
        }
    }

    /// <summary>
    /// The idle index reset and combo fill happen before the throttle, so throttled calls still do
    /// them. The timestamp is updated before the step check, so a rejected step 0 still uses up the
    /// 0.4 s window. For example, with the last send at 5.0, a call at 5.3 is dropped and one at
    /// 5.5 is accepted.
    /// </summary>
    public void OnSendRemote2Server(int step)
    {
        if (!(UnitObject is RoleObject))
        {
            return;
        }

        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }

        UnitObject.AnimatorComponent.ResetIdleIndex();
        CheckAttackList();
        if (Time.realtimeSinceStartup - mLastRemoteTime < mRomteMinTime)
        {
            return;
        }
        mLastRemoteTime = Time.realtimeSinceStartup;

        if (step == 0)
        {
            LogManager.Instance.LogError("OnSendRemote2Server error:", step);
            return;
        }
        SkillId = mAttackList[step - 1];
        if (ClientBattleManager.Instance.BattleType == BattleType.ServerBattle)
        {
            IUnitObject lockTarget = (UnitObject as RoleObject).mLockTarget;
            float distance = (UnitObject as RoleObject).mParabolaDistance;
            ObjID sendTargetId = ObjID.zero;
            // With a locked target the aim is always its position, but its id is sent only when it
            // is within mParabolaDistance. Without a target, the aim is straight ahead at the full
            // parabola distance.
            if (lockTarget != null)
            {
                RemotePosition = lockTarget.Position;
                if (Vector3.Distance(lockTarget.Position, UnitObject.Position) < distance)
                {
                    sendTargetId = lockTarget.Ident;
                    RemotePosition = lockTarget.Position;
                }
            }
            else
            {
                RemotePosition = UnitObject.Position + UnitObject.Transform.forward * distance;
            }
            ClientBattleManager.Instance.ReleaseRemoteAttack2Server(UnitObject, sendTargetId, SkillId, RemotePosition);
        }
    }

    /// <summary>
    /// Looks up the NPC's config row, then its skill pack, and releases the pack's NormalSkill at
    /// the unit's own position. Either lookup failing logs an error and releases nothing.
    /// </summary>
    public void OnPartnerSkillEvent()
    {
        long npcId = UnitObject.ConfigId;
        NpcItem npcData = NpcData.GetNpcItem(npcId);
        if (npcData == null)
        {
            LogManager.Instance.LogError("OnPartnerSkillEvent npcData is null:", npcId);
            return;
        }
        long skillStr = npcData.SkillStr;
        NpcSkillPak nsp = NpcData.GetNpcSkillPak(skillStr);
        if (nsp == null)
        {
            LogManager.Instance.LogError("OnPartnerSkillEvent() nsp is null:", skillStr);
            return;
        }
        Vector3 vec = UnitObject.Position;
        ClientBattleManager.Instance.ReleaseSkill(UnitObject, nsp.NormalSkill, vec);
    }

    public void OnPartnerQuitEvent()
    {
    }

    /// <summary>
    /// The first callback registered under a key wins. Later adds with the same key are ignored
    /// rather than replacing it.
    /// </summary>
    public void AddSkillExptendCallBack(string key, VoidDelegate callback)
    {
        if (!mExptendCallBacks.ContainsKey(key))
        {
            mExptendCallBacks.Add(key, callback);
        }
    }

    public void RemoveSkillExptendCallBack(string key)
    {
        if (mExptendCallBacks.ContainsKey(key))
        {
            mExptendCallBacks.Remove(key);
        }
    }

    /// <summary>
    /// Runs the callback registered under the key. An unknown key does nothing.
    /// </summary>
    public void OnSkillExptendCallBackEvent(string key)
    {
        if (mExptendCallBacks.ContainsKey(key))
        {
            mExptendCallBacks[key]();
        }
    }

    /// <summary>
    /// Turns the camera blur on for role units, except on Low quality or when the camera has no
    /// blur component. OnAnimatorBlurEndEvent turns it off under the same conditions.
    /// </summary>
    public void OnAnimatorBlurStartEvent()
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }

        if (!(UnitObject is RoleObject))
        {
            return;
        }

        if (CameraManager.Instance.mBlur == null)
        {
            return;
        }

        CameraManager.Instance.mBlur.enabled = true;
    }

    public void OnAnimatorBlurEndEvent()
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }

        if (!(UnitObject is RoleObject))
        {
            return;
        }

        if (CameraManager.Instance.mBlur == null)
        {
            return;
        }

        CameraManager.Instance.mBlur.enabled = false;
    }

    public void OnTraceEffectEvent(int step)
    {
    }

    /// <summary>
    /// Filters which units may shake the camera. PlayerObject units never do. Non-partner NPCs only
    /// do for the world boss, MingRen attack, MingRenLangChi guard and matching boss types. Partner
    /// NPCs only do when MasterRole() is true. All other units pass. Nothing happens while a boss
    /// camera animation runs.
    /// </summary>
    public void OnCameraShakeEvent(int shakeId)
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }

        if (UnitObject is PlayerObject)
        {
            return;
        }

        if (UnitObject is NpcObject)
        {
            if (!(UnitObject is PartnerNpcObject))
            {
                int npcType = UnitObject.NpcType;
                if (npcType != NpcType.NpcType_Worldboss && npcType != NpcType.NpcType_MingRenAttack
                    && npcType != NpcType.NpcType_MingRenLangChi_Guard && npcType != NpcType.NpcType_MatchingBoss
                )
                {
                    return;
                }
            }
            else
            {
                if (!UnitObject.MasterRole())
                {
                    return;
                }
            }
        }

        if (CameraManager.Instance.IsCameraAnimation && CameraManager.Instance.CameraAnimationBoss != null)
        {
            return;
        }

        CameraShakeInfo csi = SkillData.GetCameraShakeInfo(shakeId);
        if (csi == null)
        {
            LogManager.Instance.LogError("CameraShakeInfo is null:", shakeId);
            return;
        }

        // mRadioBlur is "blur,offset,tweenType"; for example, "0.5,0.1,1" starts a radial blur of
        // 0.5 with offset 0.1 and tween type 1. Fewer than three fields abort the whole event,
        // including the shake.
        if (!string.IsNullOrEmpty(csi.mRadioBlur))
        {
            string[] array = csi.mRadioBlur.Split(',');
            if (array.Length < 3)
            {
                LogManager.Instance.LogError("RadioBlur param error:", array);
                return;
            }
            float Blur = GameTools.FloatParse(array[0]);
            float BlurOffset = GameTools.FloatParse(array[1]);
            int TweenType = GameTools.IntParse(array[2]);

            CameraManager.Instance.StartRadioBlur(Blur, BlurOffset, TweenType);
        }

        if (_CameraShake.instance != null)
        {
            _CameraShake.instance.DoShake(csi.mNumofShakes,
                                          csi.mShakeAmount,
                                          csi.mRotationAmount,
                                          csi.mDistance,
                                          csi.mSpeed,
                                          csi.mDecay,
                                          csi.mGuiShakeModifier,
                                          csi.mMultiplyByTimeScale,
                                          null,
                                          csi.mPingpong);
        }
    }

    /// <summary>
    /// rangeIndex is 1-based into the skill's mRangeIds. The list is cleared first, so a failed
    /// lookup leaves no stale targets. CircleGround and CircleTarget both search a circle around
    /// the unit itself with radius Param2. Sector uses radius Param2 and angle Param3, and Ball
    /// uses radius Param2. A hit type that matches no branch leaves the list empty and returns
    /// false.
    /// </summary>
    public bool CheckTargets(int rangeIndex = 1)
    {
        mTargets.Clear();
        SkillInfo si = SkillData.GetSkillInfo(SkillId);
        if (si == null)
        {
            return false;
        }

        if (rangeIndex > si.mRangeIds.Length)
        {
            LogManager.Instance.LogError("range id 范围不对:", SkillId, " rangeIndex:", rangeIndex, " length:", si.mRangeIds.Length);
            return false;
        }
        int skillRangeId = GameTools.IntParse(si.mRangeIds[rangeIndex - 1]);
        SkillRangeInfo sri = SkillData.GetSkillRangeInfo(skillRangeId);
        if (sri == null)
        {
            LogManager.Instance.LogError("skillRange is null:", skillRangeId);
            return false;
        }
        float radius = 0;
        float angle = 0;
        // Rect uses param3 as width and param2 as length.
        if (sri.mHitType == SkillRangeType.SkillRangeType_CircleGround)
        {
            radius = GameTools.FloatParse(sri.HitShapeParam2);
            mTargets = UnitObjectManager.Instance.GetEnemysInCircle(UnitObject, UnitObject.Position, UnitObject.Transform.forward, radius, 0, true);
        }
        else if (sri.mHitType == SkillRangeType.SkillRangeType_Sector)
        {
            radius = GameTools.FloatParse(sri.HitShapeParam2);
            angle = GameTools.FloatParse(sri.HitShapeParam3);
            mTargets = UnitObjectManager.Instance.GetEnemysInSector(UnitObject, UnitObject.Position, UnitObject.Transform.forward, radius, angle);
        }
        else if (sri.mHitType == SkillRangeType.SkillRangeType_CircleTarget)
        {
            radius = GameTools.FloatParse(sri.HitShapeParam2);
            mTargets = UnitObjectManager.Instance.GetEnemysInCircle(UnitObject, UnitObject.Position, UnitObject.Transform.forward, radius, 0, true);
        }
        else if (sri.mHitType == SkillRangeType.SkillRangeType_CircleBall)
        {
            radius = GameTools.FloatParse(sri.HitShapeParam2);
            mTargets = UnitObjectManager.Instance.GetEnemysInBall(UnitObject, UnitObject.Position, UnitObject.Transform.forward, radius, 0);
        }
        else if (sri.mHitType == SkillRangeType.SkillRangeType_Rect)
        {
            float width = GameTools.FloatParse(sri.HitShapeParam3);
            float high = GameTools.FloatParse(sri.HitShapeParam2);
            mTargets = UnitObjectManager.Instance.GetEnemysInRect(UnitObject, UnitObject.Transform.forward, width, high);
        }
        if (mTargets.Count < 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Skipped on Low quality, when mActionStop is negative, or when hurtIndex is not listed for
    /// the skill's first step. The resume command and the time-scale stop are scheduled
    /// independently. Each runs at once when its delay is approximately 0 and otherwise runs from a
    /// once-timer. A pending resume timer makes the method return before the stop part is reached.
    /// </summary>
    private void ActionPoint(long skillId, int hurtIndex)
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
        {
            return;
        }

        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            return;
        }

        SkillStepInfo stepInfo = SkillData.GetSkillStepInfo(skillInfo.mSkillSteps[0]);
        if (stepInfo == null)
        {
            LogManager.Instance.LogError("SkillStepInfo null:", UnitObject.SkillComponent.SkillId, "  ", skillInfo.mSkillSteps[0]);
            return;
        }

        if (stepInfo.mActionStop < 0)
        {
            return;
        }

        if (!stepInfo.mActionPointHurtIndexList.Contains(hurtIndex))
        {
            return;
        }

        if (Mathf.Approximately(stepInfo.mActionSendDelay, 0))
        {
            SendTimeScaleResume(this.SkillIndex);
        }
        else
        {
            string action = "TimerID_TimeScaleResume";
            if (TimerManager.Instance.HasTimer(action))
            {
                return;
            }

            if (UnitObject == null || UnitObject.AnimatorComponent == null || UnitObject.AnimatorComponent.mAnimator == null)
            {
                return;
            }

            TimerManager.Instance.AddOnceTimer(action, stepInfo.mActionSendDelay, OnTimerScaleResumeComplete, null);
        }

        if (Mathf.Approximately(stepInfo.mActionDelay, 0))
        {
            StartActionPoint(stepInfo.mActionStop, stepInfo.mActionStopContinue);
        }
        else
        {
            DelayActionStop(stepInfo.mActionDelay, stepInfo.mActionStop, stepInfo.mActionStopContinue);
        }
    }

    /// <summary>
    /// Removes its own timer key so a later ActionPoint can schedule again. It sends the SkillIndex
    /// current at fire time, not the one current at scheduling.
    /// </summary>
    private void OnTimerScaleResumeComplete(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("TimerID_TimeScaleResume", false);
        SendTimeScaleResume(SkillIndex);
    }

    private void SendTimeScaleResume(long skillIndex)
    {
        GameCommand.SendTimeScaleResume(SkillIndex);
    }

    /// <summary>
    /// Only one delayed stop may be pending, keyed "RoleActionPointDelay". The stop and continue
    /// values travel as timer args in that order.
    /// </summary>
    private void DelayActionStop(float actionDelay, float actionStop, float actionContiune)
    {
        if (TimerManager.Instance.HasTimer("RoleActionPointDelay"))
        {
            return;
        }

        if (UnitObject == null || UnitObject.AnimatorComponent == null || UnitObject.AnimatorComponent.mAnimator == null)
        {
            return;
        }

        TimerManager.Instance.AddOnceTimer("RoleActionPointDelay", actionDelay, ActionPointDelayComplete, actionStop, actionContiune);
    }

    /// <summary>
    /// Unboxes args in the order DelayActionStop passed them, so both must be boxed floats. If the
    /// unit or its animator is gone, it returns before removing the timer key.
    /// </summary>
    private void ActionPointDelayComplete(params object[] args)
    {
        if (UnitObject == null || UnitObject.AnimatorComponent == null)
        {
            return;
        }
        TimerManager.Instance.RemoveTimer("RoleActionPointDelay", false);
        float stopTime = (float)args[0];
        float continueTime = (float)args[1];
        StartActionPoint(stopTime, continueTime);
    }

    /// <summary>
    /// Sets GameTools.TimeScale to stopTime and schedules TimerManager's
    /// OnAnimatorTimeScaleCallback after continueTime under "TimerID_ActionPoint". It refuses while
    /// that timer or "TimerID_OnAnimatorTimeScale" is pending, so stops do not stack. For example,
    /// stop 0.1 with continue 0.2 holds a scale of 0.1 until the callback fires.
    /// </summary>
    private void StartActionPoint(float stopTime, float continueTime)
    {
        ObjID pid = UnitObject.Ident;
        if (pid.IsNull())
        {
            return;
        }
        string action = "TimerID_ActionPoint";
        if (TimerManager.Instance.HasTimer(action))
        {
            return;
        }

        if (TimerManager.Instance.HasTimer("TimerID_OnAnimatorTimeScale"))
        {
            return;
        }

        if (UnitObject == null || UnitObject.AnimatorComponent == null || UnitObject.AnimatorComponent.mAnimator == null)
        {
            return;
        }
        LogManager.Instance.LogError("set timescale1");
        GameTools.TimeScale = stopTime;
        TimerManager.Instance.AddOnceTimer(action, continueTime, TimerManager.Instance.OnAnimatorTimeScaleCallback, action);
    }

    public void PlaySkillAction(string skill, int id)
    {
        if (UnitObject.AnimatorComponent == null)
        {
            return;
        }

        UnitObject.AnimatorComponent.PlayAction(skill, id);
    }

    /// <summary>
    /// Runs only for roles. The flag is set before the config is read, so an empty DashMaxDistance
    /// entry is never retried. In that case mDashCD stays 0, which makes InDashCD false.
    /// </summary>
    public void InitDash()
    {
        if (UnitObject is RoleObject)
        {
            if (!mDashInited)
            {
                mDashInited = true;
                string param = GameData.GetGameData("DashMaxDistance");
                if (string.IsNullOrEmpty(param))
                {
                    return;
                }
                mDashMaxDistance = GameTools.FloatParse(GameData.GetGameData("DashMaxDistance"));
                mDashCD = GameTools.FloatParse(GameData.GetGameData("DashCD"));
            }
        }
    }


    public void OnSkillMovementCallback(int id)
    {
        if (UnitObject is RoleObject)
        {
            Moving(id);
        }
    }

    public void OnSkillMovementCompleteCallback()
    {
        if (UnitObject is RoleObject)
        {
            Stoping();
        }
    }

    /// <summary>
    /// Zero distance means no movement. A frame count of 0 is logged as an error and ignored, since
    /// it would divide by zero. Example: targetFrameRate 30, distance 3 and frame 10 give mSpeedZ 9
    /// per second and mForwardSpeed 0.3 per frame. A negative distance makes both values negative,
    /// which moves the unit backward.
    /// </summary>
    private void Moving(int id, bool active = true)
    {
        SkillActionInfo sai = SkillData.GetSkillActionInfo(id);
        if (sai == null)
        {
            LogManager.Instance.LogError("OnMovementCallback null:", id);
            return;
        }
        float distance = sai.mDistance;
        int frame = sai.mFrame;
        if (distance == 0)
        {
            return;
        }

        if (frame == 0)
        {
            LogManager.Instance.LogError("Moving frame error :", frame);
            return;
        }

        mMovingFrame = frame;
        mMovingIndex = 0;
        mSpeedZ = Application.targetFrameRate * distance / frame;
        mForwardSpeed = sai.mForwardSpeed;
        mForwardSpeed = distance / frame;
        mMoving = true;
        mActive = active;
        mDynamic = (sai.mDynamic == 1) ? true : false;
        mMoveOrient = sai.mMoveOrient;
        UnitObject.IsAnimatorMoving = true;
    }

    /// <summary>
    /// Unity calls this when the component is disabled. Outside play mode it does nothing.
    /// Otherwise it stops the unit unless the unit's TeamFollowRGUID property is positive.
    /// </summary>
    private void OnDisable()
    {
        if (!Application.isPlaying)
        {
            return;
        }

        if (UnitObject != null && UnitObject.DataObject != null)
        {
            if (UnitObject.DataObject.QueryPropInt64("TeamFollowRGUID") <= 0)
            {
                UnitObject.Stop();
            }
        }
    }

    /// <summary>
    /// Resets all movement state, restores the default orientation flag and tells the unit to stop
    /// auto-move.
    /// </summary>
    private void Stoping()
    {
        mSpeedZ = 0;
        mMoving = false;
        mActive = true;
        mMovingIndex = 0;
        UnitObject.IsAnimatorMoving = false;
        mMoveOrient = true;
        UnitObject.StopAutoMove(true, true);
    }

    /// <summary>
    /// Unity does not call a method named OnUpdate, so the owner must call it every frame for skill
    /// movement to advance.
    /// </summary>
    public void OnUpdate()
    {
        if (mMoving)
        {
            CheckMove();
        }
    }

    private void CheckMove()
    {
        if (!(UnitObject is RoleObject))
        {
            return;
        }

        if (!mMoving)
        {
            return;
        }

        if (UnitObject.FSMComponent == null)
        {
            return;
        }

        // Entering Idle or Run clears only mMoving. It skips the rest of Stoping, so
        // IsAnimatorMoving and the auto-move stop are not reset here.
        if (UnitObject.FSMComponent.InState(FSMSTATE.IDLE) || UnitObject.FSMComponent.InState(FSMSTATE.RUN))
        {
            mMoving = false;
            return;
        }

        if (mSpeedZ != 0)
        {
            if (UnitObject.CantMove())
            {
                Stoping();
                return;
            }

            if (!UnitObject.FSMComponent.InSkillMovingState())
            {
                Stoping();
                return;
            }

            // Once the frame budget is used up, movement stops only while the unit has a
            // BuffType_11 buff. Otherwise it continues until the completion callback or a state
            // change.
            if (mMovingIndex >= mMovingFrame && UnitObject.BuffComponent.HasBuff(BuffType.BuffType_11) != -1)
            {
                Stoping();
                return;
            }

            // The frame is counted before the battle-type, active and walkable checks, so frames
            // that do not move still use up the budget.
            mMovingIndex += 1;

            if (ClientBattleManager.Instance.BattleType == BattleType.ServerBattle && mActive)
            {
                float speed = 0;
                // A positive step moves along the facing direction. A negative step moves against
                // it by |mForwardSpeed|, with the absolute speed reported.
                if (mForwardSpeed > 0)
                {
                    speed = mSpeedZ;
                    mNextTargetPosZ = mForwardSpeed * UnitObject.Transform.forward;
                }
                else
                {
                    speed = Mathf.Abs(mSpeedZ);
                    Vector3 angle = UnitObject.Transform.forward * -1f;
                    mNextTargetPosZ = Mathf.Abs(mForwardSpeed) * angle;
                }

                // A blocked next position skips this frame's move but leaves movement armed for
                // the next frame.
                if (mDynamic)
                {
                    bool IsValid = DynamicWalkableManager.Instance.IsValidForDynamicWalk(UnitObject.Position + mNextTargetPosZ);
                    if (!IsValid)
                    {
                        return;
                    }
                }

                Vector3 curPos = UnitObject.Position;
                UnitObject.MoveComponent.DirectMove(mNextTargetPosZ);
                // The unit's post-move position replaces the displacement and is sent with the
                // start position and speed. mMoveOrient picks between the orienting and
                // non-orienting position messages.
                mNextTargetPosZ = UnitObject.Position;
                if (UnitObject is RoleObject)
                {
                    if (mMoveOrient)
                    {
                        ClientBattleManager.Instance.SendRolePosition2Server(curPos, mNextTargetPosZ, speed);
                    }
                    else
                    {
                        ClientBattleManager.Instance.SendRoleNoOrientPosition2Server(curPos, mNextTargetPosZ, speed);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empties and nulls the target list, callback dictionary and combo list, and detaches the
    /// unit. Init must run again before reuse, because CheckAttackList, CheckTargets and the
    /// callback methods dereference these collections. Dash config and movement state are left as
    /// they are.
    /// </summary>
    public void Clear()
    {
        if (mTargets != null)
        {
            mTargets.Clear();
            mTargets = null;
        }
        if (mExptendCallBacks != null)
        {
            mExptendCallBacks.Clear();
            mExptendCallBacks = null;
        }
        if (mAttackList != null)
        {
            mAttackList.Clear();
        }

        UnitObject = null;
        SkillId = 0;
        BeSkillId = 0;
        BeSkillIndex = 0;
        BeSkillPos = Vector3.zero;
        BeEffectAddId = 0;
        ActionId = 0;
        SenderPos = Vector3.zero;
        IsReleaseSkill = false;
        RemoteStep = 0;
        mLastRemoteTime = 0;
        mRomteMinTime = 0.4f;
        RemotePosition = Vector3.zero;
        ArrowAttackCommand = false;
        SkillIndex = 0;

        if (mTargets != null)
        {
            mTargets.Clear();
            mTargets = null;
        }
        if (mExptendCallBacks != null)
        {
            mExptendCallBacks.Clear();
            mExptendCallBacks = null;
        }

        if (mAttackList != null)
        {
            mAttackList.Clear();
            mAttackList = null;
        }

        mAttackStep = 5;
        mNextTargetPosZ = Vector3.zero;
        mMoveOrient = true;
    }
}
