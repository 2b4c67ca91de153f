/*
 * Reacts to changes in a unit's synchronized properties: each handler receives the changed scene
 * object, reads values mostly from DataObject, and updates the HUD, animator, model visibility,
 * jewelry attachments, team-leader markers, world-war state, carry/lift state or sit-down state.
 * Several handlers keep their results in fields that other members read later, such as
 * mWorldWarCamp, mWorldSealEffect, the carry flags and mRoleLeaderID. Many handlers return early
 * when DataObject, HudComponent or the local RoleObject is missing, and several only act for
 * RoleObject, PlayerObject or units whose Script is "NinjaArenaNpc". The carry helpers below the
 * handlers are public, so they can be driven outside a property change.
 */
using System.Collections;
using BrilaNo.Interface;
using UnityEngine;

public partial class IUnitObject : MonoBehaviour
{
    /// <summary>
    /// Load callback for a jewelry asset; args must be an ArrayList holding the instance name at
    /// index 0 and its FashionJewelrysItem at index 1, and a wrong type in either slot becomes null
    /// through the as casts.
    /// </summary>
    void OnLoadJewelryComplete(Object o, object args)
    {
        ArrayList self = args as ArrayList;

        FashionJewelrysItem item = self[1] as FashionJewelrysItem;
        // The loaded asset is copied, so the instance, not the asset, is what gets renamed and
        // attached.
        GameObject go = Object.Instantiate(o as GameObject);
        go.name = (self[0] as string);
        //初始化
        PutOnJewelry(go, item);
    }

    /// <summary>
    /// Attaches a jewelry instance to the bone named by item.Part, or hands it back to the pool
    /// when this model has no such bone.
    /// </summary>
    protected void PutOnJewelry(GameObject go, FashionJewelrysItem item)
    {
        Transform bone = FindSelfBone(item.Part);
        if (bone != null)
        {
            Transform goTran = go.transform;
            // Local scale, position and rotation are written after parenting, so they are relative
            // to the bone rather than the world.
            go.transform.SetParent(bone);
            goTran.localScale = Vector3.one;
            // The offset tables are indexed by Job - 1, so Job 1 reads entry 0 and Job 3 reads
            // entry 2; Job must be at least 1 and within both arrays.
            goTran.localPosition = item.localPos[(Job - 1)];
            goTran.localRotation = Quaternion.Euler(item.localRot[Job - 1]);
            GameTools.SetLayer(goTran, LayerMask.NameToLayer(GameDefine.LayerMask_Effect));
        }
        else
        {
            PoolManager.Instance.AddPool(go, false);
        }
    }

    /// <summary>
    /// Reacts to a fashion change for roles, players and "NinjaArenaNpc" units, and does nothing
    /// while ChangeResource is set.
    /// </summary>
    void OnPutOnClothes(IGameSceneObj sceneObj)
    {
        if (this is RoleObject 
            || this is PlayerObject
            || Script.Equals("NinjaArenaNpc"))
        {
            if (!ChangeResource)
            {
                // When UpdateFashionID reports a new fashion, the model reload is deferred by 0.3
                // seconds instead of run at once.
                if (UpdateFashionID())
                {
                    // The timer name is built from Ident, so every unit gets its own reload timer.
                    string timerName = GameTools.StringBuilder("OnResourceChange_", Ident.ToString());
                    // A timer that is already pending is left alone, so several changes inside the
                    // 0.3 second window cause one LoadIUnitModel call with ModelId.
                    if (!TimerManager.Instance.HasTimer(timerName))
                    {
                        TimerManager.Instance.AddOnceTimer(timerName, (float)0.3, LoadIUnitModel, ModelId);
                    }
                }
                //复用一个包也要处理
                else
                {
                    // With no new fashion ID, only the colours are reloaded on the current model.
                    LoadFashionColor();
                }
            }
        }
    }

    /// <summary>
    /// Jewelry is reloaded only for the same unit kinds that react to clothes changes.
    /// </summary>
    void OnJewelry(IGameSceneObj sceneObj)
    {
        if (this is RoleObject || this is PlayerObject || Script.Equals("NinjaArenaNpc"))
        {
            LoadJewelry();
        }
    }

