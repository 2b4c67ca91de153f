/*
 * Unhooks the panel's input and event handlers, reacts to scene changes and the fast-run trigger,
 * and keeps the skill buttons in step with server records. Record callbacks arrive through
 * RoleSafeCallbackManager for the skill column, partner skill column and small_fight_skill_rec
 * records. The small_fight_skill_rec record feeds the five small-battle slots held in
 * mSmallFightSkills, mSkillIds, mIcons and the use-count labels. Each path that reads
 * small_fight_skill_rec maps record row 0 to slot 4 and row n to slot n-1 before it touches those
 * arrays. Slot icons load asynchronously: LoadSkillIcon packs the slot index and icon path into an
 * ArrayList, and SkillIconLoadEnd unpacks it to decide which button receives the sprite.
 */
using UnityEngine;
using System.Collections;
using System.Timers;
using XLua;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;
using BrilaNo.Interface;
using Vectrosity;
using BrilaNo;

public partial class JoyStickPanel : IView
{
    /// <summary>
    /// Undoes the panel's subscriptions: button callbacks, pad listeners, ClientEventManager
    /// events, role property bindings and record registrations. Each -= removes only a delegate for
    /// the same method that was added. The UGUIEventListener fields assigned null instead drop
    /// every handler on that field, not just this panel's.
    /// </summary>
    private void RemoveEvent()
    {
        mAttack.onUp -= OnUpEventAttack;   
        mAttack.onDownEvent -= OnDownAttack;
        mAttack.onDrag -= OnDragStickRange;
        mThrowBtn.onUp -= OnUpEventThrowBtn;
        mThrowBtn.onDownEvent -= OnDownThrowBtn;
        mThrowBtn.onDrag -= OnDragStickRange;
        mSkill1.onUp -= OnUpEventSkill1;   
        mSkill1.onDownEvent -= OnDownSkill1;      
        mSkill1.onDrag -= OnDragStickRange;      
        mSkill2.onUp -= OnUpEventSkill2;   
        mSkill2.onDownEvent -= OnDownSkill2;
        mSkill2.onDrag -= OnDragStickRange;
        mSkill3.onUp -= OnUpEventSkill3;   
        mSkill3.onDownEvent -= OnDownSkill3;
        mSkill3.onDrag -= OnDragStickRange;
        mSkill4.onUp -= OnUpEventSkill4;   
        mSkill4.onDownEvent -= OnDownSkill4;
        mSkill4.onDrag -= OnDragStickRange;
        mSkill7.onUp -= OnUpEventSkill7;
        mSkill7.onDownEvent -= OnDownSkill7;
        mSkill7.onDrag -= OnDragStickRange;
        mSkill8.onUp -= OnUpEventSkill8;
        mSkill8.onDownEvent -= OnDownSkill8;
        mSkill8.onDrag -= OnDragStickRange;
        mAttack.onPressed -= OnPressAttack;
        mSkill1.onDown -= OnSkill1;
        mSkill2.onDown -= OnSkill2;
        mSkill3.onDown -= OnSkill3;
        mSkill4.onDown -= OnSkill4;
        mAttack.onDown -= OnAttack;
        mSkill5.onDown -= OnSkill5;
        mSkill6.onUp -= OnSkill6;
        mSkill7.onUp -= OnUpSkill7;
        mSkill8.onUp -= OnSkill8;
        mSkill11.onDown -= OnSkill11;
        mSkill12.onDown -= OnSkill12;
        mSkill13.onDown -= OnSkill13;
        mAttack.onUp -= OnAttackUp;
        mSkill1.onUp -= OnUnlock;
        mSkill2.onUp -= OnUnlock;
        mSkill3.onUp -= OnUnlock;
        mSkill4.onUp -= OnUnlock;
        mSkill5.onUp -= OnUnlock;
        mSkill6.onUp -= OnUnlock;
		mSkill7.onUp -= OnUnlock;
		mSkill8.onUp -= OnUnlock;
        UGUIEventListener.Get(mJump.gameObject).onPress = null;
        UGUIEventListener.Get(mFastRunTrigger.gameObject).onEnter = null;
        mSkill1.onDown -= OnDown1;
        mSkill2.onDown -= OnDown2;
        mSkill3.onDown -= OnDown3;
        mSkill4.onDown -= OnDown4;
        mTakeOff.onDown -= OnDownTakeOff;
        UGUIEventListener.Get(mJoyStickImage.gameObject).onPress = null; 
        UGUIEventListener.Get(mJoyStickBg.gameObject).onPress = null;
        UGUIEventListener.Get(mPress1.gameObject).onPress = null;
        UGUIEventListener.Get(mPress2.gameObject).onPress = null;

        UGUIEventListener.Get(mPress1.gameObject).onClick -= OnClickMedicine1;
        UGUIEventListener.Get(mPress2.gameObject).onClick -= OnClickMedicine2;

        UGUIEventListener.Get(mHigh1.gameObject).onClick -= OnClickHigh1;
        UGUIEventListener.Get(mHigh2.gameObject).onClick -= OnClickHigh2;
        UGUIEventListener.Get(mHigh3.gameObject).onClick -= OnClickHigh3;
        UGUIEventListener.Get(mHigh4.gameObject).onClick -= OnClickHigh4;
        UGUIEventListener.Get(mSkillResume.gameObject).onClick = null;
        UGUIEventListener.Get(mTrick.gameObject).onClick = null;
        UGUIEventListener.Get(mResetCameraBtn.gameObject).onClick = null;
        mSkillStickCancel.onEnter -= InCancelPartnerSkill;
        mSkillStickCancel.onOut -= OutCancelPartnerSkill;
        mSkillStickCancel.onDown -= OnDownCanelPartnerSkill;
        mPad.onTouchStart.RemoveListener(OnPadMoveStart);
        mPad.onMove.RemoveListener(OnMove);
        mPad.onTouchUp.RemoveListener(OnPadMoveEnd);
        mPad.onTouchUp.RemoveListener(OnPadPressUp);
        ClientEventManager.Instance.RemoveEventListener("JoyStickPanel_CanControl", OnCanControl);
        ClientEventManager.Instance.RemoveEventListener("UIMoveJoyStick", OnMoveJoyStick);
        ClientEventManager.Instance.RemoveEventListener("AutoFight_Skill", OnAutoFightSkill);
        ClientEventManager.Instance.RemoveEventListener("AutoFight_AttackCheck", OnAutoFightAttackCheck); 
        ClientEventManager.Instance.RemoveEventListener("HideRBPanel", OnHideAttackPanel);
        ClientEventManager.Instance.RemoveEventListener("RoleUseSkillChange", OnRoleUseSkillChange);
        ClientEventManager.Instance.RemoveEventListener("Role_BeHurt",  OnMainRoleBeHurt);

        ClientEventManager.Instance.RemoveEventListener("Role_HpHurt", OnMainRoleHpHurt);

        ClientEventManager.Instance.RemoveEventListener("Role_SkillCD",OnMainRoleSkillCD);
        // Role_SkillCD has two handlers, so each one is removed separately.
        ClientEventManager.Instance.RemoveEventListener("Role_SkillCD", OnVertufySkillCD);
        ClientEventManager.Instance.RemoveEventListener("Role_ClearSkillCD", OnMainRoleClearSkillCD);
        ClientEventManager.Instance.RemoveEventListener("Role_SkillCharge", OnMainRoleSkillCharge);
        ClientEventManager.Instance.RemoveEventListener("EnemySmallSkill", OnEnemySmallSkill);
        ClientEventManager.Instance.RemoveEventListener("EnemyDBM", OnEnemyDBM);
        ClientEventManager.Instance.RemoveEventListener("ServerDBM", OnServerDBM);
        ClientEventManager.Instance.RemoveEventListener("EnemyBigSkill", OnEnemyBigSkill);
        ClientEventManager.Instance.RemoveEventListener("Role_ChangeResource", OnRoleChangeResource);
        ClientEventManager.Instance.RemoveEventListener("CreateRole_ChangeResource", OnCreateRole_ChangeResource);
        ClientEventManager.Instance.RemoveEventListener("MainPanel_RoleBuffChange", OnRoleBuffChange);
        ClientEventManager.Instance.RemoveEventListener("SceneStartLoading", OnSceneStartLoading);
        ClientEventManager.Instance.RemoveEventListener("CancelJoyStickMove", OnCancelJoyStickMove);

        ClientEventManager.Instance.RemoveEventListener("Role_Muti_Skill", OnRoleMutiSkill);
        ClientEventManager.Instance.RemoveEventListener("SkillEnergy_Change", ChangeSkillEnergy);
        ClientEventManager.Instance.RemoveEventListener("SkillAnger_Change", ChangeSkillAnger); 
        ClientEventManager.Instance.RemoveEventListener("ShowFastRunButton", OnShowFastRunButton);
        ClientEventManager.Instance.RemoveEventListener("RoleBuff_SkillUI", OnShowRoleBuffSkillUI);
        //玩家属性回调解绑
        RoleSafeCallbackManager.Instance.UnBandProp("PlayerExp", OnPlayerExpChange);
        RoleSafeCallbackManager.Instance.UnBandProp("SkillGenre", OnPlayerTricksChange);
        RoleSafeCallbackManager.Instance.UnBandProp("Tricks", OnPlayerTricksChange);
        RoleSafeCallbackManager.Instance.UnBandProp("PartnerFormation", OnPlayerFormatChange);
        RoleSafeCallbackManager.Instance.UnBandProp("Level", OnPlayerLevelChange);
        RoleSafeCallbackManager.Instance.UnBandProp("CarryObject",OnCarryObjChange);
        RoleSafeCallbackManager.Instance.UnBandProp("WorldWarSquadType",WorldWarSquadTypeChange);

        // 服务器记录的解绑
        RoleSafeCallbackManager.Instance.UnRegisterRecord("SkillColumnRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("PartnerSkillColumnRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("cool_down_rec", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("small_fight_skill_rec", this);
        ClientEventManager.Instance.RemoveEventListener("SwitchScene", OnSwitchScene);
        mOnRecordGrid = null;
        ClientEventManager.Instance.RemoveEventListener("SetRedMedicine", OnSetRedMedicine);
        ClientEventManager.Instance.RemoveEventListener("SetBlueMedicine", OnSetBlueMedicine);
        //注销工具箱的回调
        ViewPortManager.Instance.RemoveViewCallBack("2",OnToolBoxCallBack);
        mLocks.Clear();

        // The lock list and running cooldown displays are reset last. StopCD runs on every adapter
        // in mCDDic; the Count check only skips enumerating an empty dictionary.
        if (mCDDic.Count > 0)
        {
            foreach (var item in mCDDic)
            {
                item.Value.StopCD();
            }
        }
    }

    /// <summary>
    /// Fast-run trigger handler. It does nothing unless a role exists, is not sitting, has a
    /// MoveComponent and is not flying. When the fast-run prompt is visible, it hides the trigger
    /// and the prompt, sets sPressedFastRunBtn, sends the fast-run command and plays both skill
    /// effects. Because the prompt is hidden, a second enter does nothing until the prompt is shown
    /// again.
    /// </summary>
    private void OnEnter(GameObject go)
    {
        var ro = GetRole();
        if (ro != null)
        {
            if (ro.mSitDownState)
                return;

            if (ro.MoveComponent != null)
            {
                if (ro.MoveComponent.mIsFly)
                    return;
            }
            else
            {
                return;
            }
        }
        else
        {
            return;
        }
        if (mFastRunRect.gameObject.activeSelf == true)
        {
            mFastRunTrigger.gameObject.SetActive(false);
            mFastRunRect.gameObject.SetActive(false);
            sPressedFastRunBtn = true;
            GameCommand.SendFastRun();

            PlaySkill9Effect();
            PlaySkill10Effect();
        }
    }

    /// <summary>
    /// Scene change handler. arg must be a boxed SceneMode, or the cast in the mode assignment
    /// throws. Movement indicators, the throw button and the stick range are reset first. Then the
    /// skill layout is rebuilt for the new mode.
    /// </summary>
    private void OnSwitchScene(object arg)
    {
        if (mMoveDirect != null)
        {
            mFastRunTrigger.gameObject.SetActive(false);
            mFastRunRect.gameObject.SetActive(false);
            mMoveDirect.gameObject.SetActive(false);
        }
        if (mAttack != null && mThrowBtn != null)
        {
            mAttack.gameObject.SetActive(true);
            mThrowBtn.gameObject.SetActive(false);
        }
        HideStickRange();

        mode = (SceneMode)arg;
        if (mode == SceneMode.SmallBattPre || mode == SceneMode.SmallBattReal)
        {
            // Slots are nulled before SetAllLingdangSkillData runs. This way InitSmallSkillData,
            // which it calls, restores no counters from the previous scene. The list keeps its
            // length, so indexed writes later stay in range.
            for (int i = 0, count = mSmallFightSkills.Count; i < count; i++)
            {
                mSmallFightSkills[i] = null;
            }
            GameDefine.RoleLingdangeSkill.Clear();
            ResetLingdangSkillIcon();
            GUIManager.Instance.CreateView("LingdangPanel", true);
            mSkillIds.Clear();
            SetAllLingdangSkillData();
            UpdateSkillOpentePanel(true);
        }
        else
        {
            // Outside small battles, the ordinary and partner skill bars are rebuilt from their
            // records.
            UpdateSkillOpentePanel(false);
            SetPartnerSkillData();
            SetSkillData();
        }
    }

    /// <summary>
    /// Uses the mode saved by the last OnSwitchScene. Outside small battles, the container two
    /// levels above mSkill5 is hidden; mSkill6's container is shown in every mode.
    /// </summary>
    private void OnSceneStartLoading(object obj)
    {
        if (mode != SceneMode.SmallBattPre && mode != SceneMode.SmallBattReal)
        {
            mSkill5.transform.parent.parent.gameObject.SetActive(false);
        }
        mSkill6.transform.parent.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Forces the stick to release. It resets the joystick and pad touch state, hides the direction
    /// and fast-run prompts, and clears both moving flags. It also stops camera smart rotation and
    /// role control, so movement does not carry on after the cancel event.
    /// </summary>
    private void OnCancelJoyStickMove(object obj)
    {
        LogManager.Instance.Log(" OnCancelJoyStickMove ");
        mJoystick.OnUp(true);
        mIsMoving = false;
        mFastRunTrigger.gameObject.SetActive(false);
        mFastRunRect.gameObject.SetActive(false);
        mMoveDirect.gameObject.SetActive(false);
        mOnJoyStickMove = false;

        mPad.ResetTouch();

        
        CameraManager.Instance.SmartRotate = false;
        RoleControlManager.Instance.StopRoleControl();
    }

    /// <summary>
    /// Whole-record callback. It is ignored during small battles, where the slots come from
    /// small_fight_skill_rec instead. Otherwise the matching skill bar is rebuilt and the role's
    /// buff component reapplies cooldowns to it. GetRole() must return a role here, since its
    /// result is used without a null check.
    /// </summary>
    public void OnRecordGrid(string view_id, int count)
    {
        if (mode == SceneMode.SmallBattPre || mode == SceneMode.SmallBattReal)
            return;

        if (view_id == "SkillColumnRecord")
        {
            SetSkillData();
            GetRole().BuffComponent.SetSkillCD();
        }
        else if (view_id == "PartnerSkillColumnRecord")
        {
            SetPartnerSkillData();
            GetRole().BuffComponent.SetSkillCD();
        }
    }

    /// <summary>
    /// Per-cell callback. Partner skill changes rebuild the partner bar in any mode, while
    /// small_fight_skill_rec changes update a single slot. Other record names are ignored here.
    /// </summary>
    public void OnRecordGridChange(string strRecordName, int nRow, int nCol)
    {
        if (strRecordName == "PartnerSkillColumnRecord")
        {
            SetPartnerSkillData();
            GetRole().BuffComponent.SetSkillCD();
        }
        else if (strRecordName == "small_fight_skill_rec")
        {//小塔训练的
            //这里将灵珠技和兽翼分开了，兽翼索引：0开始，,技能记录中是：0表示灵珠技  
            //0　灵技　1　兽翼　2兽翼　3兽翼　4 兽翼
            if (UnitObjectManager.Instance.mRoleObject == null ||UnitObjectManager.Instance.mRoleObject.DataObject==null)
                return;
            // The bound is checked against the raw record row. Both cells are also read with that
            // raw row, before it is remapped.
            if (nRow < mSmallFightSkills.Count)
            {
                IGameSceneObj obj = UnitObjectManager.Instance.mRoleObject.DataObject;
                long skillID = obj.QueryRecordInt64("small_fight_skill_rec", nRow, 0);
                int useCount = obj.QueryRecordInt("small_fight_skill_rec", nRow, 1);
                // Record row 0 goes to slot 4 and other rows shift down by one. For example, row 1
                // goes to slot 0 and row 3 goes to slot 2.
                if (nRow == 0)
                {
                    nRow = 4;
                }
                else
                {
                    nRow--;
                }
                ClientConstDefine.SmallFightSkillData sd = mSmallFightSkills[nRow];
                if (sd == null)
                {
                    sd = new ClientConstDefine.SmallFightSkillData();
                }
                // oldID is kept only when the skill was removed (new ID 0, previous ID above 0).
                // That lets its running cooldown be stopped further down.
                long oldID = 0;
                if (skillID == 0 && sd.skillID > 0)
                {
                    oldID = sd.skillID;
                }
                // A rising use count marks a refreshed skill, and only then is the icon reloaded.
                // For example, a stored count of 2 and a record count of 3 sets isNew, while 3 to
                // 3 leaves the icon as it is.
                bool isNew = false;
                if (useCount > sd.useCount)
                {
                    isNew = true;
                }
                // The slot object is updated in place and written back, which also stores a newly
                // created one.
                sd.skillID = skillID;
                sd.useCount = useCount;
                sd.index = nRow;
                mSmallFightSkills[nRow] = sd;
                // With no braces, the else below binds to the skillID test. So the slot is filled
                // or cleared only when nRow is within the label list; otherwise only
                // mSmallFightSkills changes.
                if(nRow<mSmallFightSkillsNum.Count)
                if (sd.skillID > 0)
                {   
                        if (mSmallFightSkillNumT[nRow] != null)
                        {
                            mSmallFightSkillNumT[nRow].localScale = Vector3.one;
                            mSmallFightSkillsNum[nRow].text = sd.useCount.ToString();
                        }
                        // Filled slot: the count is shown and the ID is stored both locally and in
                        // RoleLingdangeSkill.
                        mSkillIds[nRow] = sd.skillID;
                        GameDefine.RoleLingdangeSkill.AddSkillID(nRow, sd.skillID);
                  
                    if (isNew)
                    {
                        LoadSkillIcon(sd);
                    }
                }
                   
                else
                {
                    // Emptied slot: the label is hidden and the slot is removed from
                    // RoleLingdangeSkill and the local arrays. The old skill's cooldown is stopped
                    // if it is running, and the icon is cleared and hidden.
                    mSmallFightSkillNumT[nRow].localScale = Vector3.zero;
                    GameDefine.RoleLingdangeSkill.RemoveSkillID(nRow);
                    mSmallFightSkills[nRow] = null;
                    mSkillIds[nRow] = 0;
                    if (oldID > 0 && mCDDic.ContainsKey(oldID))
                    {
                        CDAdepter adepter = mCDDic[oldID];
                        if (adepter != null)
                            if (adepter.InCD)
                                adepter.StopCD();
                    }
                    SetSkillIcon(nRow, null);
                    mSkillIds[nRow] = 0;
                    if (nRow < mSmallFightSkillsNum.Count && mSmallFightSkillNumT[nRow] != null)
                        mSmallFightSkillNumT[nRow].localScale = Vector3.zero;
                    mIcons[nRow].gameObject.SetActive(false);
                }
            }
        }
    }

    public void OnRecordClear(string strRecordName)
    {
        if (strRecordName == "small_fight_skill_rec")
        {
        }
    }

    /// <summary>
    /// Runs while the row is still in the record and clears the slot it maps to, using the same
    /// row-0-to-slot-4 rule. The cached skill, icon, ID and count label are all reset.
    /// </summary>
    public void OnRecordBeforeRemoveRow(string strRecordName, int nRow)
    {

        if (strRecordName == "small_fight_skill_rec")
        {
            if (nRow < mSmallFightSkills.Count)
            {
                if (nRow == 0)
                {
                    nRow = 4;
                }
                else
                {
                    nRow--;
                }
                mSmallFightSkills[nRow] = null;
                SetSkillIcon(nRow, null);
                mSkillIds[nRow] = 0;
                if(nRow<mSmallFightSkillsNum.Count && mSmallFightSkillNumT[nRow]!=null)
                mSmallFightSkillNumT[nRow].localScale = Vector3.zero;
                mIcons[nRow].gameObject.SetActive(false);
            }
        }
    }

    public void OnRecordRemoveRow(string strRecordName, int nRow)
    {
        if (strRecordName == "small_fight_skill_rec")
        {
        }
    }

    /// <summary>
    /// Fills the slot for a newly added small_fight_skill_rec row. The row-count check confirms
    /// that nRow exists before its cells are read.
    /// </summary>
    public void OnRecordAddRow(string strRecordName, int nRow, int nRows)
    {
        if (strRecordName == "small_fight_skill_rec" && UnitObjectManager.Instance.mRoleObject!=null && UnitObjectManager.Instance.mRoleObject.DataObject != null)
        {
            IGameSceneObj obj = UnitObjectManager.Instance.mRoleObject.DataObject;
            if (obj.FindRecord("small_fight_skill_rec"))
            {
                int row = obj.GetRecordRows("small_fight_skill_rec");
                if (row > nRow)
                {
                    ClientConstDefine.SmallFightSkillData sd = new ClientConstDefine.SmallFightSkillData();
                    sd.skillID = obj.QueryRecordInt64("small_fight_skill_rec", nRow, 0);
                    sd.useCount = obj.QueryRecordInt("small_fight_skill_rec", nRow, 1);
                    if (nRow == 0)
                    {
                        nRow = 4;
                    }
                    else
                    {
                        nRow--;
                    }
                    // The count label shows the use count for a real skill and is hidden for an
                    // empty row. Only real skills are added to RoleLingdangeSkill.
                    if (nRow < mSmallFightSkillsNum.Count)
                    {
                            if (sd.skillID > 0)
                            {
                                if (mSmallFightSkillNumT[nRow] != null)
                                {
                                    mSmallFightSkillNumT[nRow].localScale = Vector3.one;
                                    mSmallFightSkillsNum[nRow].text = sd.useCount.ToString();
                                }
                                GameDefine.RoleLingdangeSkill.AddSkillID(nRow, sd.skillID);
                            }
                            else
                            {
                                mSmallFightSkillNumT[nRow].localScale = Vector3.zero;
                            }
                    }
                        sd.index = nRow;
                    // The slot is overwritten when the list is long enough and appended otherwise.
                    // An appended entry sits at the list end, which is slot nRow only when the
                    // list length equals nRow.
                    if (mSmallFightSkills.Count > nRow)
                        mSmallFightSkills[nRow] = sd;
                    else
                        mSmallFightSkills.Add(sd);
                    mSkillIds[nRow] = sd.skillID;
                    if (sd.skillID > 0)
                        LoadSkillIcon(sd);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds every small-battle slot from small_fight_skill_rec. InitSmallSkillData first clears
    /// icons and IDs, then RoleLingdangeSkill is cleared. Each row is then written to its mapped
    /// slot, including rows whose skill ID is 0.
    /// </summary>
    private void SetAllLingdangSkillData()
    {
        InitSmallSkillData();
        if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject != null)
        {
            IGameSceneObj obj = UnitObjectManager.Instance.mRoleObject.DataObject;
            if (obj.FindRecord("small_fight_skill_rec"))
            {
                GameDefine.RoleLingdangeSkill.Clear();
                int row = obj.GetRecordRows("small_fight_skill_rec");
                int locationIndex = 0;
                for (int i = 0; i < row; i++)
                {
                    locationIndex = i;
                    ClientConstDefine.SmallFightSkillData sd = new ClientConstDefine.SmallFightSkillData();
                    sd.skillID = obj.QueryRecordInt64("small_fight_skill_rec", i, 0);
                    sd.useCount = obj.QueryRecordInt("small_fight_skill_rec", i, 1);
                    if (i == 0)
                    {
                        locationIndex = 4;
                    }
                    else
                    {
                        locationIndex = i - 1;
                    }
                    sd.index = locationIndex;
                    GameDefine.RoleLingdangeSkill.AddSkillID(locationIndex, sd.skillID);
                    mSmallFightSkills[locationIndex] = sd;
                    mSkillIds[locationIndex] = sd.skillID;
                    // An empty ID or a use count of 0 hides the count label and loads no icon. The
                    // slot and ID arrays still take that row's values.
                    if (sd.skillID == 0 || sd.useCount == 0)
                    {
                        if( mSmallFightSkillNumT[locationIndex] != null)
                        {
                            mSmallFightSkillNumT[locationIndex].localScale = Vector3.zero;
                            mSmallFightSkillsNum[locationIndex].text = string.Empty;
                        }
                    }
                    else
                    {
                        if (mSmallFightSkillNumT[locationIndex] != null)
                        {
                            mSmallFightSkillNumT[locationIndex].localScale = Vector3.one;
                            mSmallFightSkillsNum[locationIndex].text = sd.useCount.ToString();
                        }
                        LoadSkillIcon(sd);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 加载实灵技能之前，重置掉所有技能图片上的技能属性。
    /// </summary>
    private void ResetLingdangSkillIcon()
    {
        // Covers a fixed five slots, 0 to 4, so mIcons and mSkillIds must hold at least five
        // entries. For each slot it clears the sprites, override sprite, ID and count label, and
        // hides the button.
        for (int i = 0; i < 5; i++)
        {
            mIcons[i].normalSprite = null;
            mIcons[i].pressedSprite = null;
            mIcons[i].gameObject.SetActive(false);
            mIcons[i].GetComponent<Image>().overrideSprite = null;
            mSkillIds[i] = 0;
            if (i < mSmallFightSkillsNum.Count && mSmallFightSkillNumT[i] != null)
            {
                mSmallFightSkillNumT[i].localScale = Vector3.zero;
                 mSmallFightSkillsNum[i].text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Resets the slots, then copies the cached skill IDs from mSmallFightSkills back into
    /// mSkillIds. Each filled slot gets its count label shown, while empty slots keep the label
    /// hidden. Icons are not restored here.
    /// </summary>
    private void InitSmallSkillData()
    {
        ResetLingdangSkillIcon();

        int count = mSmallFightSkills.Count;
        for (int i = 0; i < count; i++)
        {
            if (mSmallFightSkills[i] != null)
            {
                mSkillIds[i] = mSmallFightSkills[i].skillID;
                if (i < mSmallFightSkillsNum.Count && mSmallFightSkillNumT[i] != null)
                {
                    mSmallFightSkillNumT[i].localScale = Vector3.one;
                    mSmallFightSkillsNum[i].text = mSmallFightSkills[i].useCount.ToString();
                }
            }
            else
            {
                if (i < mSmallFightSkillsNum.Count && mSmallFightSkillNumT[i] != null)
                {
                    mSmallFightSkillNumT[i].localScale = Vector3.zero;
                }
            }
        }
    }

    /// <summary>
    /// Starts the asynchronous icon load for one slot, silently skipping skills that have no info
    /// entry. The ArrayList holds the slot index first and the icon path second, the order in which
    /// SkillIconLoadEnd reads them.
    /// </summary>
    private void LoadSkillIcon(ClientConstDefine.SmallFightSkillData skillData)
    {
        long skillID = skillData.skillID;
        SkillInfoDataItem sd = SkillInfoData.GetSkillInfo(skillID);
        if (sd == null)
            return;
        string path = sd.IconPath;
        ArrayList args = new ArrayList();
        args.Add(skillData.index);
        args.Add(path);
        IResManager.Instance.LoadAsset(path, SkillIconLoadEnd, args, ".png", true);
    }

    /// <summary>
    /// Load callback. Index -1 sends the sprite to the attack button and -2 to the throw button.
    /// Any other value is a slot index into mIcons: that button is shown and given the sprite as
    /// its normal, pressed and override image.
    /// </summary>
    private void SkillIconLoadEnd(Object res, object args)
    {
        if (res == null)
            return;

        ArrayList list = args as ArrayList;

        var sprite = res as Sprite;

        var index = (int)list[0];
        if (index == -1)
        {
            mAttack.normalSprite = sprite;
            mAttack.pressedSprite = sprite;
            mAttack.GetComponent<Image>().overrideSprite = sprite;
        }
        else if (index == -2)
        {
            mThrowBtn.normalSprite = sprite;
            mThrowBtn.pressedSprite = sprite;
            mThrowBtn.GetComponent<Image>().overrideSprite = sprite;
        }
        else
        {
            mIcons[index].gameObject.SetActive(true);
            mIcons[index].normalSprite = sprite;
            mIcons[index].pressedSprite = sprite;
            mIcons[index].GetComponent<Image>().overrideSprite = sprite;
            // Slot 4 holds record row 0 and gets no pickup effect. Every other slot plays the
            // effect with its icon path.
            if (index != 4)
            {
                PlayGetSkillUIEffect(index, (string) list[1]);
            }
        }
    }
}
