/*
 * Wires the joystick panel's controls and game events to their handlers, shows a buff tooltip
 * while a buff icon is held, and switches groups of buttons on or off by scene and player level.
 * AddEvent is the hub. It subscribes handlers to the button delegates, to UGUIEventListener
 * entries, to the pad's UnityEvents, to named ClientEventManager events, and to role property
 * bindings and record registrations, then calls SetProgress. OnPressBuff, SetPartnerBtnVisible and
 * AddEvent all read the main role through GetRole, which returns the shared reference held by
 * UnitObjectManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using DG.Tweening;
using Vectrosity;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

public partial class JoyStickPanel : IView
{
    #region Event

    /// <summary>
    /// Pressing a buff icon (press true) fills and shows the shared mBuffDesc tooltip, and
    /// releasing it (press false) hides the tooltip again.
    /// </summary>
    void OnPressBuff(GameObject go, bool press)
    {
        if (press)
        {
            // The buff is identified by the name of the icon's parent object, read as a long unit
            // id.
            long unitId = GameTools.LongParse(go.transform.parent.name);
            IBuff roleBuff = (IBuff)GetRole().BuffComponent.HasBuffByUnit(unitId);
            // The tooltip appears only when the role has that buff and its description is not
            // empty. Otherwise the press leaves the tooltip as it was.
            if (roleBuff != null && roleBuff.BuffDesc != string.Empty)
            {
                mBuffDesc.gameObject.SetActive(true);
                Image desc = mBuffDesc.transform.Find("Bg").GetComponent<Image>();
                Image sizr = mBuffDesc.transform.Find("_Bg").GetComponent<Image>();
                Text textdesc = mBuffDesc.transform.Find("BuffDesc").GetComponent<Text>();
                Text textName = mBuffDesc.transform.Find("BuffName").GetComponent<Text>();
                Text textTime = mBuffDesc.transform.Find("BuffTime").GetComponent<Text>();
                // The time line is shown only for buffs with ShowTime set, though its text is
                // filled in either way.
                if (roleBuff.ShowTime)
                {
                    textTime.gameObject.SetActive(true);
                }
                else
                {
                    textTime.gameObject.SetActive(false);
                }
                RectTransform textSize = desc.GetComponent<RectTransform>();
                textName.text = roleBuff.BuffName;
                textdesc.text = roleBuff.BuffDesc;
                textTime.text = roleBuff.GetTimeStr();
                // The single tooltip object is moved under the pressed icon's parent. Because
                // worldPositionStays is false, the anchoredPosition set below is measured in that
                // parent's space.
                mBuffDesc.transform.SetParent(go.transform.parent, false);
                // The width is the widest of the name plus 60, the description and the time text.
                // For example, a name of 100, a description of 220 and a time of 80 give 220, so
                // the background becomes 260 by 95 and the tooltip is placed at (-220, 60).
                float changesize = Mathf.Max(new float[] { textName.preferredWidth + 60, textdesc.preferredWidth, textTime.preferredWidth });
                // The title strip "_Bg" follows only the name width plus 60 and has a fixed height
                // of 37.
                sizr.GetComponent<RectTransform>().sizeDelta = new Vector2(textName.preferredWidth + 60, 37);
                textSize.sizeDelta = new Vector2(changesize + 40, 95);
                mBuffDesc.anchoredPosition = new Vector2(-changesize, 60);
            }
        }
        else
        {
            // The release hides the tooltip whether or not this press had shown it.
            mBuffDesc.gameObject.SetActive(false);
        }
    }

    #endregion

    /// <summary>
    /// In the scene named "10610000", skill buttons 7 to 12, trick, the add buttons, camera reset,
    /// the anger images and jump are hidden. In any other scene only trick and its background are
    /// shown again, and only when mIsChangeRole is false. Nothing here shows the other controls
    /// again.
    /// </summary>
    private void HideGuideNoUsePanel()
    {
        if (LoadingManager.Instance.CurrentSceneName == "10610000")
        {
            // The grandparent is hidden so the whole button group disappears, not just the button
            // itself.
            mSkill7.transform.parent.parent.gameObject.SetActive(false);
            mSkill8.transform.parent.parent.gameObject.SetActive(false);
            mSkill9.transform.parent.parent.gameObject.SetActive(false);
            mSkill10.transform.parent.parent.gameObject.SetActive(false);
            mSkill11.transform.parent.parent.gameObject.SetActive(false);
            mSkill12.transform.parent.parent.gameObject.SetActive(false);

            mTrick.transform.gameObject.SetActive(false);
            mTrickBG.transform.gameObject.SetActive(false);

            mSkill7Add.gameObject.SetActive(false);
            mSkill8Add.gameObject.SetActive(false);

            mResetCameraBtn.gameObject.SetActive(false);
            mAngerImg.gameObject.SetActive(false);
            mAngerImgBg.gameObject.SetActive(false);

            mJump.transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            if (!mIsChangeRole)
            {
                mTrick.transform.gameObject.SetActive(true);
                mTrickBG.transform.gameObject.SetActive(true);
            }
        }

    }


    /// <summary>
    /// 龙鳞战士的技能按钮的隐藏和显示
    /// </summary>
    private void SetPartnerBtnVisible()
    {
        var mainPlayer = GetRole();
        // The method returns without touching the buttons when there is no role, no role data or
        // no unlock entry.
        if (mainPlayer == null || mainPlayer.DataObject == null)
            return;
        UnLockItemData unLockItemData = UnLockData.GetUnLockItemDataByUnLockId(9);
        if (unLockItemData == null)
            return;
        // mTSkill7 and mTSkill8 are shown once the role's level reaches the level stored in unlock
        // entry 9, and hidden below it.
        if (mainPlayer.Level >= unLockItemData.level)
        {
            mTSkill7.gameObject.SetActive(true);
            mTSkill8.gameObject.SetActive(true);
        }
        else
        {
            mTSkill7.gameObject.SetActive(false);
            mTSkill8.gameObject.SetActive(false);
        }
    }

    public RoleObject GetRole()
    {
        return UnitObjectManager.Instance.mRoleObject;
    }

    /// <summary>
    /// The += subscriptions add to any existing ones, so each extra call to AddEvent adds another
    /// copy of those handlers. The = assignments on UGUIEventListener replace whatever handler was
    /// set before.
    /// </summary>
    private void AddEvent()
    {
        mAttack.onPressed += OnPressAttack;
        mSkill5.onDown += OnSkill5;
        mSkill6.onUp += OnSkill6;
        mSkill11.onDown += OnSkill11;
        mSkill12.onDown += OnSkill12;

        UGUIEventListener.Get(mJump.gameObject).onPress = OnJump;
        UGUIEventListener.Get(mFastRunTrigger.gameObject).onEnter = OnEnter;
        // mAttack gets handlers on onPressed, onUp, onDownEvent and onDrag. Its onUp is subscribed
        // a second time further down.
        mAttack.onUp += OnUpEventAttack;
        mAttack.onDownEvent += OnDownAttack;
        // Every draggable button (attack, throw, skills 1 to 4, 7, 8 and 13) shares the same
        // OnDragStickRange handler.
        mAttack.onDrag += OnDragStickRange;

        mThrowBtn.onUp += OnUpEventThrowBtn;
        mThrowBtn.onDownEvent += OnDownThrowBtn;
        mThrowBtn.onDrag += OnDragStickRange;

        mSkill1.onUp += OnUpEventSkill1;
        mSkill1.onDownEvent += OnDownSkill1;
        mSkill1.onDrag += OnDragStickRange;

        mSkill2.onUp += OnUpEventSkill2;
        mSkill2.onDownEvent += OnDownSkill2;
        mSkill2.onDrag += OnDragStickRange;

        mSkill3.onUp += OnUpEventSkill3;
        mSkill3.onDownEvent += OnDownSkill3;
        mSkill3.onDrag += OnDragStickRange;

        mSkill4.onUp += OnUpEventSkill4;
        mSkill4.onDownEvent += OnDownSkill4;
        mSkill4.onDrag += OnDragStickRange;

        mSkill7.onUp += OnUpEventSkill7;
        mSkill7.onDownEvent += OnDownSkill7;
		mSkill7.onDrag += OnDragStickRange;

        mSkill8.onUp += OnUpEventSkill8;
        mSkill8.onDownEvent += OnDownSkill8;
		mSkill8.onDrag += OnDragStickRange;

        mSkill13.onUp += OnUpEventSkill13;
        mSkill13.onDownEvent += OnDownSkill13;
		mSkill13.onDrag += OnDragStickRange;

        // Handlers on a delegate run in the order they were subscribed. So OnUpEventAttack runs
        // before OnAttackUp, and each OnUpEventSkillN runs before OnUnlock. On skill 6, OnSkill6
        // runs before OnUnlock.
        mAttack.onUp += OnAttackUp;
        mSkill1.onUp += OnUnlock;
        mSkill2.onUp += OnUnlock;
        mSkill3.onUp += OnUnlock;
        mSkill4.onUp += OnUnlock;
        mSkill5.onUp += OnUnlock;
        mSkill6.onUp += OnUnlock;
        mSkill7.onUp += OnUnlock;
        mSkill8.onUp += OnUnlock;

        // For skills 1 to 4, onDown is a separate delegate from the onDownEvent subscribed above,
        // so both handlers are attached.
        mSkill1.onDown += OnDown1;
        mSkill2.onDown += OnDown2;
        mSkill3.onDown += OnDown3;
        mSkill4.onDown += OnDown4;

        mTakeOff.onDown += OnDownTakeOff;

        mSkillStickCancel.onEnter += InCancelPartnerSkill;
        mSkillStickCancel.onOut += OutCancelPartnerSkill;
        mSkillStickCancel.onDown += OnDownCanelPartnerSkill;

        UGUIEventListener.Get(mHigh1.gameObject).onClick += OnClickHigh1;
        UGUIEventListener.Get(mHigh2.gameObject).onClick += OnClickHigh2;
        UGUIEventListener.Get(mHigh3.gameObject).onClick += OnClickHigh3;
        UGUIEventListener.Get(mHigh4.gameObject).onClick += OnClickHigh4;
        // The press buttons take onPress by assignment and onClick by +=, so one tap can reach
        // both the press handler and the medicine handler.
        UGUIEventListener.Get(mPress1.gameObject).onPress = OnClickPress1;
        UGUIEventListener.Get(mPress2.gameObject).onPress = OnClickPress2;
        UGUIEventListener.Get(mPress1.gameObject).onClick += OnClickMedicine1;
        UGUIEventListener.Get(mPress2.gameObject).onClick += OnClickMedicine2;
        // Joystick input is split across two objects: the stick image gets OnJoyStickDown and the
        // background gets OnJoyStickUp.
        UGUIEventListener.Get(mJoyStickImage.gameObject).onPress = OnJoyStickDown;
        UGUIEventListener.Get(mJoyStickBg.gameObject).onPress = OnJoyStickUp;
        UGUIEventListener.Get(mSkillResume.gameObject).onClick = OnResumeTran;
        UGUIEventListener.Get(mTrick.gameObject).onClick = OnClickTrick;

        UGUIEventListener.Get(mResetCameraBtn.gameObject).onClick = onResetCamera;

        UGUIEventListener.Get(mSkill7Add.gameObject).onClick = onClickSkill7Add;
        UGUIEventListener.Get(mSkill8Add.gameObject).onClick = onClickSkill8Add;

        // onTouchUp has two listeners. UnityEvent calls them in the order they were added, so
        // OnPadMoveEnd runs before OnPadPressUp.
        mPad.onTouchStart.AddListener(OnPadMoveStart);
        mPad.onMove.AddListener(OnMove);
        mPad.onTouchUp.AddListener(OnPadMoveEnd);
        mPad.onTouchUp.AddListener(OnPadPressUp);

        // Events are matched by their string names, so each sender must use exactly the same text.
        ClientEventManager.Instance.AddEventListener("JoyStickPanel_CanControl", OnCanControl);
        ClientEventManager.Instance.AddEventListener("UIMoveJoyStick", OnMoveJoyStick);
        ClientEventManager.Instance.AddEventListener("RoleUseSkillChange", OnRoleUseSkillChange);

        ClientEventManager.Instance.AddEventListener("Role_BeHurt", OnMainRoleBeHurt);
        ClientEventManager.Instance.AddEventListener("Role_HpHurt", OnMainRoleHpHurt);
        ClientEventManager.Instance.AddEventListener("Role_SkillCD", OnMainRoleSkillCD);
        ClientEventManager.Instance.AddEventListener("VertufySkillCD", OnVertufySkillCD);
        ClientEventManager.Instance.AddEventListener("Role_ClearSkillCD", OnMainRoleClearSkillCD);
        ClientEventManager.Instance.AddEventListener("Role_SkillCharge", OnMainRoleSkillCharge);
        ClientEventManager.Instance.AddEventListener("MainPanel_RoleBuffChange", OnRoleBuffChange);

        ClientEventManager.Instance.AddEventListener("SceneStartLoading", OnSceneStartLoading);
        ClientEventManager.Instance.AddEventListener("CancelJoyStickMove", OnCancelJoyStickMove);
        ClientEventManager.Instance.AddEventListener("SkillEnergy_Change", ChangeSkillEnergy);
        ClientEventManager.Instance.AddEventListener("SkillAnger_Change", ChangeSkillAnger);
        ClientEventManager.Instance.AddEventListener("ShowFastRunButton", OnShowFastRunButton);
        ClientEventManager.Instance.AddEventListener("RoleBuff_SkillUI", OnShowRoleBuffSkillUI);


        // Only PlayerExp and WorldWarSquadType are bound with the extra true argument. SkillGenre
        // and Tricks both go to OnPlayerTricksChange.
        RoleSafeCallbackManager.Instance.BandProp("PlayerExp", OnPlayerExpChange, true);
        RoleSafeCallbackManager.Instance.BandProp("SkillGenre", OnPlayerTricksChange);
        RoleSafeCallbackManager.Instance.BandProp("Tricks", OnPlayerTricksChange);
        RoleSafeCallbackManager.Instance.BandProp("PartnerFormation", OnPlayerFormatChange);
        RoleSafeCallbackManager.Instance.BandProp("Level", OnPlayerLevelChange);
        RoleSafeCallbackManager.Instance.BandProp("CarryObject", OnCarryObjChange);
        RoleSafeCallbackManager.Instance.BandProp("WorldWarSquadType", WorldWarSquadTypeChange, true);

        // The panel itself is registered for four records. The record callbacks are stored in the
        // m…Record fields created right after.
        RoleSafeCallbackManager.Instance.RegisterRecord("SkillColumnRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("PartnerSkillColumnRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("cool_down_rec", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("small_fight_skill_rec", this);
        mOnRecordGrid = new System.Action<string, int>(OnRecordGrid);
        mOnRecordSingleGrid = new System.Action<string, int, int>(OnRecordGridChange);
        mOnRecordClear = new System.Action<string>(OnRecordClear);
        mOnRecordBeforeRemoveRow = new System.Action<string, int>(OnRecordBeforeRemoveRow);
        mOnRecordRemoveRow = new System.Action<string, int>(OnRecordRemoveRow);
        mOnRecordAddRow = new System.Action<string, int, int>(OnRecordAddRow);

        ClientEventManager.Instance.AddEventListener("AutoFight_Skill", OnAutoFightSkill);
        ClientEventManager.Instance.AddEventListener("AutoFight_AttackCheck", OnAutoFightAttackCheck);
        ClientEventManager.Instance.AddEventListener("HideRBPanel", OnHideAttackPanel);

        ClientEventManager.Instance.AddEventListener("EnemySmallSkill", OnEnemySmallSkill);
        ClientEventManager.Instance.AddEventListener("EnemyDBM", OnEnemyDBM);
        ClientEventManager.Instance.AddEventListener("ServerDBM", OnServerDBM);
        ClientEventManager.Instance.AddEventListener("EnemyBigSkill", OnEnemyBigSkill);
        ClientEventManager.Instance.AddEventListener("Role_ChangeResource", OnRoleChangeResource);
        ClientEventManager.Instance.AddEventListener("CreateRole_ChangeResource", OnCreateRole_ChangeResource);

        ClientEventManager.Instance.AddEventListener("Role_Muti_Skill", OnRoleMutiSkill);
        ClientEventManager.Instance.AddEventListener("SwitchScene", OnSwitchScene);
        ClientEventManager.Instance.AddEventListener("SetRedMedicine", OnSetRedMedicine);
        ClientEventManager.Instance.AddEventListener("SetBlueMedicine", OnSetBlueMedicine);

        // The tool box callback is registered under the view key "2".
        ViewPortManager.Instance.AddViewCallBack("2", OnToolBoxCallBack);

        // SetProgress is called only after every subscription above is in place.
        SetProgress();
    }

    /// <summary>
    /// Yields null four times and does nothing else, so when started as a coroutine it lasts four
    /// frames and then ends.
    /// </summary>
    IEnumerator test()
    {
        for (int i = 1; i <= 4; i++)
        {
            yield return null;
        }
    }
}