    void OnCutClothes(IGameSceneObj sceneObj)
    {
        if (this is RoleObject || this is PlayerObject || Script.Equals("NinjaArenaNpc"))
        {
            UpdateFashionParts();
        }
    }

    /// <summary>
    /// Keeps the manager's single marriage-parade slot in step with this unit's IsMarriageMarch
    /// flag.
    /// </summary>
    void OnIsMarriageMarch(IGameSceneObj sceneObj)
    {
        int status = DataObject.QueryPropInt("IsMarriageMarch");
        if (status == 1)
        {
            UnitObjectManager.Instance.SetMarryParade(this.Ident);
        }
        else
        {
            // Any value other than 1 clears the slot only when this unit holds it, so another
            // unit's parade is not cancelled.
            SysUtils.ObjID queueObj = UnitObjectManager.Instance.GetMarryParade();
            if (queueObj.Equals(this.Ident))
            {
                UnitObjectManager.Instance.SetMarryParade(SysUtils.ObjID.zero);
            }
        }
    }

    /// <summary>
    /// Refreshes the PK display, then uses TeamID 0 as the sign that this unit has left its team.
    /// </summary>
    void OnPKStatusChange(IGameSceneObj sceneObj)
    {
        if (HudComponent is HUDRole && HudComponent!=null)
        {
            (HudComponent as HUDRole).UpdatePKMode();
        }
        if (DataObject == null)
        {
            return;
        }
        int teamId = DataObject.QueryPropInt("TeamID");
        //如果离队的时候去掉队长标记
        if (teamId == 0)
        {
            if (HudComponent != null)
            {
                // The leader marker is cleared with mode 1 before the role-specific cleanup below.
                HudComponent.IsLeader(false, 1);
            }
            //这个时候是自己离队的
            if (this is RoleObject)
            {
                RoleObject role = this as RoleObject;
                // mRoleLeaderID is set by OnLeaderChanged; zero or less means no leader was
                // recorded, so there is nothing to undo.
                if (role.mRoleLeaderID <= 0)
                {
                    return;
                }
                IUnitObject unit = UnitObjectManager.Instance.FindUnitObjectByRGuid(role.mRoleLeaderID);
                UnitObjectManager.Instance.RemoveTeamPlayerStatus(role.mRoleLeaderID);
                // Resetting the recorded leader makes a later call with TeamID 0 stop at the check
                // above.
                role.mRoleLeaderID = 0;
                if (unit != null)
                {
                    // The former leader is still marked as a leader, now in mode 2.
                    unit.HudComponent.IsLeader(true, 2);
                }
            }
        }
    }
    void OnEvilValueChange(IGameSceneObj sceneObj)
    {
        if (HudComponent is HUDRole)
        {
            (HudComponent as HUDRole).UpdatePKMode();
        }
    }

    void OnGrayStatusChange(IGameSceneObj sceneObj)
    {
        if (HudComponent is HUDRole)
        {
            (HudComponent as HUDRole).UpdateGrayStatus();
        }
    }

