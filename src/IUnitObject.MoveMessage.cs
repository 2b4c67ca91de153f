/*
 * Runs a scene unit's per-frame update, its teardown, and its handling of server movement
 * messages. OnUpdate does nothing until both a model and a data object exist. After that it ticks
 * the attached components in a fixed order, then moves a story-copy NPC, checks auto potions every
 * 20th frame, and ends with the arrival check. DestroyObject drops the unit's references, then
 * calls DestroyComponent, which clears the components, frees the HUD and returns the model to the
 * pool. OnMoving maps a server motion mode onto location, turn and move calls, with special rules
 * for RoleObject and distance-based handling of stop messages. The bone lookups cache what they
 * find in CarryPoint and LiftPoint.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using DG.Tweening;
using XLua;
using Vectrosity;

/// <summary>
/// 场景物件对象
/// </summary>
public partial class IUnitObject : MonoBehaviour
{
#region 自定义方法模块
    /// <summary>
    /// Returns the cached CarryPoint, or searches the model for it. The search first tries a direct
    /// path under the right hand bone and then the full bone chain from the root; a hit is stored
    /// in CarryPoint, so later calls skip the search.
    /// </summary>
    public Transform GetRightHindPos()
    {
        if (CarryPoint != null)
            return CarryPoint;

        if (ModelObject != null)
        {
            CarryPoint = ModelObject.transform.Find("Bip001 R Hand/CarryPoint");
            if (CarryPoint == null)
                CarryPoint = ModelObject.transform.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/CarryPoint");

            if (CarryPoint != null)
                return CarryPoint;
        }
        // With no model, or no matching bone, the cache stays null, so the search runs again on
        // every call until the bone can be found.
        return null;
    }

    /// <summary>
    /// Same lookup and caching as GetRightHindPos but for the LiftPoint bone, which is also
    /// searched for under the right hand bone and stored in LiftPoint.
    /// </summary>
    public Transform GetLiftHindPos()
    {
        if (LiftPoint != null)
            return LiftPoint;

        if (ModelObject != null)
        {
            LiftPoint = ModelObject.transform.Find("Bip001 R Hand/LiftPoint");
            if (LiftPoint == null)
                LiftPoint = ModelObject.transform.Find("Bone001/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/LiftPoint");

            if (LiftPoint != null)
                return LiftPoint;
        }
        return null;
    }

    /// <summary>
    /// 显示模型， （模型可见设为同步隐藏时，角色显示时，附加组件显示情况）
    /// </summary>
    /// <param name="show"></param>
    public virtual void ShowModel(bool show)
    {
        // SelfVisible records the requested state even when ModelObject is still null.
        SelfVisible = show;
        if (ModelObject != null && ModelObject.transform != null)
        {
            // Hiding moves the whole model hierarchy to layer 20 instead of deactivating it, and
            // showing puts it back on the unit's own Layer.
            if (!show)
            {
                GameTools.SetLayer(ModelObject.transform, 20);
            }
            else
            {
                GameTools.SetLayer(ModelObject.transform, Layer);
            }
            // When UnitType is 2 and the unit is an NpcObject with a circle shadow, the shadow
            // follows the layer just set: it is active unless the model's layer is 20.
            if(UnitType == 2 && this as NpcObject && (this as NpcObject).CircleShadow != null)
            {
                (this as NpcObject).CircleShadow.SetActive(ModelObject.layer == 20 ? false : true);
            } 
        }

        // The HUD is toggled separately and whether or not a model exists.
        if (HudComponent != null && HudComponent.gameObject != null)
            HudComponent.gameObject.SetActive(show);
    }
    public virtual void UpdateTaskInfo(string taskFlag)
    {
    }
    /// <summary>
    /// 每帧更新名字
    /// </summary>
    public virtual void UpdateName()
    { 
    }
    /// <summary>
    /// 每帧更新
    /// </summary>
    public virtual void OnUpdate()
    {
        // Without both the model and the data object, no component is ticked and no movement is
        // applied.
        if (ModelObject == null || DataObject == null)
            return;

        // Once gravity is enabled in NavMeshDataManager, the current position is written back
        // through the Position setter once; mLoadSampled keeps this from repeating on later
        // frames.
        if (!mLoadSampled)
        {
            if (NavMeshDataManager.Instance.ApplyGravity)
            {
                Vector3 pos = Position;
                Position = pos;
                mLoadSampled = true;
            }
        }

        // An NPC that is not moving calls Rotate every frame when its script is GuideNpc, its
        // NpcType is 2, 3, 7 or 15, or its CurState property is 8.
        if (!IsMoving && this is NpcObject)
        {
            int npcState = DataObject.QueryPropInt("CurState");
            if (Script == "GuideNpc" || NpcType == 2 || NpcType == 3 || NpcType == 7 || NpcType == 15 || npcState == 8)
                Rotate();
        }

        if (mIsCarrier)
        {
            CarrierRotate();
        }

        // WillAdd and MoveComponent.UpdateMove run before the component ticks below, and
        // MoveComponent is ticked again through its own OnUpdate in that sequence.
        WillAdd();
        if (MoveComponent != null)
            MoveComponent.UpdateMove();

        OnShowSpeakUITimer();
        // Components tick in this order: FSM, move, animator, skill, buff, attachment, arrow aim,
        // auto fight, then script animation; any that is null is skipped.
        if (this.FSMComponent != null)
            this.FSMComponent.OnUpdate();
        if (this.MoveComponent != null)
            this.MoveComponent.OnUpdate();
        if (this.AnimatorComponent != null)
            this.AnimatorComponent.OnUpdate();
        if (this.SkillComponent != null)
            this.SkillComponent.OnUpdate();
        if (this.BuffComponent != null)
            this.BuffComponent.OnUpdate();
        if (this.AttachmentComponent != null)
            this.AttachmentComponent.OnUpdate();
        if (this.ArrowAIMComponent != null)
            this.ArrowAIMComponent.OnUpdate();
        if (this.AutoFightComponent != null)
            this.AutoFightComponent.OnUpdate();
        if (this.ScriptAnimCompnent != null)
            this.ScriptAnimCompnent.OnUpdate();

        UpdateStoryCopyNpc(); // 更新剧情副本npc

        //遍历Npc和角色数据，应用自动吃药
        if (Time.frameCount % 20 == 0)
        { 
            // Potion checks run only on frames whose frameCount is a multiple of 20, for example
            // frames 20, 40 and 60, not on every frame.
            SetAutoRedDrug();
            SetAutoBlueDrug();
        }

        // 检查到达目的地
        PlayerCheckStop();
    }

    /// <summary>
    /// Moves a story-copy NPC toward CopyMovePos and fades its skinned meshes as it gets close. A
    /// CopyMovePos of Vector3.zero means there is no target, and the method returns early.
    /// </summary>
    private void UpdateStoryCopyNpc()
    {
        if (!IsCopy)
            return;

        if (DataObject == null)
            return;

        if (CopyMovePos == Vector3.zero)
            return;

        // 保存y值
        CopyMovePos = new Vector3(CopyMovePos.x, NavMeshDataManager.Instance.GetGroundHeight(CopyMovePos, 0.5f), CopyMovePos.z);

        // The target's Y has just been snapped to ground height. Path finding starts only when
        // none is active, using the speed held in the MoveSpeed property.
        if (!IsFindingPath)
            SetFindPathMove(CopyMovePos, DataObject.QueryPropFloat("MoveSpeed"), true, true, true);

        // 这里来检查透明渐变
        float dis = Vector3.Distance(CopyMovePos, Position);
        // The fade distance comes from the StoryNpcAlphaDistance game setting. Inside that
        // distance, every material with an _Alpha property gets dis / fadeDis. With a fade
        // distance of 5 and a distance of 2, alpha is 0.4, and it falls to 0 at the target.
        float fadeDis = GameTools.FloatParse(GameData.GetGameData("StoryNpcAlphaDistance"));
        if (dis <= fadeDis)
        {
            // The renderers are fetched again on every frame the unit spends inside the fade
            // range.
            SkinnedMeshRenderer[] r = ModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int i = 0; i < r.Length; i++)
            {
                for (int j = 0; j < r[i].materials.Length; j++)
                {
                    bool hasAlpha = r[i].materials[j].HasProperty("_Alpha");
                    if (hasAlpha)
                    {
                        r[i].materials[j].SetFloat("_Alpha", dis / fadeDis);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 删除模块组件
    /// </summary>
    public void DestroyComponent(bool freeHud = true)
    {
        // Animator, skill and FSM are cleared, disabled and their fields nulled, but the
        // components themselves are not destroyed.
        if (this.AnimatorComponent != null)
        {
            this.AnimatorComponent.Clear();
            this.AnimatorComponent.enabled = false;
            this.AnimatorComponent = null;            
        }
        if (this.SkillComponent != null)
        {
            this.SkillComponent.Clear();
            this.SkillComponent.enabled = false;
            this.SkillComponent = null;            
        }
        if (this.FSMComponent != null)
        {
            this.FSMComponent.Clear();
            this.FSMComponent.enabled = false;
            this.FSMComponent = null;            
        }
        // With freeHud set, the move component is removed with DestroyImmediate and the buffs are
        // cleared. Without it, the move component is kept and the buffs are only hidden with
        // Show(false).
        if (freeHud)
        {
            if (this.MoveComponent != null)
            {
                this.MoveComponent.Clear();
                DestroyImmediate(this.MoveComponent);            
                this.MoveComponent = null;            
            }
            if (this.BuffComponent != null)
            {
                this.BuffComponent.Clear();
                this.BuffComponent = null;
            }
        }
        else
        {
            if (this.BuffComponent != null)
            {
                this.BuffComponent.Show(false);
            }
        }

        if (this.AttachmentComponent != null)
        {
            this.AttachmentComponent.Clear();
            this.AttachmentComponent.enabled = false;
            this.AttachmentComponent = null;
        }
        if (this.ArrowAIMComponent != null)
        {
            this.ArrowAIMComponent.Clear();
            this.ArrowAIMComponent.enabled = false;
            this.ArrowAIMComponent = null;
        }
        if (this.WeaponComponent != null)
        {
            this.WeaponComponent.Clear();
            this.WeaponComponent.enabled = false;
            this.WeaponComponent = null;
        }
        if (this.AutoFightComponent != null)
        {
            this.AutoFightComponent.Clear();
            this.AutoFightComponent.enabled = false;
            this.AutoFightComponent = null;
        }
        if (this.FightComponent != null)
        {
            this.FightComponent.Clear();
            this.FightComponent.enabled = false;
            this.FightComponent = null;
        }
        if (this.LiveComponent != null)
        {
            this.LiveComponent.Clear();
            this.LiveComponent.enabled = false;
            this.LiveComponent = null;
        }
        if (this.ScriptAnimCompnent != null)
        {
            this.ScriptAnimCompnent.Clear();
            this.ScriptAnimCompnent.enabled = false;
            this.ScriptAnimCompnent = null;
        }
        if (qualityCulling != null)
        {
            qualityCulling.Destroy();
            qualityCulling = null;
        }
        // Jewelry is cleared only for PlayerObject and RoleObject units.
        if (this is PlayerObject || this is RoleObject)
        {
            ClearJewelry();
        }

        IsInShow = false;

        // FreeHUD runs only when freeHud is true, the same condition that tears down move and buff
        // above.
        if (freeHud)
            FreeHUD();

        //销毁前，去掉场景中的特效遮挡处理！
        if (ShadowOcclusion.Instance != null)
        {
            // Shadow occlusion materials are undone while the unit and its model are still intact,
            // before the model goes to the pool.
            ShadowOcclusion.Instance.UndoShadowOcclusionMaterial(this);
        }

        // 清除模型上的AudioListener组件
        if (ModelObject != null)
        {
            // The AudioListener is removed before pooling, so the pooled model does not carry it
            // into its next use.
            AudioListener audioListener = ModelObject.GetComponent<AudioListener>();
            if (audioListener != null)
            {
                GameObject.DestroyImmediate(audioListener);
                audioListener = null;
            }
        }

        // The model goes back to the pool last, after every component has been released;
        // ModelObject itself is not set to null here.
        PoolManager.Instance.AddPool(ModelObject);
      
        
    }

    /// <summary>
    /// Plays the configured destroy effect for NPC units, and does nothing at all when the quality
    /// option is Low.
    /// </summary>
    private void PlayDestroyEffect()
    {
        if (PlayerPrefsManager.Instance.GameOptions_Quality == "Low")
            return;
 
        if (this is NpcObject)
        {
            // The regular NPC scripts and any LocalUnitObject read DestroyEffect from the NPC
            // table, while TrapNpc reads it from the trap table. A DestroyEffect of 0 means no
            // effect is played.
            if (Script == "NormalNpc" || Script == "SkillNpc" || Script == "EventNpc" || Script == "GuideNpc" || Script == "ConvoyNpc" || this is LocalUnitObject)
            {
                NpcItem npcItem = NpcData.GetNpcItem(ConfigId);
                if (npcItem != null && npcItem.DestroyEffect != 0)
                {
                    EffectManager.Instance.PlayEffect(this, Position, npcItem.DestroyEffect);
                }
            }
            else if(Script == "TrapNpc")
            {
                TrapNpcItem item = NpcData.GetTrapNpcItem(ConfigId);
                if (item != null && item.DestroyEffect != 0)
                {
                    EffectManager.Instance.PlayEffect(this, Position, item.DestroyEffect);
                }
            }
        }    
    }

    /// <summary>
    /// 删除生物
    /// </summary>
    public virtual void DestroyObject()
    {
        // The speech bubble and emoji are hidden first.
        ShowSpeakUI(false, string.Empty, -1f);
        ShowEmoji(false, string.Empty);
        // If the local role has this unit locked as its target, matched by Ident, the lock is
        // cleared so the role does not keep a destroyed target.
        if (this is NpcObject || this is PlayerObject)
        {
            if (UnitObjectManager.Instance.mRoleObject != null)
            {
                if (UnitObjectManager.Instance.mRoleObject.mLockTarget != null && Ident == UnitObjectManager.Instance.mRoleObject.mLockTarget.Ident)
                {
                    UnitObjectManager.Instance.mRoleObject.LockTargetClear();
                }            
            }
        }

        // mSuperEffect is destroyed through its GameObject and its field nulled.
        if(mSuperEffect != null)
        {
            UnityEngine.Object.Destroy(mSuperEffect.gameObject);
            mSuperEffect = null;
        }

        if(dropJumpOutCom != null)
        {
            UnityEngine.Object.Destroy(dropJumpOutCom);
        }

        //销毁时清除动态监听的属性列表
        mPropChangeDicts.Clear();
        //播放销毁特效
        PlayDestroyEffect();
        // Property callbacks were cleared just before this, and IsDestroyed is set before props
        // are unbound. Any property change raised during unbinding therefore finds no listener in
        // OnObjectPropertyChange.
        IsDestroyed = true;
        UnBindProp();
        RemoveLinkData();
        IsTransfer = false;
        // Cached transforms and attachment points are dropped, so the unit holds no references
        // into the model that DestroyComponent is about to pool.
        Transform = null;
        HeadPoint = null;
        HitPoint = null;
        WorldBossHitPoint = null;
        BossHurtPoint = null;
        TalkCameraPoint = null;
        CollectQuickRunEffect();

        // qualityCulling is released and nulled here, so the same check inside DestroyComponent
        // then skips it. DestroyComponent runs next with its default freeHud of true, which also
        // releases the move component, buffs and HUD.
        if (qualityCulling != null)
        {
            qualityCulling.Destroy();
            qualityCulling = null;
        }

        //删除组件
        DestroyComponent();

        //删除时释放Part引用 - 时装信息等
        mFashionParts = null; 
        // Fashion and jewelry part references are dropped only after DestroyComponent has run, so
        // ClearJewelry inside it could still use them.
        mJewelryParts = null;

        //释放变色器
        if (matFashionColor != null)
        {
            // The fashion colour object is destroyed outright, while the looping will effect is
            // handed back to the pool.
            GameObject.Destroy(matFashionColor);
            matFashionColor = null;
        }

        if (mWillLoopEffect != null)
        {
            PoolManager.Instance.AddPool(mWillLoopEffect);
            mWillLoopEffect = null;
        }
      
        // Finally the visual object entry for this Index is deleted and the updateHUD timer is
        // removed.
        VisualObjectManager.Instance.DeleteVisualObject(Index);

        TimerManager.Instance.RemoveTimer("updateHUD", false);
    }

    /// <summary>
    /// Invokes each callback registered for propName, in list order. A property with no list
    /// returns at once and null entries are skipped. An exception from one callback is logged, and
    /// the remaining callbacks still run.
    /// </summary>
    public virtual void OnObjectPropertyChange(string propName)
    {
        if (!mPropChangeDicts.ContainsKey(propName))
            return;

        List<OnPropChange> listPropCbk = mPropChangeDicts[propName];
        for (int i = 0; i < listPropCbk.Count; i++)
        {
            OnPropChange pCbk = listPropCbk[i];
            if (pCbk == null)
                continue;

            try
            {
                pCbk(propName);
            }
            catch (System.Exception e)
            {
                LogManager.Instance.LogError(e.ToString());
            }
        }
    }

    /// 收到移动消息
    public void OnMoving(int imode, float orient, Vector3 vecDest, float speed, float jumpSpeed)
    {
        // imode is cast straight to MOTION_MODE. A value outside the enum reaches the default
        // case, which changes nothing beyond MoveSpeed and mIsStop2Motion.
        ClientConstDefine.MOTION_MODE motion = (ClientConstDefine.MOTION_MODE)imode;
        // Messages arriving before the scene is ready are dropped, not queued.
        if (!GameSceneManager.Instance.SceneReady())
            return;

        // Applies to the local role only. A zero-speed stop that is 1.5 or more away in 2D snaps
        // the role to the server position. Any other zero-speed message returns unless it is a
        // rotation or a compel stop, so a zero-speed stop only 0.5 away is ignored.
        if (this is RoleObject)
        {
            if (motion == ClientConstDefine.MOTION_MODE.MMODE_STOP && Mathf.Approximately(speed, 0f) && GameTools.Distance2D(Position, vecDest) >= 1.5f)
            {
                OnLocation(vecDest, orient);
                return;
            }

            if (Mathf.Approximately(speed, 0f) && motion != ClientConstDefine.MOTION_MODE.MMODE_MOTION_ROTATION && motion != ClientConstDefine.MOTION_MODE.MMODE_MOTION_COMPEL_STOP)
            {
                return;
            }
        }

        // A player whose animator is still in its birth state ignores all movement.
        if (this is PlayerObject && AnimatorComponent != null && AnimatorComponent.isBorn)
            return;

        // MoveSpeed is stored and mIsStop2Motion reset on every message that gets this far, before
        // the mode is examined.
        MoveSpeed = speed;
        mIsStop2Motion = false;

        switch (motion)
        {
            case ClientConstDefine.MOTION_MODE.MMODE_LOCATE:
                {
                    // The local role is never moved by a plain locate message.
                    if (this is RoleObject)
                        break;

                    CurrentMotionMode = motion;
                    OnLocation(vecDest, orient);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_STOP:
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_CARRYSTOP:
                {
                    // An NPC whose CurState is 0 ignores stop messages.
                    if(this is NpcObject)
                    {
                        int state = DataObject.QueryPropInt("CurState");
                        if (state == 0)
                            break;
                    }
                    // Because && binds first, this branch takes players, NPCs whose script is not
                    // PatrolNpc, and any LocalUnitObject. Every other unit goes to the in-place
                    // stop in the else branch.
                    if(this is PlayerObject ||(this is NpcObject && Script != "PatrolNpc" || this is LocalUnitObject))
                    {
                        // The stop is resolved by 2D distance to the server position. At 4 or more
                        // the unit snaps there; from 1 up to 4 it keeps moving to it; below 1 it
                        // stops in place. A distance of 2.5, for example, takes the middle branch.
                        if (GameTools.Distance2D(Position, vecDest) >= 4f)
                        {
                            CurrentMotionMode = motion;
                            OnLocation(vecDest, orient);
                        }
                        else if (GameTools.Distance2D(Position, vecDest) >= 1f)
                        {
                            // The middle band turns the stop into motion, as carry move while
                            // carrying, and sets mIsStop2Motion so the unit covers the remaining
                            // gap.
                            CurrentMotionMode = isCarryState ? ClientConstDefine.MOTION_MODE.MMODE_MOTION_CARRYMOVE : ClientConstDefine.MOTION_MODE.MMODE_MOTION;
                            mIsStop2Motion = true;
                            // The unit turns and walks only when its animator is idle, in fight
                            // idle, or running. A roll or dash, or a speed of 5 or more, snaps it
                            // instead. A slower stop walks at MoveComponent.mLastSpeed, the speed
                            // saved from the last motion message, rather than the stop message's
                            // speed.
                            if (AnimatorComponent != null && (AnimatorComponent.isIdle ||AnimatorComponent.isFightIdle || AnimatorComponent.isRun))
                            {
                                Turn2Target(vecDest);

                                if (MoveComponent != null)
                                {
                                    if (AnimatorComponent.isRoll || AnimatorComponent.isDash)
                                    {
                                        OnLocation(vecDest, orient);
                                    }
                                    else if (MoveSpeed < 5f)
                                    {
                                        Move(vecDest, MoveComponent.mLastSpeed);
                                    }
                                    else
                                        OnLocation(vecDest, orient);
                                }
                            }
                            else
                            {
                                // In any other animation state the unit snaps to the position, and
                                // a ConvoyNpc is also stopped outright.
                                OnLocation(vecDest, orient);

                                if (Script == "ConvoyNpc")
                                    Stop();
                            }
                        }
                        else
                        {
                            // Within 1 unit of distance the unit stays where it is and faces
                            // orient. Players and NPCs then go through ResetPlayerCheckStop, while
                            // other types stop immediately.
                            CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_STOP;
                            RotateAroundY(orient);
                            Vector3 euler = Rotation.eulerAngles;
                            orient = GameTools.Deg2Rad(euler.y);

                            if (this is PlayerObject || this is NpcObject)
                            {
                                ResetPlayerCheckStop();
                            }
                            else
                                Stop();
                        }
                    }
                    else
                    {
                        // Units outside the list above always stop in place and face orient,
                        // whatever the distance.
                        CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_STOP;
                        RotateAroundY(orient);
                        Vector3 euler = Rotation.eulerAngles;
                        orient = GameTools.Deg2Rad(euler.y);

                        if (this is PlayerObject || this is NpcObject)
                        {
                            ResetPlayerCheckStop();
                        }
                        else
                            Stop();
                    }
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION:
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_CARRYMOVE:
                {
                    // The local role ignores server motion, and for NPCs the destination is kept
                    // in TargetDest.
                    if (this is RoleObject)
                        break;

                    if (this is NpcObject)
                    {
                        (this as NpcObject).TargetDest = vecDest;
                    }
                    //角色距离目标点很近时，停止移动
                    if (this is PlayerObject)
                    {
                        // A player already within 0.08 of the destination skips the move, and its
                        // motion mode and stop check are left untouched.
                        if (Vector3.Distance(Position, vecDest) < 0.08f)
                            break;
                        //赋值最后移动速度，用于作为急停时的速度基础值！
                        if (MoveComponent != null)
                        {
                            MoveComponent.mLastSpeed = MoveSpeed;
                        }
                    }

                    
                    CurrentMotionMode = motion;
                    if(mIsCarrier)
                    {
                        // Carriers use their own turn method, and the move that follows uses this
                        // message's speed.
                        CarrierTurn2Target(vecDest);
                    }
                    else
                        Turn2Target(vecDest);

                    Move(vecDest, MoveSpeed);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITBACK:
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITAIR:
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITGROUND:
                {
                    // Hit reactions force the FSM into the hurt state and slide the unit with no
                    // move animation and no turning, keeping the facing set from orient.
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    if (FSMComponent != null)
                        FSMComponent.EnterState("FSMSTATE_HURT");

                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_DEAD:
                {
                    CurrentMotionMode = motion;
                    // Death stops current movement before the script animation plays the dead
                    // motion, and bosses skip that animation.
                    Stop();
                    if (ScriptAnimCompnent != null && !IsBoss)
                        ScriptAnimCompnent.PlayDeadMotion(Position, vecDest, MoveSpeed);
                    if (MoveComponent != null)
                    {
                        //Y轴偏移为0.5非常大，微小的位移，在Charactor里计算获得的位移非常大！此处赋值为0，修改Y轴瞬移效果非常差
                        MoveComponent.SetStepOffset(0);
                    }
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_SPRINT:
                {
                    if (this is RoleObject)
                        break;
                    // Sprint, dash, spurt and the attack moves share one pattern: face orient,
                    // then move without the move animation or a turn toward the target.
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_SPRINT;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_FIGHT_HOVER:
                {
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_FIGHT_HOVER;
                    Move(vecDest, MoveSpeed, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE1:
                {
                    // Each ATKMOVE mode forces its matching AtkRun_N action before moving, and the
                    // local role ignores every one of them.
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_1", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE2:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_2", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE3:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_3", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE4:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_4", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE5:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_5", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE6:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_6", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE7:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_7", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKMOVE8:
                {
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction("AtkRun_8", false, false);
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ATKSTOP:
                {
                    // Attack stop forces the idle action and faces orient but issues no move.
                    if (this is RoleObject)
                        break;
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction(ActionDefine.Idle, false, false);                    
                    CurrentMotionMode = motion;
                    RotateAroundY(orient);                    
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_MOVE_NO_ROTATION:
                {
                    // Only NPCs move in this mode, with no turn; other units only get
                    // mPlayerCheckStop cleared.
                    if(this is NpcObject)
                    {
                        CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_MOVE_NO_ROTATION;
                        (this as NpcObject).TargetDest = vecDest;
                        Move(vecDest, MoveSpeed, true, false);
                    }
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ROTATION:
                {
                    // NPCs rotate with the second argument set to false, and other units with its
                    // default.
                    if (this is NpcObject)
                    {
                        RotateAroundY(orient, false);
                    }
                    else
                        RotateAroundY(orient);
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_ROTATION;
                    mPlayerCheckStop = false;
                }
                break;
            //机械义肢
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_ROTATION_IMA:
                {
                    // Only NPCs rotate here, but the mode is recorded for every unit.
                    if (this is NpcObject)
                    {
                        RotateAroundY(orient);
                    }
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_ROTATION_IMA;
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_DASH:
                {
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_DASH;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_PASSIVE:
                {
                    //在受击移动状态中，丧失控制权
                    if (AnimatorComponent != null)
                        AnimatorComponent.ForcePlayAction(MoveAni, true, false);

                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_PASSIVE;
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed);
                    if (this is RoleObject)
                    {
                        RoleControlManager.Instance.mPassiveMove = true;
                    }
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_DRAG:
                {
                    // Drag moves without animation or turning, and NPCs record the destination in
                    // TargetDest.
                    if(this is NpcObject)
                    {
                        (this as NpcObject).TargetDest = vecDest;
                    }
                    //在受击拖动状态中，丧失控制权
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_DRAG;
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_JUMP:
                {
                    // Jumps are applied only to units other than the local role and only when a
                    // move component exists; mPlayerCheckStop is cleared only in that case.
                    if (MoveComponent != null)
                    {
                        if (!IsRole)
                            MoveComponent.OtherJump(vecDest,MoveSpeed,jumpSpeed);
                        mPlayerCheckStop = false;
                    }
                }
                break;

            case ClientConstDefine.MOTION_MODE.MMODE_JUMPTO:
                {
                
                    if (MoveComponent != null)
                    {
                        if (!IsRole)
                            MoveComponent.SetOtherJumpTo(vecDest);

                        mPlayerCheckStop = false;
                    }
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_STRIKE_SKILL_STOP:
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_COMPEL_STOP:
                {
                    // Strike-skill and compel stops snap to the server position and stop the
                    // skill, without changing CurrentMotionMode or mPlayerCheckStop.
                    OnLocation(vecDest, orient);
                    SkillStop();
                }
                break;
            case ClientConstDefine.MOTION_MODE.MMODE_MOTION_SPURT:
                {
                    CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_MOTION_SPURT;
                    if (FSMComponent != null)
                        FSMComponent.EnterState("FSMSTATE_SKILL");
                    RotateAroundY(orient);
                    Move(vecDest, MoveSpeed, bPlayMove: false, bChangeOrient: false);
                    mPlayerCheckStop = false;
                }
                break;
            // Modes with no case here are ignored.
            default:
                {
                }
                break;
        }
    }
#endregion
}
