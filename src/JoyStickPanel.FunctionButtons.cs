/*
 * Fills the joystick panel's function buttons from the role's data object and from player-pref
 * shortcuts: partner skill slots 6 and 7, and medicine slots 8 and 9. Icons load asynchronously,
 * and SkillIconLoadOver routes each sprite to a button using the slot index passed as the load
 * argument. Cooldown overlays are cloned from a template into mCDDic, keyed by id, and parked
 * under a cache transform until started on a slot. When one ends, OnCoolEnd flashes the slot's
 * effect and a once-timer hides it. The other handlers react to jump, joystick, trick,
 * formation-skill and auto-fight events, checking role state before sending server commands or
 * starting local actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using XLua;

//pad类
public partial class JoyStickPanel : IView
{
    /// <summary>
    /// Refreshes the partner slots from the PartnerSkillColumnRecord row picked by the
    /// PartnerFormation prop, used as a 1-based row (formation 2 reads row 1); column 1 feeds the
    /// front slot, column 2 the back. A slot's visuals, icon load and level are touched only when
    /// its id differs from the cached mFormatSkillId1/2, so repeated calls with unchanged data do
    /// no UI work. The bookkeeping after the record block runs on every call, even when the record
    /// is absent.
    /// </summary>
    private void SetPartnerSkillData()
    {
        int index = GetRole().DataObject.QueryPropInt("PartnerFormation");

        if (GetRole().DataObject.FindRecord("PartnerSkillColumnRecord"))
        {
            {
                long skillId_front = GetRole().DataObject.QueryRecordInt64("PartnerSkillColumnRecord", index - 1, 1);
                long skillId_back = GetRole().DataObject.QueryRecordInt64("PartnerSkillColumnRecord", index - 1, 2);

                if (skillId_front != mFormatSkillId1)
                {
                    // A positive id shows the icon and hides the blank and add marker; zero or
                    // negative means no skill, so the empty look returns.
                    if (skillId_front > 0)
                    {
                        mBlanks[6].gameObject.SetActive(false);
                        mIcons[6].gameObject.SetActive(true);
                        mSkill7Add.gameObject.SetActive(false);

                        // Only the front slot plays the partner skill effect on change; the back
                        // slot branch has no such call.
                        PlayPartnerSkillEffect();

                        string skillIcon2 = PartnerSkillData.GetPartnerSkill(skillId_front).icon2;
                        // The slot index goes in as the load argument so SkillIconLoadOver puts
                        // the sprite on mIcons[6] when loading finishes.
                        IResManager.Instance.LoadAsset(skillIcon2, SkillIconLoadOver, 6);
                    }
                    else
                    {
                        mBlanks[6].gameObject.SetActive(true);
                        mIcons[6].gameObject.SetActive(false);
                        mSkill7Add.gameObject.SetActive(true);
                    }

                    // The cache is updated even when the id becomes zero, so clearing a slot is
                    // also acted on only once.
                    mFormatSkillId1 = skillId_front;
                    SetSkillLevel(mFormatSkillId1);
                }

                if (skillId_back != mFormatSkillId2)
                {
                    if (skillId_back > 0)
                    {
                        mBlanks[7].gameObject.SetActive(false);
                        mIcons[7].gameObject.SetActive(true);
                        mSkill8Add.gameObject.SetActive(false);

                        string skillIcon2 = PartnerSkillData.GetPartnerSkill(skillId_back).icon2;
                        IResManager.Instance.LoadAsset(skillIcon2, SkillIconLoadOver, 7);
                    }
                    else
                    {
                        mBlanks[7].gameObject.SetActive(true);
                        mIcons[7].gameObject.SetActive(false);
                        mSkill8Add.gameObject.SetActive(true);
                    }
                    mFormatSkillId2 = skillId_back;
                    SetSkillLevel(mFormatSkillId2);
                }
            }
        }

        // Mirrors the cached ids into mSkillIds under keys 6 and 7, adding the keys on first call
        // and overwriting afterwards; a cleared slot stores 0.
        if (!mSkillIds.ContainsKey(6))
        {
            mSkillIds.Add(6, mFormatSkillId1);
        }
        else
        {
            mSkillIds[6] = mFormatSkillId1;
        }
        if (!mSkillIds.ContainsKey(7))
        {
            mSkillIds.Add(7, mFormatSkillId2);
        }
        else
        {
            mSkillIds[7] = mFormatSkillId2;
        }

        // Positive ids are appended to the auto-fight list once each; this method only adds, so an
        // id replaced in the formation is not removed by it.
        if (mFormatSkillId1 > 0 && !mAutoFightSkillIds.Contains(mFormatSkillId1))
        {
            mAutoFightSkillIds.Add(mFormatSkillId1);
        }
        if (mFormatSkillId2 > 0 && !mAutoFightSkillIds.Contains(mFormatSkillId2))
        {
            mAutoFightSkillIds.Add(mFormatSkillId2);
        }
    }

    /// <summary>
    /// Maps an item color level to a background sprite name for a medicine slot. Blue, purple, gold
    /// and orange each get their own name; every other level gets Main_BtnSkill2.
    /// </summary>
    private string GetItemDi(int level)
    {
        if (level == (int)ItemDefine.EnumColorLevel.WHITE)
        {
            return "Main_BtnSkill2";
        }
        if (level == (int)ItemDefine.EnumColorLevel.GREEN)
        {
            return "Main_BtnSkill2";
        }
        if (level == (int)ItemDefine.EnumColorLevel.BLUE)
        {
            return "yao_lv";
        }
        if (level == (int)ItemDefine.EnumColorLevel.PURPLE)
        {
            return "yao_lan";
        }
        if (level == (int)ItemDefine.EnumColorLevel.GOLD)
        {
            return "yao_zi";
        }
        if (level == (int)ItemDefine.EnumColorLevel.ORANGE)
        {
            return "yao_cheng";
        }
        if (level == (int)ItemDefine.EnumColorLevel.BLACK)
        {
            return "Main_BtnSkill2";
        }
        return "Main_BtnSkill2";

    }

    /// <summary>
    /// Fills medicine slot 8 from the item id in the RedShortCut pref, looked up in view-port
    /// container "2". Icon, count and colored background appear only when the item exists there
    /// with a positive count. A missing item and a zero count both restore the empty look with the
    /// add marker and clear mRedItemData. The cooldown is set up only on the filled path.
    /// </summary>
    private void SetRedMedicineData()
    {
        long itemId = GameTools.LongParse(PlayerPrefsManager.Instance.RedShortCut);
        ViewItem item = ViewPortManager.Instance.GetItemById("2", itemId);
        if (null != item)
        {
            int count = ViewPortManager.Instance.GetItemCountByItemId("2", itemId);
            if (count > 0)
            {
                mBlanks[8].gameObject.SetActive(true);
                mIcons[8].gameObject.SetActive(true);
                mAdd1.gameObject.SetActive(false);
                mCountDi1.gameObject.SetActive(true);
                mCount1.text = count.ToString();
                // The label is sized to its preferred width plus 2 and the plate to plus 6 at the
                // text's height; a count 20 wide gets a 22-wide label on a 26-wide plate.
                mCount1.GetComponent<RectTransform>().sizeDelta = new Vector2(mCount1.preferredWidth + 2, mCount1.GetComponent<RectTransform>().sizeDelta.y);
                mCountDi1.GetComponent<RectTransform>().sizeDelta = new Vector2(mCount1.preferredWidth + 6, mCount1.preferredHeight);

                ItemDataItem itemInfo = ItemData.GetItem(itemId);

                IResManager.Instance.LoadAsset(itemInfo.Photo, SkillIconLoadOver, 8);
                // The background sprite follows the item's color level via GetItemDi.
                mBlanks[8].GetComponent<UGUISpriteName>().SpriteName = GetItemDi(itemInfo.ColorLevel);
                // Keeps the filled slot's item in mRedItemData; both empty branches set it to
                // null.
                mRedItemData = item;
                SetMedicineCD(true, itemId);
            }
            else
            {
                mBlanks[8].gameObject.SetActive(true);
                mIcons[8].gameObject.SetActive(false);
                mAdd1.gameObject.SetActive(true);

                mBlanks[8].GetComponent<UGUISpriteName>().SpriteName = GetItemDi(0);
                mCountDi1.gameObject.SetActive(false);
                mCount1.text = "";
                mRedItemData = null;
            }
        }
        else
        {
            mBlanks[8].gameObject.SetActive(true);
            mIcons[8].gameObject.SetActive(false);
            mAdd1.gameObject.SetActive(true);
            mBlanks[8].GetComponent<UGUISpriteName>().SpriteName = GetItemDi(0);
            mCountDi1.gameObject.SetActive(false);
            mCount1.text = "";
            mRedItemData = null;
        }
    }

    /// <summary>
    /// Same flow as the red slot, for slot 9, driven by the BlueShortCut pref with mCount2,
    /// mCountDi2 and mBlueItemData, and calling SetMedicineCD with isRed false.
    /// </summary>
    private void SetBlueMedicineData()
    {
        long itemId = GameTools.LongParse(PlayerPrefsManager.Instance.BlueShortCut);
        ViewItem item = ViewPortManager.Instance.GetItemById("2", itemId);
        if (null != item)
        {
            int count = ViewPortManager.Instance.GetItemCountByItemId("2", itemId);
            if (count > 0)
            {
                mBlanks[9].gameObject.SetActive(true);
                mIcons[9].gameObject.SetActive(true);
                mAdd2.gameObject.SetActive(false);
                mCountDi2.gameObject.SetActive(true);
                mCount2.text = count.ToString();
                mCount2.GetComponent<RectTransform>().sizeDelta = new Vector2(mCount2.preferredWidth + 2, mCount2.GetComponent<RectTransform>().sizeDelta.y);
                mCountDi2.GetComponent<RectTransform>().sizeDelta = new Vector2(mCount2.preferredWidth + 6, mCount2.preferredHeight);

                ItemDataItem itemInfo = ItemData.GetItem(itemId);

                IResManager.Instance.LoadAsset(itemInfo.Photo, SkillIconLoadOver, 9);
                mBlanks[9].GetComponent<UGUISpriteName>().SpriteName = GetItemDi(itemInfo.ColorLevel);
                mBlueItemData = item;
                SetMedicineCD(false, itemId);
            }
            else
            {
                mBlanks[9].gameObject.SetActive(true);
                mIcons[9].gameObject.SetActive(false);
                mAdd2.gameObject.SetActive(true);

                mBlanks[9].GetComponent<UGUISpriteName>().SpriteName = GetItemDi(0);
                mCountDi2.gameObject.SetActive(false);
                mCount2.text = "";
                mBlueItemData = null;
            }
        }
        else
        {
            mBlanks[9].gameObject.SetActive(true);
            mIcons[9].gameObject.SetActive(false);
            mAdd2.gameObject.SetActive(true);
            mBlanks[9].GetComponent<UGUISpriteName>().SpriteName = GetItemDi(0);
            mCountDi2.gameObject.SetActive(false);
            mCount2.text = "";
            mBlueItemData = null;
        }
    }

    #region CD_function

    private bool HasCDObj(long id)
    {
        return mCDDic.ContainsKey(id);
    }
    /// <summary>
    /// Clones the mCDObj template, names it CD_ plus the id, wraps it in a CDAdepter that reports
    /// cooldown end to OnCoolEnd, and parks it under mCDCache at the origin with unit scale.
    /// Dictionary Add throws on a duplicate id, so callers check HasCDObj first.
    /// </summary>
    private void CreateCD(long id)
    {
        GameObject go = GameObject.Instantiate(mCDObj) as GameObject;
        go.name = GameTools.StringBuilder("CD_", id);
        go.SetActive(true);
        RectTransform tr = go.GetComponent<RectTransform>();
        CDAdepter ad = new CDAdepter(this, tr, id);
        ad.OnCoolCDEnd = OnCoolEnd;
        tr.SetParent(mCDCache, false);
        tr.anchoredPosition = Vector2.zero;
        tr.localScale = Vector3.one;
        mCDDic.Add(id, ad);
    }
    /// <summary>
    /// Hands an existing overlay the current, end and total times. It moves onto a slot only when
    /// mCDs has an entry for the adapter's SkillIndex; otherwise it stays where it is. The id must
    /// already be in mCDDic, since the indexer throws on a missing key.
    /// </summary>
    private void StartCD(long id, float _currentTime, float _endTime, float _cdAllTime = 10.0f)
    {
        CDAdepter ad = mCDDic[id];
        if (ad == null)
        {
            return;
        }
        ad.SetCD(_currentTime, _endTime, _cdAllTime);

        if (mCDs.ContainsKey(ad.SkillIndex))
        {
            ad.SetParent(mCDs[ad.SkillIndex]);
        }
    }
    /// <summary>
    /// Recovers every overlay except the red and blue medicine ones, so medicine cooldowns keep
    /// running through this reset.
    /// </summary>
    private void RecoveryAll()
    {
        foreach (KeyValuePair<long, CDAdepter> kp in mCDDic)
        {
            if (kp.Key == ClientConstDefine.RED_ITEM ||
                kp.Key == ClientConstDefine.BLUE_ITEM)
            {
                continue;
            }
            kp.Value.Recovery();
        }
    }
    /// <summary>
    /// Parks an adapter back under the cache transform, taking it off its slot.
    /// </summary>
    public void Recovery(CDAdepter cd)
    {
        cd.SetParent(mCDCache);
    }
    // 设置药物Cd
    private void SetMedicineCD(bool isRed, long itemId)
    {
        // Creates the overlay for this side under a fixed id if it is not there yet, before any
        // cooldown data is read, so it exists even when nothing is cooling.
        if (isRed)
        {
            if (!HasCDObj(9999998))
            {
                this.CreateCD(9999998);
            }
        }
        else
        {
            if (!HasCDObj(9999999))
            {
                this.CreateCD(9999999);
            }
        }
        // 设置药物Cd
        if (!this.GetRole().DataObject.FindRecord("cool_down_rec"))
        {
            return;
        }
        // 药水数据
        ItemDataItem itemData = ItemData.GetItem(itemId);
        if (itemData == null)
        {
            return;
        }
        // 查找Cd公共类型
        SysUtils.Var cdType = new SysUtils.Var();
        // The potion's CoolDownType is matched against column 0 of cool_down_rec; no matching row
        // means no cooldown to show.
        cdType.SetInt64((long)itemData.CoolDownType);

        int record_row = this.GetRole().DataObject.FindRecordRow("cool_down_rec", 0, cdType, 0);
        if (record_row < 0)
        {
            return;
        }
        // 当前世界时间
        long curTime = TimeSyncManager.Instance.ServerNowTicks();

        // 获取Cd列表中的数据。cd结束时间和cd时间
        long endTime = this.GetRole().DataObject.QueryRecordInt64("cool_down_rec", record_row, 2);
        // Column 2 holds the end time, compared directly with the server time below, and column 3
        // the total cooldown length.
        long cdTime = this.GetRole().DataObject.QueryRecordInt64("cool_down_rec", record_row, 3);

        // 设置Cd基本数据
        if (endTime < curTime)
        {
            // An expired cooldown is clamped to now, so start equals end and no cooldown is
            // started below.
            endTime = curTime;
        }
        // 因为药水Cd是独立的，所以计算开始时间为结束时间减去Cd时间
        if (endTime - curTime > itemData.CoolDownTime)
        {
            // If more time remains than the potion's CoolDownTime, the start moves forward so
            // exactly CoolDownTime remains; now 100, end 500 and CoolDownTime 300 give a start of
            // 200 and an end of 500.
            curTime = endTime - itemData.CoolDownTime;
        }

        // Current and end times go through Long2Float with 7 and the total with 0, each then
        // divided by 1000; only the order of start and end decides whether a cooldown starts.
        float _currentTime = GameTools.Long2Float(curTime, 7) / 1000f;
        float _endTime = GameTools.Long2Float(endTime, 7) / 1000f;
        float _cdAllTime = GameTools.Long2Float(cdTime, 0) / 1000f;
        if (isRed)
        {
            // Equal times mean nothing remains, so no cooldown starts.
            if (_currentTime < _endTime)
            {
                this.StartCD(ClientConstDefine.RED_ITEM, _currentTime, _endTime, _cdAllTime);
            }
        }
        else
        {
            if (_currentTime < _endTime)
            {
                this.StartCD(ClientConstDefine.BLUE_ITEM, _currentTime, _endTime, _cdAllTime);
            }
        }
    }
    #endregion

    #region skill

    /// <summary>
    /// Load callback for every icon request in this panel. A null result is ignored and the old
    /// sprite stays; otherwise args is unboxed as the int slot index given to LoadAsset.
    /// </summary>
    private void SkillIconLoadOver(UnityEngine.Object res, object args)
    {
        if (res == null)
        {
            return;
        }

        Sprite texture = res as Sprite;
        int index = (int)args;
        SetSkillIcon(index, texture);
    }

    // skillIndex -1为普通攻击
    private void SetSkillIcon(int index, Sprite sp)
    {
        // Attack, throw and take-off are matched by their ButtonType values before the array
        // fallback; any other index must be valid in mIcons.
        if (index == (int)ButtonType.BUTTON_ATTACK)
        {
            mAttack.normalSprite = sp;
            mAttack.pressedSprite = sp;
            mAttack.GetComponent<Image>().overrideSprite = sp;
            return;
        }
        if (index == (int)ButtonType.BUTTON_THROW)
        {
            mThrowBtn.normalSprite = sp;
            mThrowBtn.pressedSprite = sp;
            mThrowBtn.GetComponent<Image>().overrideSprite = sp;
            return;
        }
        if (index == (int)ButtonType.BUTTON_TAKE_OFF)
        {
            mTakeOff.normalSprite = sp;
            mTakeOff.pressedSprite = sp;
            var img = mTakeOff.GetComponent<Image>();
            img.overrideSprite = sp;
            // Only the take-off image is resized to the sprite's native size; the other buttons
            // keep their layout size.
            img.SetNativeSize();
            return;
        }
        mIcons[index].normalSprite = sp;
        mIcons[index].pressedSprite = sp;
        mIcons[index].GetComponent<Image>().overrideSprite = sp;
    }

    #endregion

    #region functionButton

    //设置经验条
    private void SetProgress()
    {
        if (mExpProgress == null || mExpProgress.rectTransform == null)
        {
            return;
        }
        if (UnitObjectManager.Instance.mRoleObject != null)
        {
            long exp = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("PlayerExp");
            long maxExp = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("PlayerUpgradeExp");
            // A non-positive requirement becomes exp + 1 so the division stays defined and the bar
            // sits just below full; 999 exp gives 999 of 1000.
            if (maxExp <= 0)
            {
                maxExp = exp + 1;
            }
            // The bar width scales a fixed 1334 by the exp ratio, so 500 of 1000 gives 667 while
            // the height is kept.
            mExpProgress.rectTransform.sizeDelta = new Vector2(1334 * (float)((double)exp / (double)maxExp), mExpProgress.rectTransform.sizeDelta.y);

            // The percentage is truncated when shown, so 333 of 1000 gives 33.3 and displays as
            // 33%.
            float ss = exp * 1.0f / (maxExp * 1.0f);
            ss *= 100.0f;

            // From level 60 up the label shows a max-level text, though the bar width is still
            // computed from exp.
            if (UnitObjectManager.Instance.mRoleObject.Level >= 60)
            {
                mExpText.text = TextData.GetText("UI_ChatPanel_LvMax");
            }
            else
            {
                mExpText.text = GameTools.StringBuilder(GameTools.FormatMoney(exp, false), "/", GameTools.FormatMoney(maxExp, false), "(", GameTools.FormatMoney((int)ss, false), "%)");
            }
            // The label backing is 20 wider than the text's preferred width.
            mExpRect.sizeDelta = new Vector2(mExpText.preferredWidth + 20, mExpRect.sizeDelta.y);
        }
        else
        {
            // Without a role object the bar is emptied and placeholder text is shown.
            mExpProgress.rectTransform.sizeDelta = new Vector2(0, mExpProgress.rectTransform.sizeDelta.y);
            mExpText.text = "0/0(0%)";
            mExpRect.sizeDelta = new Vector2(mExpText.preferredWidth + 20, mExpRect.sizeDelta.y);
        }
    }

    /// <summary>
    /// Clears mOnKeyPress, as OnAttackUp also does.
    /// </summary>
    private void OnUnlock()
    {
        mOnKeyPress = false;
    }

    /// <summary>
    /// Handles jump presses only (b true). After the control and throttle checks, a chain of
    /// role-state guards returns early. Once they pass, gathering, transfer and auto-move are
    /// broken off, then the stamina and jump-block props decide whether the jump starts.
    /// </summary>
    private void OnJump(GameObject go, bool b)
    {
        if (mCanControl == false)
        {
            return;
        }
        if (b == false)
        {
            return;
        }
        // Throttle: the first press records the time, and later presses pass only after more than
        // 0.4 unscaled seconds; with presses at 1.0 and 1.3 only the first passes. The timestamp
        // updates only on accepted presses.
        if (mJumpExecuteInterval == 0)
        {
            mJumpExecuteInterval = Time.unscaledTime;
        }
        else if (Time.unscaledTime - mJumpExecuteInterval > 0.4f)
        {
            mJumpExecuteInterval = Time.unscaledTime;
        }
        else
        {
            return;
        }

        RoleObject role = GetRole();

        if (GetRole() == null || GetRole().AnimatorComponent == null || GetRole().AutoFightComponent == null)
        {
            return;
        }

        if (GetRole().AnimatorComponent.isHurt)
        {
            return;
        }

        if (GetRole().AnimatorComponent.isSkill)
        {
            return;
        }

        if (GetRole().mIsArrow && GetRole().AnimatorComponent.isRunAttack)
        {
            return;
        }

        if (GetRole().AnimatorComponent.isDash)
        {
            return;
        }

        // Carrying an object blocks the jump and dispatches LiftObjDontUseSkillEvent instead.
        if (GetRole().isCarryState)
        {
            ClientEventManager.Instance.DispatchEvent(SceneObjEvent.LiftObjDontUseSkillEvent, null);
            return;
        }

        if (!RoleControlManager.Instance.ClientControl)
        {
            return;
        }

        if (role.CantMove())
        {
            return;
        }

        if (role.ChangeModelState)
        {
            return;
        }

        if (RoleControlManager.Instance.StopSocialcontact())
        {
            return;
        }
        // From here the press commits: gathering, transfer and auto-pathing stop even if the
        // stamina check below then rejects the jump.
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().StopAutoMove(true);
        ClientEventManager.Instance.DispatchEvent(SceneObjEvent.BreakAutoPath);

        int staCur = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Stamina");
        if (role.DataObject == null)
            return;

        // Costs default to the normal pair and switch to the fight pair when LogicState is 1. The
        // first cost applies on the ground (mIsJump 0), the second in STEP_1 of a jump.
        applyStaminaJump = StaminaJump;
        applyStaminaJumpTwo = StaminaJumpTwo;
        if (role.DataObject.QueryPropInt("LogicState") == 1)
        {
            applyStaminaJump = StaminaFightJump;
            applyStaminaJumpTwo = StaminaFightJumpTwo;
        }
        //提示体力不足
        if ((staCur < applyStaminaJump && UnitObjectManager.Instance.mRoleObject.MoveComponent.mIsJump == 0) ||
            (staCur < applyStaminaJumpTwo && UnitObjectManager.Instance.mRoleObject.MoveComponent.mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1))
        {
            // Too little stamina shows a tip and stops; other jump steps are not checked here.
            ClientEventManager.Instance.DispatchEvent(UIEvent.TipsPanel_ShowTip, TextData.GetSystemText("sys_skill_0065"));
            return;
        }


        byte jumpAdd = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropByte("CantJumpAdd");
        byte jump = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropByte("CantJump");
        // Both byte props must be zero for the jump to start, since only then is their sum below
        // 1, yet the jump effect plays either way.
        if (jumpAdd + jump < 1)
        {
            UnitObjectManager.Instance.mRoleObject.MoveComponent.StartJump();
        }
        PlayJumpEffect();
    }

    /// <summary>
    /// Releasing attack clears the press flag and resets mAtkUpIndex to 0.
    /// </summary>
    private void OnAttackUp()
    {
        mOnKeyPress = false;
        mAtkUpIndex = 0;
    }

    /// <summary>
    /// Stores the touch flag passed in, resets the pad touch and dispatches JoyStack_Start.
    /// </summary>
    private void OnJoyStickDown(GameObject go, bool val)
    {
        LogManager.Instance.Log(" OnJoyStickDown ");
        mOnJoyStickMove = val;
        mPad.ResetTouch();
        ClientEventManager.Instance.DispatchEvent(UIEvent.JoyStack_Start);
    }

    /// <summary>
    /// If no move event arrived since the previous release (mIsMoving still false), the touch
    /// counts as a tap and RoleControlManager raycasts for a unit. Then the effects, fast-run UI
    /// and direction arrow are reset and role control stops.
    /// </summary>
    private void OnJoyStickUp(GameObject go, bool val)
    {
        LogManager.Instance.Log(" OnJoyStickUp ");

        CollectJoystickEff();
        CollectJoystickEff2();
        sPressedFastRunBtn = false;
        if (mIsMoving == false)
        {
            RoleControlManager.Instance.RayCastUnit();
        }
        mIsMoving = false;
        mFastRunTrigger.gameObject.SetActive(false);
        mFastRunRect.gameObject.SetActive(false);
        mMoveDirect.gameObject.SetActive(false);
        mOnJoyStickMove = val;
        mPad.ResetTouch();
        CameraManager.Instance.SmartRotate = false;
        RoleControlManager.Instance.StopRoleControl();
    }

    /// <summary>
    /// Formation skill requests are limited to one per mResumeTime seconds of real time; a rejected
    /// attempt shows a tip without resetting the timer.
    /// </summary>
    private void OnResumeTran(GameObject go)
    {
        if (Time.realtimeSinceStartup - mLastFormatSkillTime < mResumeTime)
        {
            string tips = TextData.GetSystemText("sys_request_02");
            ClientEventManager.Instance.DispatchEvent(UIEvent.TipsPanel_ShowTip, tips);
            return;
        }
        mLastFormatSkillTime = Time.realtimeSinceStartup;

        // Sends CS_Event_PlayerFormatSkill with a single int 0 and plays the resume effect locally
        // without waiting for a reply.
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt(0);
        GameCommand.SendCustom((int)SceneEvent.ClientSyncEvent.CS_Event_PlayerFormatSkill, new object[] { varList });
        PlaySkillResumeEffect();
    }

    /// <summary>
    /// Cycles the role's trick; ignored within 0.5 s of the last accepted click and refused with a
    /// tip while LogicState is 1.
    /// </summary>
    private void OnClickTrick(GameObject go)
    {
        if (Time.realtimeSinceStartup - mLastTrickTime < 0.5f)
        {
            return;
        }
        mLastTrickTime = Time.realtimeSinceStartup;

        Int32 logicState = GetRole().DataObject.QueryPropInt("LogicState");
        if (logicState == 1)
        {
            string tips = TextData.GetSystemText("sys_skill_in_fight");
            ClientEventManager.Instance.DispatchEvent(UIEvent.TipsPanel_ShowTip, tips);
            return;
        }

        int generation = GetRole().DataObject.QueryPropInt("SkillGenre");
        int trick = GetRole().DataObject.QueryPropInt("Tricks");
        int tempTrick = GetNextTrick(generation, trick);
        // When no other trick is available, no request is sent.
        if (tempTrick == trick)
        {
            return;
        }
        // The payload is 7, the SkillGenre and the chosen trick, sent as
        // CS_Event_UpdateSkillTrick.
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt(7);
        varList.AddInt(generation);
        varList.AddInt(tempTrick);
        GameCommand.SendCustom((int)SceneEvent.ClientSyncEvent.CS_Event_UpdateSkillTrick, new object[] { varList });
    }

    /// <summary>
    /// Walks the cycle 1..4 after trick, wrapping 4 to 1, until it meets the role's current Tricks
    /// or a trick the role's level unlocks. With current 2, trick 3 locked and 4 unlocked it
    /// returns 4. If the others are all locked it comes back to 2, which the caller treats as no
    /// change.
    /// </summary>
    private int GetNextTrick(int gen, int trick)
    {
        int toTrick = GetRole().DataObject.QueryPropInt("Tricks");
        int tempTrick = trick + 1;
        if (tempTrick > 4)
        {
            tempTrick = 1;
        }
        if (tempTrick == toTrick)
        {
            return tempTrick;
        }

        // Looks up the trick's unlock level by the role's job, genre and trick number.
        SkillTrickInfo info = SkillInfoData.GetTrickInfo(GetRole().Job, gen, tempTrick);
        if (info.Level <= GetRole().Level)
        {
            return tempTrick;
        }
        return GetNextTrick(gen, tempTrick);
    }

    /// <summary>
    /// The event argument must be a boxed bool; it shows or hides the attack panel.
    /// </summary>
    private void OnHideAttackPanel(object obj)
    {
        bool b = (bool)obj;
        mAttackPanel.gameObject.SetActive(b);
    }

    /// <summary>
    /// mCanControl gates OnJump and is set from the event's boxed bool.
    /// </summary>
    private void OnCanControl(object obj)
    {
        mCanControl = (bool)obj;
    }

    /// <summary>
    /// Shows each ban overlay while the role cannot use skills and hides it otherwise; overlays
    /// whose parent is Skill5 or Skill6 are left as they are.
    /// </summary>
    private void OnRoleUseSkillChange(object obj)
    {
        if (GetRole() == null || GetRole().DataObject == null)
        {
            return;
        }
        bool b = GetRole().CantUseSkill();
        for (int i = 0; i < mBanList.Count; i++)
        {
            // 变身按钮将不受限制
            if (mBanList[i].parent.name != "Skill5" && mBanList[i].parent.name != "Skill6")
                mBanList[i].gameObject.SetActive(b);
        }
    }

    /// <summary>
    /// Fires an attack deferred by OnAutoFightSkill during a combo, clearing the flag first so it
    /// fires once.
    /// </summary>
    private void OnAutoFightAttackCheck(object obj)
    {
        if (mAutoFightAttack)
        {
            mAutoFightAttack = false;
            PlayAttack(Vector3.zero, false);
        }
    }

    /// <summary>
    /// Runs an auto-fight request by slot index: -1 is the basic attack, 0 to 5 and 10 to 11 play
    /// the matching skill at the role's position, and 6 and 7 trigger the partner slots; unlisted
    /// indices do nothing. Any index other than BUTTON_ATTACK is skipped while its cooldown runs.
    /// </summary>
    private void OnAutoFightSkill(object obj)
    {
        int skillIndex = (int)obj;
        if (skillIndex != (int)ButtonType.BUTTON_ATTACK && CheckSkillInCD(skillIndex))
        {
            return;
        }
        Vector3 pos = UnitObjectManager.Instance.mRoleObject.Position;
        switch (skillIndex)
        {
            case -1:
                {
                    if (GetRole().mIsArrow)
                    {
                        PlayAttack(Vector3.zero, false);
                    }
                    else if (GetRole().AnimatorComponent.isAttack1 ||
                        GetRole().AnimatorComponent.isAttack2 ||
                        GetRole().AnimatorComponent.isAttack3)
                    {
                        // A melee role mid-combo (attack 1 to 3) defers the attack through
                        // mAutoFightAttack instead of interrupting it; arrow users attack at once.
                        mAutoFightAttack = true;
                    }
                    else
                    {
                        PlayAttack(Vector3.zero, false);
                    }
                }
                break;
            case 0:
                PlaySkill1(pos, false);
                break;
            case 1:
                PlaySkill2(pos, false);
                break;
            case 2:
                PlaySkill3(pos, false);
                break;
            case 3:
                PlaySkill4(pos, false);
                break;
            case 4:
                PlaySkill5(pos, false);
                break;
            case 5:
                PlaySkill6(pos, false);
                break;
            case 6:
                OnUpSkill7();
                break;
            case 7:
                OnUpSkill8();
                break;
            case 10:
                PlaySkill11(pos, false);
                break;
            case 11:
                PlaySkill12(pos, false);
                break;
        }
    }

    /// <summary>
    /// On first move the fast-run area and direction arrow are shown, unless the role is absent or
    /// a carrier. mIsMoving is set so release is not taken as a tap, and the float payload goes to
    /// MoveDirect.
    /// </summary>
    private void OnMoveJoyStick(object obj)
    {
        RoleObject role = GetRole();
        if (!mMoveDirect.gameObject.activeSelf && role != null && role.mIsCarrier == false)
        {
            mFastRunRect.gameObject.SetActive(true);
            mMoveDirect.gameObject.SetActive(true);
        }
        mIsMoving = true;
        MoveDirect((float)obj);
    }

    /// <summary>
    /// Destroys the joystick effect, empties the small-fight collections and the static
    /// GameDefine.RoleLingdangeSkill, then unregisters events.
    /// </summary>
    void OnDestroy()
    {
        if (mJoyStickEff != null)
        {
            GameObject.Destroy(mJoyStickEff);
            mJoyStickEff = null;
        }
        mSmallFightSkillNumT.Clear();
        mSmallFightSkills.Clear();
        mSmallFightSkillsNum.Clear();
        GameDefine.RoleLingdangeSkill.Clear();
        RemoveEvent();
    }

    /// <summary>
    /// With mPadMove set, smart rotation and smoothing are turned off first. The camera rotates on
    /// a single touch, or on several touches while the joystick is held.
    /// </summary>
    private void OnMove(Vector2 v)
    {
        if (mPadMove)
        {
            CameraManager.Instance.SmartRotate = false;
            CameraManager.Instance.mSmooth = false;
            if (Input.touchCount == 1 || Input.touchCount > 1 && mOnJoyStickMove)
            {
                CameraManager.Instance.CameraRotation();
            }
        }
    }

    /// <summary>
    /// Cooldown-end callback from CDAdepter. It is skipped during a CG or while the panel is faded
    /// (alpha below 1). Otherwise the slot effect, and its parent if hidden, are shown, and a 0.8 s
    /// once-timer keyed by the index is added to hide it again. An unknown skill (index -1) still
    /// schedules the timer.
    /// </summary>
    private void OnCoolEnd(long skillId)
    {
        int index = GetIndexBySkillId(skillId);
        if (StoryPlayManager.Instance.PlayCGing)
        {
            return;
        }
        if (mCanvasGroup != null && mCanvasGroup.alpha < 1.0f)
        {
            return;
        }
        if (index != -1)
        {
            if (!mCdList[index].transform.parent.gameObject.activeSelf)
            {
                mCdList[index].transform.parent.gameObject.SetActive(true);
            }
            mCdList[index].SetActive(true);
        }
        TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder("resetEffect", index), 0.8f, OnCoolEndReSet, index);
    }
    /// <summary>
    /// Hides the slot effect when the index is still present in mCdList and its object is not null.
    /// </summary>
    private void OnCoolEndReSet(object[] args)
    {
        int index = (int)args[0];
        if (mCdList.ContainsKey(index) && mCdList[index] != null)
        {
            mCdList[index].SetActive(false);
        }
    }
    private void OnCoolEndReSet(int index)
    {
    }

    #endregion functionButton
}