    /// <summary>
    /// index is 1-based: values 1 to 3 map to slots 0 to 2, so 3 becomes slot 2 and plays, while 0
    /// or 4 fall outside and return.
    /// </summary>
    public void PlayNpcFixedPosEffectByIndex(int index)
    {
        CheckFixedPosEffect();
        int _index = index - 1;
        if (_index > 2 || _index < 0)
        {
            return;
        }
        if (npcFixedPosEffect[_index] != null)
        {
            npcFixedPosEffect[_index].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides every cached fixed-position effect; slots whose child was not found stay null and are
    /// skipped.
    /// </summary>
    public void EndPlayNpcFixedPosEffect()
    {
        CheckFixedPosEffect();
        int _length = npcFixedPosEffect.Length;
        for (int i = 0; i < _length; i++)
        {
            if (npcFixedPosEffect[i] != null)
            {
                npcFixedPosEffect[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills the three-slot cache on first use with the ModelObject children named by Int2String of
    /// 1, 2 and 3; after that the array is non-null and is never looked up again.
    /// </summary>
    public void CheckFixedPosEffect()
    {
        if (npcFixedPosEffect == null)
        {
            npcFixedPosEffect = new Transform[3];
            for (int i = 0; i < 3; i++)
            {
                npcFixedPosEffect[i] = ModelObject.transform.Find(GameTools.Int2String(i + 1));
            }
        }
    }
    #region WorldWar
    /// <summary>
    /// Units in the local role's camp are always shown; units in other camps are shown only when
    /// WorldWarTrapVisual is non-zero.
    /// </summary>
    public void OnWorldWarTrapVisual(IGameSceneObj sceneObj)
    {
        if (DataObject == null || UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        if (role.mWorldWarCamp == mWorldWarCamp)
        {
            SetModelActive(true, 2);
        }
        else
        {
            int visual = DataObject.QueryPropInt("WorldWarTrapVisual");
            if (visual == 0)
            {
                SetModelActive(false, 2);
            }
            else
            {
                SetModelActive(true, 2);
            }
        }
    }

    void WorldWarSquadTypeChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }
        // The squad type is stored in mWorldWarTeamStatus before any HUD check, so the field stays
        // current even when this unit has no HUD.
        mWorldWarTeamStatus = DataObject.QueryPropInt("WorldWarSquadType");
        if (this is RoleObject)
        {
            // Only squad types 1 and 2 raise the main-panel skill description event, and only for
            // the local role.
            if (mWorldWarTeamStatus == 2 || mWorldWarTeamStatus == 1)
            {
                ClientEventManager.Instance.DispatchEvent("MainPanelSkillDesBtnEvent", true);
            }
        }
        if (HudComponent == null)
        {
            return;
        }
        (HudComponent as HUDRole).OnNarutoWarTeamChange(mWorldWarTeamStatus);
    }

    /// <summary>
    /// A null WorldWarSealTarget ends the seal: the effect is removed, the local role's UI is told,
    /// and a running seal animation is finished.
    /// </summary>
    void WorldWarSealTargetChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }
        SysUtils.ObjID sealObj = DataObject.QueryPropObject("WorldWarSealTarget");
        if (sealObj.IsNull())
        {
            SealAndChargeEffect(false);
            if (this is RoleObject)
            {
                ClientEventManager.Instance.DispatchEvent("NarutoBattleSealStatus", false);
            }
            if (AnimatorComponent != null)
            {
                if (AnimatorComponent.isSealIng)
                {
                    AnimatorComponent.PlaySealEnd();
                }
            }
        }
        else
        {
            // A new target makes the unit turn toward it when that unit is loaded, while the
            // effect only plays for roles and players.
            IUnitObject sealRole = UnitObjectManager.Instance.FindUnitObject(sealObj);
            if (sealRole != null)
            {
                Turn2Target(sealRole);
            }
            if (this is RoleObject || this is PlayerObject)
            {
                SealAndChargeEffect(true);
            }
        }
    }

    /// <summary>
    /// Mirrors the seal handler for WorldWarChargeTarget with its own UI event; ending a charge
    /// also finishes the seal animation through isSealIng.
    /// </summary>
    void WorldWarChargeTargetChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }
        SysUtils.ObjID sealObj = DataObject.QueryPropObject("WorldWarChargeTarget");
        if (sealObj.IsNull())
        {
            SealAndChargeEffect(false);
            if (this is RoleObject)
            {
                ClientEventManager.Instance.DispatchEvent("NarutoChargeStatus", false);
            }
            if (AnimatorComponent != null)
            {
                if (AnimatorComponent.isSealIng)
                {
                    AnimatorComponent.PlaySealEnd();
                }
            }
        }
        else
        {
            IUnitObject sealRole = UnitObjectManager.Instance.FindUnitObject(sealObj);
            if (sealRole != null)
            {
                Turn2Target(sealRole);
            }
            if (this is RoleObject || this is PlayerObject)
            {
                SealAndChargeEffect(true);
            }
        }
    }

    /// <summary>
    /// true plays the effect whose ID comes from the ChargeEnergyEffect game data, and no effect
    /// plays when that entry is null; false pools the stored instance and clears the reference.
    /// </summary>
    public void SealAndChargeEffect(bool status)
    {
        if (status)
        {
            string effectId = GameData.GetGameData("ChargeEnergyEffect");
            if (effectId == null)
            {
                return;
            }
            int id = GameTools.IntParse(effectId);
            // The spawned object arrives through LoadSealEffect, which stores it so that a later
            // false call can return it to the pool.
            EffectManager.Instance.PlayEffect(this, id, 0f, LoadSealEffect);
        }
        else
        {
            if (mWorldSealEffect != null)
            {
                PoolManager.Instance.AddPool(mWorldSealEffect.gameObject, false);
            }
            mWorldSealEffect = null;
        }
    }

    void LoadSealEffect(GameObject obj)
    {
        mWorldSealEffect = obj;
    }

    #region 血遁
    /// <summary>
    /// A change in the medicine count only redraws the gather display on the HUD.
    /// </summary>
    void WorldWarMedicneCountChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }
        if (HudComponent != null)
        {
            (HudComponent as HUDRole).ShowNarutoBattleGather();
        }
    }
    #endregion
    #endregion

    void WorldFlagPkFlagChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }
        // Only the stored flag changes; no display is updated here.
        mWorldPkFlag = DataObject.QueryPropInt("WorldWarPKFlag");
    }

    public void OnWorldWarCampChange(IGameSceneObj sceneObj)
    {
        // The camp is read from sceneObj and stored before any early return, so the comparison in
        // OnWorldWarTrapVisual uses the new value.
        mWorldWarCamp = sceneObj.QueryPropInt("WorldWarCamp");
        // Carrier NPCs only rename their HUD, since the checks below let through only players and
        // roles that have a HUD.
        if (this is CarrierNpcObject && HudComponent != null)
        {
            (HudComponent as HUDMonster).SetName();
        }
        if (!(this is PlayerObject) && !(this is RoleObject))
        {
            return;
        }
        else if (HudComponent == null)
        {
            return;
        }
        RoleObject roleobject = UnitObjectManager.Instance.mRoleObject;
        if (roleobject == null)
        {
            return;
        }
        if (this is PlayerObject)
        {
            // Other players are shown as enemies or teammates by comparing their camp with the
            // local role's camp.
            if (mWorldWarCamp != roleobject.mWorldWarCamp)
            {//与自己阵营不同
                HudComponent.ChangeTeam(HUDManager.HUDType.ENEMY_PLAYER, true);
            }
            else
            {//与自己阵营相同则显示队友
                HudComponent.ChangeTeam(HUDManager.HUDType.TEAM_PLAYER, false);
            }
        }
        else
        {
            #region 通知自己阵营变化
            // When the local role itself changes camp, the manager is notified instead.
            UnitObjectManager.Instance.SetRoleWorldWarCampChange();
            #endregion
        }
    }

    void OnCarryObjChange(IGameSceneObj sceneObj)
    {
        CarryObjOperate();
    }

    /// <summary>
    /// Rebuilds the carry flags and carry animations from CarryObject; it needs DataObject,
    /// AnimatorComponent and MoveComponent, and does nothing without any of them.
    /// </summary>
    public void CarryObjOperate()
    {
        if (DataObject == null || AnimatorComponent == null || MoveComponent == null)
        {
            return;
        }
        SysUtils.ObjID carryObj = DataObject.QueryPropObject("CarryObject");
        if (!carryObj.IsNull())
        {
            isCarryState = true;
            IUnitObject unit = UnitObjectManager.Instance.FindUnitObject(carryObj);
            if (unit == null)
            {
                return;
            }
            NpcItem npcItem = NpcData.GetNpcItem(unit.ConfigId);
            if (npcItem == null)
            {
                return;
            }
            // CarryType 1 means lifting and any other value means moving a box; the flag is set
            // before the link check, so the state is recorded even when no animation can play yet.
            if (npcItem.CarryType == 1)
            {
                isLiftState = true;
            }
            else
            {
                isMoveBox = true;
            }
            // With no link object for the carried unit, the method stops before any animation or
            // NPC effect change.
            if (GetLinkObj(carryObj) == null)
            {
                return;
            }
            if (npcItem.CarryType == 1)
            {
                LiftObject();
            }
            else
            {
                CarryObj();
            }
            // Once the animation has started, the carried NPC's event effect is switched off.
            UnitObjectManager.Instance.EventNpcEffectState(unit, false);
        }
        else
        {
            isCarryState = false;

            LinkNpcManager linkObj = GetTargetLinkObj(Ident);
            // Being down, having finished a jump, or having no link resets every carry flag and
            // forces idle if the animator was still carrying or lifting.
            if (MoveComponent.mIsDown || AnimatorComponent.isJumpEnd || linkObj == null)
            {
                isLiftState = false;
                isMoveBox = false;
                SetPubDown();
                if (AnimatorComponent.isCarryState || AnimatorComponent.isLiftState)
                {
                    AnimatorComponent.ForcePlayAction("NormalIdle", true, false, 0);
                }
            }
            else
            {
                if (linkObj.self != null)
                {
                    NpcItem npcItem = NpcData.GetNpcItem(linkObj.self.ConfigId);
                    // Releasing a lifted object only clears the lift flag and forces idle so the
                    // state machine leaves the lift state.
                    if (npcItem != null && npcItem.CarryType == 1)
                    {
                        isLiftState = false;
                        SetPubDown();
                        if (AnimatorComponent.isLiftState)
                        {
                            //先刷新状态机
                            AnimatorComponent.ForcePlayAction("NormalIdle", true, false, 0);
                        }
                        return;
                    }
                    isMoveBox = false;
                    // Releasing a box plays the put-down animation when the animator is carrying,
                    // otherwise it calls SetPubDown.
                    if (AnimatorComponent.isCarryState)
                    {
                        PutDownCarryObj();
                    }
                    else
                    {
                        SetPubDown();
                    }
                }
                else
                {
                    SetPubDown();
                }
            }
        }
    }

    /// <summary>
    /// These wrappers do nothing when there is no AnimatorComponent.
    /// </summary>
    public void CarryObj()
    {
        if (AnimatorComponent == null)
        {
            return;
        }
        AnimatorComponent.PlayPickUp();
    }

    public void PutDownCarryObj()
    {
        if (AnimatorComponent == null)
        {
            return;
        }
        AnimatorComponent.PutDown();
    }

    public void ThrowObject()
    {
        if (AnimatorComponent == null)
        {
            return;
        }
        AnimatorComponent.ThrowObject();
    }

    public void LiftObject()
    {
        if (AnimatorComponent == null)
        {
            return;
        }
        AnimatorComponent.LiftObject();
    }

    /// <summary>
    /// The getters below return the flags last written by CarryObjOperate, IsOperateLiftState or
    /// OnSitDownObjChange's neighbours in this class.
    /// </summary>
    public bool GetCarryState()
    {
        return isCarryState;
    }

    public bool GetLiftState()
    {
        return isLiftState;
    }

    public bool GetMoveBoxState()
    {
        return isMoveBox;
    }

    /// <summary>
    /// Recomputes the three carry flags from CarryObject without playing any animation; unlike
    /// CarryObjOperate it makes lift and box exclusive by clearing the other flag.
    /// </summary>
    public void IsOperateLiftState()
    {
        // DataObject is read without a null check here.
        SysUtils.ObjID carryObj = DataObject.QueryPropObject("CarryObject");
        if (!carryObj.IsNull())
        {
            isCarryState = true;
            IUnitObject unit = UnitObjectManager.Instance.FindUnitObject(carryObj);
            if (unit == null)
            {
                return;
            }
            NpcItem npcItem = NpcData.GetNpcItem(unit.ConfigId);
            if (npcItem == null)
            {
                return;
            }
            if (npcItem.CarryType == 1)
            {
                isMoveBox = false;
                isLiftState = true;
            }
            else
            {
                isMoveBox = true;
                isLiftState = false;
            }
        }
        else
        {
            isMoveBox = false;
            isLiftState = false;
            isCarryState = false;
        }
    }

    /// <summary>
    /// The local role asks the server to end the carry with command 467 holding 2 and the carried
    /// object, then puts down locally either way.
    /// </summary>
    public void BreakCarryAction()
    {
        if (isCarryState && this is RoleObject)
        {
            SysUtils.ObjID carryObj = DataObject.QueryPropObject("CarryObject");
            SysUtils.VarList vl = SysUtils.VarList.GetVarList();
            vl.AddInt(2);
            vl.AddObject(carryObj);
            GameCommand.SendCustom(467, vl);
        }
        SetPubDown();
    }

    /// <summary>
    /// Reads SitDownObject from sceneObj; a seat that is not loaded yet or refuses the player sets
    /// mWaitSitDown so the sit can be done later.
    /// </summary>
    void OnSitDownObjChange(IGameSceneObj sceneObj)
    {
        SysUtils.ObjID sitdownObj = sceneObj.QueryPropObject("SitDownObject");
        if (!sitdownObj.IsNull())
        {
            mSitDownState = true;
            IUnitObject unit = UnitObjectManager.Instance.FindUnitObject(sitdownObj);
            if (unit == null)
            {
                mWaitSitDown = true;
                return;
            }
            EventNpcObject eventNpc = unit as EventNpcObject;
            // A seat that is not an EventNpcObject keeps mSitDownState set but neither waits nor
            // plays the animation.
            if (eventNpc == null)
            {
                return;
            }
            if (!eventNpc.SetPlayerSitDown(this))
            {
                mWaitSitDown = true;
                return;
            }
            if (AnimatorComponent != null)
            {
                AnimatorComponent.SitDown();
            }
        }
        else
        {
            // Standing up only plays when the animator reports it is seated.
            mSitDownState = false;
            if (AnimatorComponent != null)
            {
                if (AnimatorComponent.isSitDown)
                {
                    AnimatorComponent.StandUp();
                }
            }
        }
    }

    public void ShowStornEffect()
    {
        // Looks up a fixed child path on the model and shows it when it exists.
        Transform go = ModelObject.transform.Find("Bone001/E_Common_11010053_01");
        if (go != null)
        {
            go.gameObject.SetActive(true);
        }
    }

    public void OnRoleTitleChange(IGameSceneObj sceneObj)
    {
        if (HudComponent != null)
        {
            HudComponent.ChangeTitle();
        }
    }

    void OnCantMove(IGameSceneObj sceneObj)
    {
        CheckCantMove();
    }
    void OnCantMoveAdd(IGameSceneObj sceneObj)
    {
        CheckCantMove();
    }
    /// <summary>
    /// Property changes for CanBeMove and CanBeMoveAdd are received but ignored.
    /// </summary>
    void OnCanBeMove(IGameSceneObj sceneObj)
    {
    }
    void OnCanBeMoveAdd(IGameSceneObj sceneObj)
    {
    }
    /// <summary>
    /// Works out leader markers and team HUD types from LeaderID, comparing it with this unit's
    /// RGuid and the local role's RGuid and TeamID.
    /// </summary>
    void OnLeaderChanged(IGameSceneObj sceneObj)
    {
        if (DataObject == null || UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }
        //找到队长
        mLeaderID = DataObject.QueryPropInt64("LeaderID");
        long myRGuid = DataObject.QueryPropInt64("RGuid");
        // TeamID is read from the local role, not from this unit.
        int myTeamId= UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("TeamID");
        long roleRGuid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");
        if (HudComponent != null)
        {
            // When this unit is the leader, mode 1 marks the local role as leader and mode 2 marks
            // another player.
            if (mLeaderID == myRGuid)
            {
                if (mLeaderID == roleRGuid)
                {
                    HudComponent.IsLeader(true, 1);
                }
                else
                {
                    HudComponent.IsLeader(true, 2);
                }
            }
            else
            {
                HudComponent.IsLeader(false, 1);
            }
            // LeaderID 0 means no team, so the HUD goes back to the ROLE type for the local role
            // and PLAYER for everyone else.
            if (mLeaderID == 0)
            {
                if (HudComponent != null)
                {
                    if (roleRGuid == myRGuid)
                    {
                        HudComponent.IsLeader(false, 1);
                        HudComponent.ChangeTeam(HUDManager.HUDType.ROLE, true);
                    }
                    else
                    {
                        HudComponent.IsLeader(false, 1);
                        HudComponent.ChangeTeam(HUDManager.HUDType.PLAYER, true);
                    }
                }
            }
        }
        if (this is RoleObject)
        {
            // A local role that is in a team but is not the leader marks its leader's HUD, when
            // that unit is loaded.
            if (myTeamId > 0&&mLeaderID!=myRGuid)
            {//队员
                IUnitObject unit = UnitObjectManager.Instance.FindUnitObjectByRGuid(mLeaderID);
                if (unit != null)
                {
                    unit.HudComponent.IsLeader(true, 1);
                }
            }
            // The leader ID is recorded for OnPKStatusChange, which uses it when the role leaves
            // the team.
            if (mLeaderID > 0)
            {
                (this as RoleObject).mRoleLeaderID = mLeaderID;
            }
        }
        // A fast run is requested when the local role's leader is this unit, it follows someone by
        // TeamFollowRGUID, this unit is fast-running while the local role is not, and it is not
        // flying.
        if (this is RoleObject && UnitObjectManager.Instance.mRoleObject.mLeaderID == myRGuid && UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("TeamFollowRGUID") > 0 && mIsFastRun && !UnitObjectManager.Instance.mRoleObject.mIsFastRun && MoveComponent != null && !MoveComponent.mIsFly)
        {
            GameCommand.SendFastRun();
        }
    }

    void OnPKModelChange(IGameSceneObj sceneObj)
    {
        if (DataObject == null)
        {
            return;
        }
        // Mode 0 raises a UI message with this unit's Ident, and the HUD shows PK only for mode 1,
        // so mode 2 hides it.
        int mode = DataObject.QueryPropInt("PKModel");
        if (mode == 0)
        {
            ClientEventManager.Instance.DispatchEvent("MainPanel_OhterPlayerPKInfoMsg", Ident);
        }
        if (HudComponent is HUDRole && HudComponent != null)
        {
            (HudComponent as HUDRole).ShowPK(mode == 1);
        }
    }
    /// <summary>
    /// Applies CantMove() to the animator, auto-pathing and skill movement; while blocked, a unit
    /// running outside a skill that is not dead drops to idle.
    /// </summary>
    public void CheckCantMove()
    {
        bool left = CantMove();
        if (AnimatorComponent != null)
        {
            if (left)
            {//不能移动
                if (FSMComponent != null)
                {
                    if (!FSMComponent.InState("FSMSTATE_SKILL")
                    && FSMComponent.InState("FSMSTATE_RUN"))
                    {
                        if (!IsDead)
                        {
                            AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true, false, 0);
                        }
                    }
                }
            }
        }
        if (left)
        {
            if (IsFindingPath && (this is RoleObject))
            {//男主寻路中,死亡事件
                if (IsFindingPath)
                {
                    StopAutoMove(true, true);
                }
            }
        }
        if (this is RoleObject)
        {
            if (left)
            {
                if (IsFindingPath)
                {
                    StopAutoMove(true, true);
                }
                // The skill component is told its movement finished, because a blocked role cannot
                // finish a skill move.
                if (SkillComponent != null)
                {
                    SkillComponent.OnSkillMovementCompleteCallback();
                }
            }
            else
            {
                // When movement is allowed again, a dead role is stopped and laid on the ground,
                // and passive movement is cleared.
                if (IsDead)
                {
                    Stop();
                    AnimatorComponent.ForcePlayAction(ActionDefine.GetHitGroundLay, true, false, 0);
                }
                RoleControlManager.Instance.mPassiveMove = false;
            }
        }
        else if ((this is NpcObject) && (left && IsMoving))
        {
            // NPCs only stop if they are moving while blocked.
            Stop();
        }
    }

    /// <summary>
    /// Both guild handlers send name and position together, so a change to either refreshes both.
    /// </summary>
    void OnChangeGuildName(IGameSceneObj sceneObj)
    {
        if (HudComponent != null)
        {
            HudComponent.ChangeGuild(DataObject.QueryPropString("GuildName"), DataObject.QueryPropInt("GuildPosition"));
        }
    }
    void OnChangeGuildPosition(IGameSceneObj sceneObj)
    {
        if (HudComponent != null)
        {
            HudComponent.ChangeGuild(DataObject.QueryPropString("GuildName"), DataObject.QueryPropInt("GuildPosition"));
        }
    }
}
