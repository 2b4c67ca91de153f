/*
 * Holds the flags and derived values that describe a unit in the scene, such as movement, carry,
 * sit, transfer, fight-will and NPC data, and drives the transfer sequence. SetRoleTransfer either
 * opens a leave-scene prompt or calls ContinueTransfer. ContinueTransfer reads CanTransfer, which
 * returns 0 (blocked), 1 (allowed) or 2 (pending). When the result is not 1, it polls with named
 * repeat timers until it becomes 1. Setting IsTransfer to true plays the CS animation and effect
 * and notifies the server, and setting it back to false undoes this. npcConfigData and Script are
 * looked up once and then cached in backing fields.
 */
using UnityEngine;
using BrilaNo.Interface;
using UnityEngine.AI;
using XLua;
/// <summary>
/// 游戏内对象显示
/// </summary>
public partial class IUnitObject:MonoBehaviour
{
    #region 常规属性
    /// <summary>
    /// 是否玩家
    /// </summary>
    public bool IsPlayer { get; set; }
    /// <summary>
    /// 是否为NPC
    /// </summary>
    public bool IsNpc { get; set; }
    /// <summary>
    /// 是否活动NPC轨迹表现对象
    /// </summary>
    public bool IsTrajactoryNpcObject { get; set; }
    /// <summary>
    /// 是否参与服务端碰撞运算
    /// </summary>
    public bool IsComputeCollision { get; set; }
    /// <summary>
    /// 是否是碰撞体
    /// </summary>
    public bool isCollider { get; set; }
    /// <summary>
    /// 面对碰撞标识
    /// </summary>
    public bool hasCollision { get; set; }
    /// <summary>
    /// Npc配置数据
    /// </summary>
    public NpcItem npcConfigData
    {
        get
        {
            // The config is fetched from NpcData by ConfigId on first read and cached. A null
            // result is looked up again on each read, and a later change to ConfigId does not
            // refresh a cached item.
            if (mNpcConfigData == null)
            {
                mNpcConfigData = NpcData.GetNpcItem(ConfigId);
            }
            return mNpcConfigData;
        }
    }
    /// <summary>
    /// 设置移动动作
    /// </summary>
    public void SetMoveAni(string ani)
    {
        // Only stores the animation name; nothing in this property plays it.
        MoveAni = ani;
    }
    /// <summary>
    /// 是否Npc正在移动
    /// </summary>
    public bool IsMoving
    {
        get
        {
            return mIsMoving;
        }
        set
        {
            mIsMoving = value;
            // Starting to move clears a RoleObject's mIsInCollision flag, while setting false
            // leaves that flag as it was.
            if (value && this is RoleObject)
            {
                (this as RoleObject).mIsInCollision = false;
            }
        }
    }
    /// <summary>
    /// 动画是否移动
    /// </summary>
    public bool IsAnimatorMoving { get; set; }
    /// <summary>
    /// 是否正在寻路
    /// </summary>
    public bool IsFindingPath
    {
        get { return mIsFindingPath; }
        set { mIsFindingPath = value; }
    }
    /// <summary>
    /// 最后选择自动战斗的状态
    /// </summary>
    public bool LastAutoFight { get; set; }
    /// <summary>
    /// cg状态
    /// </summary>
    public int cgStatus { get; set; }
    /// <summary>
    /// 是否正在采集
    /// </summary>
    public bool IsGathering { get; set; }
    /// <summary>
    /// saStatus 状态
    /// </summary>
    public int saStatus { get; set; }
    /// <summary>
    /// 是否是副本
    /// </summary>
    public bool IsCopy { get; set; }
    /// <summary>
    /// 模型移动模式
    /// </summary>
    public ClientConstDefine.MOTION_MODE CurrentMotionMode
    {
        get { return mCurrentMotionMode; }
        set { mCurrentMotionMode = value; }
    }

    /// <summary>
    /// 副本移动点位置
    /// </summary>
    public Vector3 CopyMovePos { get; set; }

