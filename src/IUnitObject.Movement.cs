/*
 * Handles the movement side of a unit: facing, stopping, snapping to a server location and
 * detecting stalls, plus the animations and effects driven by server property changes (chuangong,
 * social actions, gathering, HP) and quick-run foot trails. Property handlers read values from
 * DataObject, pick an animation on AnimatorComponent and often schedule a TimerManager callback
 * that ends the action later. Effects spawned asynchronously come back through completion
 * callbacks that store them in fields such as mSaEffect, mCgEffect and the quickrun fields, so
 * later code can return them to PoolManager. Rotation helpers either set Rotation at once or set
 * targetRotation and reset mRotate, so that Rotate or CarrierRotate lerps toward it over
 * mRotateFrame calls. Path movement is forwarded to MoveComponent when it exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class IUnitObject : MonoBehaviour
{
    //轻功脚印设置
    private void SetFootEffect()
    {
        // Foot trails are skipped entirely at low effect quality; the pooled effects, if any, are
        // left as they are.
        if (PlayerPrefsManager.Instance.EffectQuality == "Low")
            return;

        // Foot bones are looked up once and cached, so later calls reuse the same transforms.
        if (mLFootPoint == null)
        {
            mLFootPoint = GameDefine.GetModelPoint(ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_L_Foot);
        }
        if (mRFootPoint == null)
        {
            mRFootPoint = GameDefine.GetModelPoint(ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_R_Foot);
        }
        // Because && binds tighter than ||, a unit whose Script is "QuestFlowNpc" takes the attach
        // branch without the speed or bone checks; any other unit needs MoveSpeed of at least 7
        // and both feet found.
        if (Script == "QuestFlowNpc" || MoveSpeed >= 7f
            && mLFootPoint != null
            && mRFootPoint != null)
        {
            // Each trail effect is parented to its foot, its trail is resumed, and then its local
            // transform is reset so it sits exactly on the bone.
            quickrunLEff.transform.SetParent(mLFootPoint);
            quickrunREff.transform.SetParent(mRFootPoint);
            GameTools.ResumeTrailRenderer(quickrunLEff.transform);
            GameTools.ResumeTrailRenderer(quickrunREff.transform);
            GameTools.ResetTransform(quickrunLEff.transform);
            GameTools.ResetTransform(quickrunREff.transform);
        }
        else
        {
            // Too slow or missing bones: the trail effects go back to the pool instead of staying
            // attached.
            CollectQuickRunEffect();
        }
    }

    public void CollectQuickRunEffect()
    {
        // Each non-null effect is returned to the pool and its field is cleared, so a second call
        // does not pool the same object twice; the load callbacks below are what fill these
        // fields.
        if (quickrunEff1 != null)
        {
            PoolManager.Instance.AddPool(quickrunEff1);
            quickrunEff1 = null;
        }
        if (quickrunLEff != null)
        {
            PoolManager.Instance.AddPool(quickrunLEff);
            quickrunLEff = null;
        }
        if (quickrunREff != null)
        {
            PoolManager.Instance.AddPool(quickrunREff);
            quickrunREff = null;
        }
    }

    private void OnQuickRunLoopEffLoadComplete(GameObject go)
    {
        // Load callback: stores the spawned loop effect so CollectQuickRunEffect can pool it
        // later.
        quickrunEff1 = go;
    }

    private void OnQuickRunLoopEffRFootLoadComplete(GameObject go)
    {
        quickrunREff = go;
    }

    private void OnQuickRunLoopEffLFootLoadComplete(GameObject go)
    {
        quickrunLEff = go;
    }


    //====================================================================
    // 传功方
    //====================================================================
    public void OnChuangongChange(string propName)
    {
        if (AnimatorComponent == null)
        {
            return;
        }

        // The timer id is built from the unit's RGuid, so each unit's chuangong timer is separate
        // and status 0 can cancel the pending one.
        string TimerId = GameTools.StringBuilder("Chuangong", DataObject.QueryPropInt64("RGuid"));
        cgStatus = DataObject.QueryPropInt("ChuangongStatus");
        // Status 0 ends chuangong: the pending delayed action is cancelled, the effect is pooled
        // and the unit returns to NormalIdle when LogicState is 0, otherwise to Idle.
        if (cgStatus == 0)
        {
            TimerManager.Instance.RemoveTimer(TimerId);
            if (mCgEffect != null)
            {
                PoolManager.Instance.AddPool(mCgEffect);
                mCgEffect = null;
            }
            if (AnimatorComponent != null && AnimatorComponent.isACT == true)
            {
                if (DataObject.QueryPropInt("LogicState") == 0)
                {
                    AnimatorComponent.ForcePlayAction("NormalIdle");
                }
                else
                {
                    AnimatorComponent.ForcePlayAction("Idle");
                }
            }

            return;
        }
        else if (cgStatus == 1)
        {
            // Status 1 plays the effect now and the SendPower action 0.5 s later; the timer id and
            // animator are passed as timer arguments and read back inside the callback.
            EffectManager.Instance.PlayEffect(transform.position, 65320229, transform, true, CgEffectComplete);

            //延时0.5秒播放传功动作
            TimerManager.Instance.AddOnceTimer(TimerId, 0.5f, args =>
            {
                string timerId = args[0] as string;
                TimerManager.Instance.RemoveTimer(timerId);
                AnimatorComponent animatorComponent = args[1] as AnimatorComponent;
                animatorComponent.ForcePlayAction("SendPower", true);
            }, TimerId, AnimatorComponent);
        }
        else if (cgStatus == 2)
        {
            // Status 2 is the same as status 1 except that the delayed action is GetPower.
            EffectManager.Instance.PlayEffect(transform.position, 65320229, transform, true, CgEffectComplete);

            //延时0.5秒播放受功动作
            TimerManager.Instance.AddOnceTimer(TimerId, 0.5f, args =>
            {
                string timerId = args[0] as string;
                TimerManager.Instance.RemoveTimer(timerId);
                AnimatorComponent animatorComponent = args[1] as AnimatorComponent;
                animatorComponent.ForcePlayAction("GetPower", true);
            }, TimerId, AnimatorComponent);

        }

        // A second timer, id suffixed with "Timer", puts the unit back to Idle after cg_time,
        // which is divided by 1000 to get the delay in seconds (for example 5000 gives 5).
        TimerId = GameTools.StringBuilder(TimerId, "Timer");
        TimerManager.Instance.AddOnceTimer(TimerId, ApprenticeData.GetCgCondition().cg_time / 1000, args =>
        {
            if (AnimatorComponent == null)
            {
                return;
            }
            AnimatorComponent.ForcePlayAction("Idle");
        }, null);
    }

    public void OnSocialActionChange(string propName)
    {
        if (AnimatorComponent == null)
        {
            return;
        }

        saStatus = DataObject.QueryPropInt("ActionState");
        // ActionState 0 ends whichever action is running, checked in this order: gathering, social
        // action, then seal.
        if (saStatus == 0)
        {
            if (AnimatorComponent == null)
            {
                return;
            }

            if (AnimatorComponent.isGather)
            {
                AnimatorComponent.PlayEndGather();
                return;
            }
            else if (AnimatorComponent.isSocialActions)
            {
                AnimatorComponent.MoveStateIdle();
            }
            else if (AnimatorComponent.isSealIng)
            {
                AnimatorComponent.PlaySealEnd();
            }
            return;
        }

        // A non-zero ActionState is an id into the social action table; an unknown id is logged
        // and ignored.
        SocialactionData sa_data = SocialactionsData.GetSocialactionData(saStatus);
        if (sa_data == null)
        {
            LogManager.Instance.LogError(" saStatus " + saStatus + " Data is Null");
            return;
        }

        // The "CS" action is handled apart from the others: a RoleObject returns here, while a
        // PlayerObject plays the CS effect and the CS action and then returns.
        if (sa_data.ActionName == "CS")
        {
            if (this is RoleObject)
            {
                //队友显示自己的传送特效
                return;
            }
            else if (this is PlayerObject)
            {
                // The effect name is the CS effect prefix plus ModelId, replaced by the partner
                // variant when ChangeResource is set.
                string effectName = GameTools.StringBuilder(ResourcesDefine.mCSEffect, ModelId);
                if (ChangeResource)
                {
                    effectName = ResourcesDefine.mCSEffectPartner;
                }
                if (transform != null)
                {
                    EffectManager.Instance.PlayEffect(this, Transform, Position, false, effectName, false, SaEffectComplete, 0, 3);
                }
                if (AnimatorComponent != null)
                {
                    AnimatorComponent.ForcePlayAction("CS");
                }

            }
            return;
        }

        string TimerId = GameTools.StringBuilder(sa_data.ActionName, DataObject.QueryPropInt64("RGuid"));
        // Other actions play the animation right away; the optional effect and the end timer
        // follow.
        AnimatorComponent.PlaySocialAction(sa_data.ActionName);

        // EffectName 0 means the action has no effect; IsLocal 0 plays it at a world position
        // offset by EffectOffect, otherwise it is played relative to this unit.
        if (sa_data.EffectName != 0)
        {
            if (sa_data.IsLocal == 0)
            {
                EffectManager.Instance.PlayEffect(this, transform.position + sa_data.EffectOffect, sa_data.EffectName, SaEffectComplete);
            }
            else
            {
                EffectManager.Instance.PlayEffect(sa_data.EffectOffect, sa_data.EffectName, this, true, SaEffectComplete);
            }
        }

        // After LastTime milliseconds (divided by 1000f, so 2500 gives 2.5 s) OnChangeRoleState
        // receives the timer id and the action's OverState.
        TimerManager.Instance.AddOnceTimer(TimerId, sa_data.LastTime / 1000f, OnChangeRoleState, TimerId, sa_data.OverState);
    }

    /// <summary>
    /// Timer callback for social actions: args[0] is the timer id to remove and args[1] is the end
    /// state; with fewer than two arguments nothing happens.
    /// </summary>
    protected void OnChangeRoleState(params object[] args)
    {
        if (args.Length < 2)
        {
            return;
        }
        TimerManager.Instance.RemoveTimer(args[0] as string);
        if (AnimatorComponent == null)
        {
            return;
        }

        string state = args[1] as string;
        // The stored social action effect is pooled before the unit goes back to idle; both
        // branches below end in MoveStateIdle.
        if (mSaEffect != null)
        {
            PoolManager.Instance.AddPool(mSaEffect);
            mSaEffect = null;
        }

        if (state == "Idle")
        {
            AnimatorComponent.MoveStateIdle();
        }
        else
        {
            AnimatorComponent.MoveStateIdle();
        }
    }


    //====================================================================
    // 拾取物品动作
    //====================================================================
    public void PlayPickUpAction()
    {
        if (AnimatorComponent == null)
        {
            return;
        }
        AnimatorComponent.PlayPickUp();
    }

    //====================================================================
    public void SaEffectComplete(GameObject go)
    {
        // Stores the spawned social action effect so OnChangeRoleState or StopSocialAction can
        // pool it.
        mSaEffect = go;
    }

    public void CgEffectComplete(GameObject go)
    {
        // Stores the spawned chuangong effect so status 0 in OnChangeRoleState can pool it.
        mCgEffect = go;
    }

    /// <summary>
    ///  设置动画采集
    /// </summary>
    /// <param name="propName"></param>
    public void OnGatheringChange(string propName)
    {
        // Only the value 1 counts as gathering for IsGathering; ClientGathering keeps the raw
        // value.
        IsGathering = DataObject.QueryPropInt("Gathering") == 1;
        ClientGathering = DataObject.QueryPropInt("Gathering");
    }

    public void OnHpChange(string propName)
    {
        if (HudComponent != null)
        {

            // The HUD gets HpRatio from the data object, then the main panel is told to refresh
            // this unit by its Ident.
            HudComponent.UpdateHp(DataObject.QueryPropInt("HpRatio"));
        }

        ClientEventManager.Instance.DispatchEvent("MainPanel_UpdateBlood", Ident);
    }

    public void Rotate(Quaternion q)
    {
        if (this is PlayerObject)
        {
            LogManager.Instance.LogError("lalalalal");
        }
        Transform.localRotation = q;
    }

    public void RotateLerp(Quaternion q)
    {
        Rotation = q;
    }

    public void RotationXZ(float x, float z)
    {
        if (CameraManager.Instance.mCurrentCamera == null)
        {
            return;
        }
        // Atan2(x, z) gives the input direction's yaw measured from +z toward +x; adding the
        // camera yaw makes input camera-relative. For example x=1, z=0 gives 90°, and with a
        // camera yaw of 30° the unit faces 120°.
        angel = Mathf.Atan2(x, z) * Mathf.Rad2Deg;
        float cameraY = CameraManager.Instance.mCurrentCamera.transform.eulerAngles.y;
        targetRotation = Quaternion.Euler(Vector3.up * (angel + cameraY));
        Rotation = targetRotation;
    }

    // 通过方向控制朝向 radian
    public void RotateAroundY(float orient, bool immediately = true)
    {
        // orient is in radians; with immediately false only mRotate is reset, so Rotate or
        // CarrierRotate turns the unit toward targetRotation over the next frames.
        targetRotation = Quaternion.Euler(new Vector3(0, orient * Mathf.Rad2Deg, 0));
        if (immediately)
        {
            Rotation = targetRotation;
        }
        else
        {
            mRotate = 0;
        }
    }

    //转向坐标点
    public void CarrierTurn2Target(Vector3 pos)
    {
        // A rotate speed of 0 leaves the carrier's facing unchanged.
        float TurnSpeed = DataObject.GetRotateSpeed();
        if (TurnSpeed == 0)
        {
            return;
        }

        Vector3 TargetDir = pos - Transform.position;
        float angel;
        // When the target lies more than 90° from the current forward, the direction is computed
        // from the target toward this unit, so the carrier faces directly away from pos instead of
        // turning all the way round.
        if (Vector3.Angle(Transform.forward, TargetDir) > 90)
        {
            angel = -57.295776f * Mathf.Atan2(this.Transform.position.z - pos.z, this.Transform.position.x - pos.x) + 90;
            Vector3 dir = Vector3.zero;
            dir.y = angel;
            targetRotation = Quaternion.Euler(dir);
        }
        else
        {
            angel = -57.295776f * Mathf.Atan2(pos.z - Transform.position.z, pos.x - Transform.position.x) + 90;
            Vector3 dir = Vector3.zero;
            dir.y = angel;
            targetRotation = Quaternion.Euler(dir);
        }
        mRotate = 0;
    }

    //转向坐标点
    private void CarrierRotate()
    {
        // Each call lerps by deltaTime times the absolute rotate speed for up to mRotateFrame
        // calls; after that targetRotation is assigned directly on each later call, because
        // mRotate stops increasing once it equals mRotateFrame.
        if (mRotate < mRotateFrame)
        {
            float TurnSpeed = Mathf.Abs(DataObject.GetRotateSpeed());
            Rotation = Quaternion.Lerp(Rotation, targetRotation, Time.deltaTime * TurnSpeed);
            mRotate++;
        }
        else if (mRotate == mRotateFrame)
        {
            Rotation = targetRotation;
        }
    }

    //目标方向
    public void Turn2Forward(IUnitObject obj)
    {
        if (obj == null || obj.Transform == null)
        {
            return;
        }

        // Faces the direction opposite to obj's own facing, not the direction toward obj's
        // position.
        Transform.forward = -obj.Transform.forward;
    }

    //转向坐标点
    public void Turn2Target(Vector3 pos)
    {
        // The Atan2 angle, measured counter-clockwise from +x, is turned into a Unity yaw in
        // degrees measured clockwise from +z. A target straight along +z gives -90+90 = 0; one
        // along +x gives 0+90 = 90.
        float angel = -57.295776f * Mathf.Atan2(pos.z - Transform.position.z, pos.x - Transform.position.x) + 90;
        Vector3 dir = Vector3.zero;
        dir.y = angel;
        targetRotation = Quaternion.Euler(dir);
        Rotation = targetRotation;
    }

    //转弯
    public void Turn2Target(IUnitObject obj)
    {
        if (obj == null || obj.Transform == null)
        {
            return;
        }
        float angel = -57.295776f * Mathf.Atan2(obj.Transform.position.z - Transform.position.z, obj.Transform.position.x - Transform.position.x) + 90;
        Vector3 dir = Vector3.zero;
        dir.y = angel;
        targetRotation = Quaternion.Euler(dir);
        Rotation = targetRotation;
    }

    //转弯
    public void Turn2Target(Transform t)
    {
        if (t == null)
        {
            return;
        }
        float angel = -57.295776f * Mathf.Atan2(t.position.z - Transform.position.z, t.position.x - Transform.position.x) + 90;
        Vector3 dir = Vector3.zero;
        dir.y = angel;
        targetRotation = Quaternion.Euler(dir);
        Rotation = targetRotation;
    }

    //玩家坐标系反解刚刚计算出来的角度,为了发给服务端站立的方向
    public void SendRotate2Server(Vector3 pos)
    {
        // Computes the same yaw as Turn2Target, then converts it back to radians because the stop
        // request carries the orientation in radians, together with the current Position.
        float zhenAngle = -57.295776f * Mathf.Atan2(pos.z - Transform.position.z, pos.x - Transform.position.x) + 90;
        float orient = zhenAngle * Mathf.Deg2Rad;
        GameCommand.RequstRoleCustomStop(Position, orient);
    }

    private int Sign(double value)
    {
        // Values within 0.25 of zero count as 0, so 0.2 gives 0 and -0.3 gives -1.
        if (Math.Abs(value) < 0.25)
        {
            return 0;
        }

        if (value > 0)
        {
            return 1;
        }
        else if (value < 0)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    private void Rotate()
    {
        if (mRotate < mRotateFrame)
        {
            // Fixed lerp factor of 0.2 per call, so the turn depends on call count rather than
            // frame time, then it snaps to the target as in CarrierRotate.
            Rotation = Quaternion.Lerp(Rotation, targetRotation, 0.2f);
            mRotate++;
        }
        else if (mRotate == mRotateFrame)
        {
            Rotation = targetRotation;
        }
    }

    public void Move(Vector3 target, float speed, bool bPlayMove = true, bool bChangeOrient = true)
    {
        if (MoveComponent != null)
        {
            MoveComponent.Move(target, speed, bPlayMove, bChangeOrient);
        }
    }

    // 位移
    public virtual void OnLocation(Vector3 target, float orient)
    {
        // The server position is dropped onto the navmesh ground height before it is applied.
        target.y = NavMeshDataManager.Instance.GetGroundHeight(target);
        if (this is RoleObject)
        {
            RoleControlManager.Instance.mRolePrePos = target;

            //处理在空中停止移动
            if (MoveComponent != null && MoveComponent.mIsFly)
            {
                // A role that is mid-jump is taken out of the jump so it does not stop while in
                // the air.
                MoveComponent.StopJump();
            }
        }
        IsMoving = false;
        CurrentMotionMode = isCarryState ? ClientConstDefine.MOTION_MODE.MMODE_MOTION_CARRYSTOP : ClientConstDefine.MOTION_MODE.MMODE_STOP;

        Quaternion rotation = Quaternion.Euler(0, orient * Mathf.Rad2Deg, 0);
        // Setting targetRotation as well as Rotation keeps a pending lerp from turning the unit
        // back to an older direction.
        Rotation = rotation;
        targetRotation = rotation;
        Position = target;
        CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_STOP;
    }

    private void PlayerCheckStop()
    {
        if (mPlayerCheckStop == false)
        {
            return;
        }

        // Counts calls once armed by ResetPlayerCheckStop; after more than mPlayerCheckStopMax
        // calls it disarms and calls Stop, unless a skill is playing, in which case Stop is
        // skipped and the counter is not reset.
        if (mPlayerCheckStopIndex > mPlayerCheckStopMax)
        {
            mPlayerCheckStop = false;
            if (AnimatorComponent != null && AnimatorComponent.isSkill == false)
            {
                mPlayerCheckStopIndex = 0;
                Stop();
            }
            return;
        }

        mPlayerCheckStopIndex++;
    }

    private void ResetPlayerCheckStop()
    {
        mPlayerCheckStopIndex = 0;
        mPlayerCheckStop = true;
    }

    public void SkillStop()
    {
        // Same stop sequence as Stop but without the NPC and QTE guards, and it clears the path
        // with false instead of true.
        if (IsAnimatorMoving)
        {
            return;
        }

        CurrentMotionMode = isCarryState ? ClientConstDefine.MOTION_MODE.MMODE_MOTION_CARRYSTOP : ClientConstDefine.MOTION_MODE.MMODE_STOP; // 切换状态
        IsMoving = false;
        mIsStop2Motion = false;
        if (DataObject != null)
        {
            float angle = DataObject.GetDestOrient();
            if (this is PlayerObject)
            {
                RotateAroundY(angle);
            }
        }

        if (MoveComponent != null)
        {
            MoveComponent.ClearPath(false);
        }
    }

    // 停止
    public void Stop()
    {
        if (DataObject != null)
        {
            // npc不能打断动作
            if (this is NpcObject && NpcType == 16)
            {
                return;
            }
        }

        if (IsAnimatorMoving)
        {
            return;
        }

        if (GUIManager.Instance.HasView("QtePanel"))
        {
            return;
        }


        CurrentMotionMode = isCarryState ? ClientConstDefine.MOTION_MODE.MMODE_MOTION_CARRYSTOP : ClientConstDefine.MOTION_MODE.MMODE_STOP; // 切换状态
        IsMoving = false;
        mIsStop2Motion = false;
        if (DataObject != null)
        {
            // Only a PlayerObject is turned to the server's destination orientation when it stops.
            float angle = DataObject.GetDestOrient();
            if (this is PlayerObject)
            {
                RotateAroundY(angle);
            }
        }

        if (MoveComponent != null)
        {
            MoveComponent.ClearPath(true);
        }
    }

    public void VertifyMove()
    {
        if (Transform == null)
            return;

        // Runs on every tenth frame only, so the position is compared with the one sampled ten
        // frames earlier.
        if (Time.frameCount % 10 != 0)
            return;

        IUnitObject followRole = null;
        if (IsPlayer || IsRole)
        {
            long rguid = DataObject.QueryPropInt64("TeamFollowRGUID");
            followRole = UnitObjectManager.Instance.FindUnitObjectByRGuid(rguid);
        }

        // A role is checked only while it has a team-follow target; other units that are neither
        // player, role nor NPC are not checked.
        if (IsRole && followRole == null)
        {
            //还未有跟随目标,就提前返回
            return;
        }

        if (IsPlayer || ((IsRole && followRole != null) || IsNpc))
        {
            //计算距离
            if (Vector3.Distance(mVertifyLastPos, Position) > 0.01f)
            {
                mVertifyLastPos = Position;
                return;
            }

            //位置没有发生变化的情况,要验证是否已经真正停下来了.
            if (FSMComponent == null)
            {
                if (AnimatorComponent != null)
                {
                    // Position is unchanged but a run, carry-walk or run-attack-without-attack
                    // animation is still playing, so the unit is stopped; the check is the same
                    // with or without an FSM component.
                    if (AnimatorComponent.isRun || AnimatorComponent.isCarryWalk || (AnimatorComponent.isRunAttack && !AnimatorComponent.isAttack))
                    {
                        Stop();
                    }
                }
            }
            else
            {
                if (AnimatorComponent != null)
                {
                    if (AnimatorComponent.isRun || AnimatorComponent.isCarryWalk || (AnimatorComponent.isRunAttack && !AnimatorComponent.isAttack))
                    {
                        Stop();
                    }
                }
            }
        }
    }

    private void Move()
    {

    }

    // 查找路径
    public List<Vector3> FindingPaths
    {
        get
        {
            return mFindingPaths;
        }
    }

    //自动寻路
    public void SetFindPathMove(Vector3 pTarget, float speed, bool sysInvoke = false, bool stopLast = true, bool includeFindPath = true)
    {
        if (MoveComponent != null)
        {
            MoveComponent.SetFindPathMove(pTarget, speed, sysInvoke, stopLast, includeFindPath);
        }
    }

    //自动寻路
    private void FindPathMove(Vector3 pTarget, float speed, bool sysInvoke = false)
    {
        if (MoveComponent != null)
        {
            // Private shortcut that always passes stopLast and includeFindPath as true.
            MoveComponent.SetFindPathMove(pTarget, speed, sysInvoke, true, true);
        }
    }

    public void StopAutoMove(bool stop = true, bool callPathEnd = true)
    {
        if (MoveComponent != null)
        {
            MoveComponent.StopAutoMove(stop, callPathEnd);
        }
    }

    //检查是否处于可见状态
    public virtual void OnVisiable()
    {

    }

    //检查是否处于不可见状态
    public virtual void OnInvisiable()
    {

    }

    //======================================================
    // 死亡
    //======================================================
    public virtual void PlayDeadEffect()
    {
    }

    public bool CantMove()
    {
        if (DataObject == null)
        {
            return true;
        }

        int cantMove = DataObject.QueryPropInt("CantMove");
        int cantMoveAdd = DataObject.QueryPropInt("CantMoveAdd");
        // Base and additive flags are summed, so either one being 1 or more blocks movement;
        // without DataObject the unit counts as unable to move.
        if (cantMove + cantMoveAdd >= 1)
        {
            return true;
        }
        return false;
    }

    public bool CanBeMove()
    {
        // Unlike the other checks, a missing DataObject returns true here, which means the unit
        // can be moved.
        if (DataObject == null)
        {
            return true;
        }

        int canBeMove = DataObject.QueryPropInt("CanBeMove");
        int canBeMoveAdd = DataObject.QueryPropInt("CanBeMoveAdd");
        if (canBeMove + canBeMoveAdd >= 1)
        {
            return true;
        }
        return false;
    }

    public bool CantRotate()
    {
        if (DataObject == null)
        {
            return true;
        }
        int cantRotate = DataObject.QueryPropInt("CantRotate");
        int cantRotateAdd = DataObject.QueryPropInt("CantRotateAdd");
        if (cantRotate + cantRotateAdd >= 1)
        {
            return true;
        }
        return false;
    }

    public bool CantMoveSpeed()
    {
        float runSpeed = DataObject.QueryPropFloat("RunSpeed");
        float runSpeedAdd = DataObject.QueryPropFloat("RunSpeedAdd");
        // True only when base and added run speed sum to exactly zero.
        if (runSpeed + runSpeedAdd == 0)
        {
            return true;
        }
        return false;
    }

    public bool CantUseSkill()
    {
        if (DataObject == null)
        {
            return true;
        }
        int cantUserSkill = DataObject.QueryPropInt("CantUseSkill");
        int cantUserSkillAdd = DataObject.QueryPropInt("CantUseSkillAdd");
        if (cantUserSkill + cantUserSkillAdd >= 1)
        {
            return true;
        }
        return false;
    }

    public void Send2ServerCS()
    {
        if (this is RoleObject)
        {
            SysUtils.VarList varList = SysUtils.VarList.GetVarList();
            varList.AddInt(0);
            varList.AddInt(2);
            // Custom message 553 with two integers; it differs from Send2ServerCancelCS only in
            // the first integer, 0 here and 1 there. Only a RoleObject sends it.
            GameCommand.SendCustom(553, varList);
        }
    }

    public void Send2ServerCancelCS()
    {
        if (this is RoleObject)
        {
            SysUtils.VarList varList = SysUtils.VarList.GetVarList();
            varList.AddInt(1);
            varList.AddInt(2);
            GameCommand.SendCustom(553, varList);
        }
    }

    //停止社交动作
    public void StopSocialAction(int statusId)
    {
        if (this is RoleObject)
        {
            return;
        }

        // The lookup uses the saStatus field cached by OnSocialActionChange, not the statusId
        // argument.
        SocialactionData sa_data = SocialactionsData.GetSocialactionData(saStatus);
        if (sa_data == null)
        {
            return;
        }

        switch (sa_data.ActionName)
        {
            // Only the CS action has stop handling: its effect is pooled and the unit is forced to
            // Idle; other actions are left running.
            case "CS":
                if (mSaEffect != null)
                {
                    PoolManager.Instance.AddPool(mSaEffect);
                    mSaEffect = null;
                }
                if (AnimatorComponent != null)
                {
                    AnimatorComponent.ForcePlayAction("Idle");
                }
                break;
        }
    }
}