    /// <summary>
    /// 是否进入骑乘状态 
    /// </summary>
    public bool isCarryState { get; set; }
    /// <summary>
    /// 当前是否是搬东西状态
    /// </summary>
    public bool isMoveBox { get; set; }
    /// <summary>
    /// 是否是持有失物状态
    /// </summary>
    public bool isLiftState { get; set; }
    /// <summary>
    /// 是否是骑乘者
    /// </summary>
    public bool mIsCarrier { get; set; }
    /// <summary>
    /// 是否处于坐下状态
    /// </summary>
    public bool mSitDownState { get; set; }
    /// <summary>
    /// 是否等待坐下动作
    /// </summary>
    public bool WaitSitDown
    {
        get { return mWaitSitDown; }
        set { mWaitSitDown = value; }
    }

    /// <summary>
    /// 是否显示说话框
    /// </summary>
    public bool IsShowSpeakUI
    {
        get { return mShowSpeakUI; }
    }
    /// <summary>
    /// 是否播放过特效
    /// </summary>
    public bool IsPlayEffect
    {
        get
        {
            return mIsPlayEffect;
        }
        set
        {
            mIsPlayEffect = value;
        }
    }
    /// <summary>
    /// 是否传送中
    /// </summary>
    public bool IsTransfer
    {
        get { return mIsTransfer; }
        set
        {
            // A dead unit ignores both starting and cancelling, so the flag keeps its current
            // value.
            if (IsDead)
            {
                return;
            }
            // Cancelling an active transfer: the flag is cleared first, then the effect is
            // stopped, a RoleObject raises Transfer_False, auto fight is turned off, the server is
            // told to cancel, and the animator is forced back to NormalIdle.
            if (!value && mIsTransfer)
            {
                mIsTransfer = value;
                EffectManager.Instance.StopCSEffect();
                if (this is RoleObject)
                {
                    ClientEventManager.Instance.DispatchEvent("Transfer_False", null);
                }
                if (AutoFightComponent != null)
                {
                    AutoFightComponent.AutoFight = false;
                }
                Send2ServerCancelCS();
                if (AnimatorComponent != null)
                {
                    AnimatorComponent.ForcePlayAction("NormalIdle", true);
                }
            }
            else if (value && !mIsTransfer)
            {
                // mIsTransfer is false in this branch, so a 1 here can only come from an idle,
                // fight-idle or running animator; otherwise the request is dropped before auto
                // movement is stopped.
                if (CanTransfer != 1)
                {
                    return;
                }
                StopAutoMove(false);
            }
            // This is also reached when the value equals the current state. Setting true while
            // already true replays the start sequence below without a CanTransfer check, while
            // setting false while already false only assigns.
            mIsTransfer = value;
            if (mIsTransfer)
            {
                AnimatorComponent.PlayCS();
                Send2ServerCS();
                // Any running CS effect is stopped before the new one plays, so two transfer
                // effects do not overlap.
                EffectManager.Instance.StopCSEffect();
                // The path is mCSEffect with ModelId appended, for example ModelId 1001 gives
                // mCSEffect + "1001". Units with ChangeResource set, and all NpcObjects, use the
                // shared partner path instead.
                string effectPath = ResourcesDefine.mCSEffect + ModelId;
                if (ChangeResource || this is NpcObject)
                {
                    effectPath = ResourcesDefine.mCSEffectPartner;
                }
                EffectManager.Instance.PlayCSEffect(this, effectPath);
            }
        }
    }

    /// <summary>
    /// 设置角色传送
    /// </summary>
    public void SetRoleTransfer(VoidDelegate callback)
    {
        // A dead unit skips the transfer but still runs the callback, so the caller's flow
        // continues.
        if (IsDead)
        {
            if (callback != null)
            {
                callback();
            }
            return;
        }
        // Only a RoleObject goes further; for any other unit nothing happens and the callback is
        // never invoked.
        if (this is RoleObject)
        {
            // The prompt check is made on the manager's mRoleObject rather than on this instance.
            // When it returns true, the callback is passed to the OpenLeaveScenePrompt event
            // instead of transferring now.
            if (UnitObjectManager.Instance.mRoleObject.ManulSwitchScenePrompt())
            {
                ClientEventManager.Instance.DispatchEvent("OpenLeaveScenePrompt", callback);
            }
            else
            {
                ContinueTransfer(callback);
            }
        }
    }


    /// <summary>
    /// 定时检测调用ContinueTransfer 
    /// </summary>
    /// <param name="args"></param>
    private void TimerContinueTransfer(params object[] args)
    {
        // The timer passes the callback that was given as the extra AddRepeatTimer argument. If
        // the first element is not a VoidDelegate, ContinueTransfer receives null.
        if (args.Length < 1)
        {
            return;
        }
        var callback = args[0] as VoidDelegate;
        ContinueTransfer(callback);
    }


    /// <summary>
    /// 继续传送
    /// </summary>
    /// <param name="callback"></param>
    public void ContinueTransfer(VoidDelegate callback)
    {
        // Carrying or sitting shows a tip and returns without running the callback or scheduling a
        // retry.
        if (isCarryState || mSitDownState)
        {
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetCSharpText("CS_Tips_001"));
            return;
        }
        // On success the callback runs right after IsTransfer is set, and the retry timers are
        // removed so a pending repeat cannot start a second transfer.
        if (CanTransfer == 1)
        {
            IsTransfer = true;
            callback();
            TimerManager.Instance.RemoveTimer("TimerCheckContinueTransfer");
            TimerManager.Instance.RemoveTimer("DelayTrnsfer");
        }
        else if (CanTransfer == 2)
        {
            //loop until can transfer
            TimerManager.Instance.AddRepeatTimer("TimerCheckContinueTransfer", 1, -1, TimerContinueTransfer, callback);
        }
        else
        {
            // A result of 0 (for example a rooted unit) polls every RotateXZLerpValue. Once
            // CanTransfer becomes 1, both timers are removed and the transfer starts. A result of
            // 2 hands polling over to the one-second checker, while this delay timer keeps running
            // because only the success path removes it.
            TimerManager.Instance.AddRepeatTimer("DelayTrnsfer", RotateXZLerpValue, -1, obj =>
            {
                if (CanTransfer == 1)
                {
                    // Both timers are removed before IsTransfer is set and the callback runs, so
                    // neither repeat can fire a second transfer afterwards.
                    TimerManager.Instance.RemoveTimer("DelayTrnsfer");
                    TimerManager.Instance.RemoveTimer("TimerCheckContinueTransfer");
                    IsTransfer = true;
                    callback();
                }
                else if (CanTransfer == 2)
                {
                    TimerManager.Instance.AddRepeatTimer("TimerCheckContinueTransfer", 1, -1, TimerContinueTransfer, callback);
                }
            }, null);
        }
    }


    /// <summary>
    /// 取消传送动作
    /// </summary>
    public void CancelCS()
    {
        // Only forwards to the animator; clearing IsTransfer, notifying the server and stopping
        // the effect happen only through the IsTransfer setter.
        AnimatorComponent.CancelCS();
    }

    /// <summary>
    /// 当前否是允许进行传送 0 不允许 1允许 2 待定
    /// </summary>
    public byte CanTransfer
    {
        get
        {
            // The checks run in order: death, root buffs, then carry or sit each return 0 before
            // mIsTransfer can return 1. A unit that is mid-transfer but rooted therefore reads 0.
            if (IsDead)
            {
                return 0;
            }
            // HasBuff returns -1 when a buff is absent, so having any one of types 13, 10, 11 or
            // 12 blocks the transfer.
            if (BuffComponent != null)
            {
                //被定身了
                if (BuffComponent.HasBuff(BuffType.BuffType_13) != -1 ||
                    BuffComponent.HasBuff(BuffType.BuffType_10) != -1 ||
                    BuffComponent.HasBuff(BuffType.BuffType_11) != -1 ||
                    BuffComponent.HasBuff(BuffType.BuffType_12) != -1)
                {
                    return 0;
                }
            }
            if (isCarryState || mSitDownState)
            {
                return 0;
            }
            // A transfer already in progress reports 1, so a repeated ContinueTransfer call goes
            // straight through.
            if (mIsTransfer)
            {
                return 1;
            }
            if (AnimatorComponent != null)
            {
                // Idle, fight idle or running gives 1, and any other animator state gives 2, which
                // ContinueTransfer polls each second. A unit without an AnimatorComponent gives 0.
                if (AnimatorComponent.isIdle || AnimatorComponent.isFightIdle || AnimatorComponent.isRun)
                {
                    return 1;
                }
                return 2;
            }
            return 0;
        }
    }

    /// <summary>
    /// 是否显示战斗值
    /// </summary>
    public bool PlayerStateShowWill
    {
        get
        {
            // Without a DataObject the result is false even when the scene flag is set, because
            // this check comes first.
            if (DataObject == null)
            {
                return false;
            }
            var gameScene = NetManager.Instance.GameClient.GetCurrentScene();
            if (gameScene != null)
            {
                // A scene PlayerFightState of 1 turns the display on for every unit in that scene.
                // Otherwise the unit's own FightState decides, and any value other than 1 counts
                // as off.
                var state = gameScene.QueryPropInt("PlayerFightState");
                if (state == 1)
                {
                    return true;
                }
            }

            var stateObj = DataObject.QueryPropInt("FightState");
            if (stateObj == 1)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 临时采集状态
    /// </summary>
    public int ClientGathering { get; set; }
    /// <summary>
    /// 是否在摄像机范围内
    /// </summary>
    public bool SelfVisible { get; set; }
    /// <summary>
    /// 战斗值
    /// </summary>
    public float mCurrentWill { get; set; }
    /// <summary>
    /// 最大战斗值
    /// </summary>
    public float mMaxWill { get; set; }
    /// <summary>
    /// 战斗增益倍数
    /// </summary>
    public float mWillRate { get; set; }
    /// <summary>
    /// 是否显示战斗值
    /// </summary>
    public bool mShowWill { get; set; }
    /// <summary>
    /// 是否战斗值增加中
    /// </summary>
    public bool mWillAdding { get; set; }
    /// <summary>
    /// Npc类型
    /// </summary>
    public int NpcType { get; set; }
    /// <summary>
    /// 等级
    /// </summary>
    public int Level { get; set; }
    /// <summary>
    /// 移动动作速度
    /// </summary>
    public float MoveSpeed { get; set; }
    /// <summary>
    /// 职业
    /// </summary>
    public int Job { get; set; }
    /// <summary>
    /// 性别
    /// </summary>
    public int Sex { get; set; }
    /// <summary>
    /// 方向
    /// </summary>
    public Quaternion targetRotation
    {
        get { return mtargetRotation; }
        set { mtargetRotation = value; }
    }
    /// <summary>
    /// 结束导航标志
    /// </summary>
    public bool FlowIsReach
    {
        get
        {
            return this.flowIsReach;
        }
        set
        {
            this.flowIsReach = value;
        }
    }
    /// <summary>
    /// 副本任务状态
    /// </summary>
    public int FlowInStory
    {
        get { return flowInStory; }
        set
        {
            flowInStory = value;
        }
    }
    /// <summary>
    /// 上一次等待剧情时间
    /// </summary>
    public long LastWaitStoryTime
    {
        get { return mLastWaitStoryTime; }
        set { mLastWaitStoryTime = value; }
    }
    /// <summary>
    /// 名字
    /// </summary>
    public string Name
    {
        get
        {
            // Name is only a wrapper over XName and keeps no separate storage.
            return XName;
        }
        set
        {
            XName = value;
        }
    }
    /// <summary>
    /// 模型高度
    /// </summary>
    public float ModelHeight
    {
        get { return mModelHeight; }
        set { mModelHeight = value; }
    }
    /// <summary>
    /// 脚本
    /// </summary>
    public string Script
    {
        get
        {
            // Only a non-empty value is cached. A null or empty value from DataObject is queried
            // again on the next read, and a value set through the setter overrides the DataObject
            // value until it is set to empty.
            if (!string.IsNullOrEmpty(mScript))
            {
                return mScript;
            }
            if (DataObject != null)
            {
                mScript = DataObject.QueryPropString("Script");
            }
            return mScript;
        }
        set
        {
            mScript = value;
        }
    }

    /// <summary>
    /// 组队PK阵营
    /// </summary>
    public int GroupPKCamp { get; private set; }

    /// <summary>
    /// 组队PK阵营
    /// </summary>
    public int TeamPKCamp { get; private set; }

    #endregion
}
