/*
 * Turns skill-button, range-stick, medicine-button and pad input into skill releases, commands and
 * camera moves for the player's role. Range skills follow a fixed order: SetStickRangeInfomation
 * shows the stick and starts the role's range preview, OnDragStickRange feeds a clamped direction
 * into it and can arm cancel mode through mIsCancelSkill, and an up handler or
 * OnDownCanelPartnerSkill hides the stick and reads back the final direction. Release handlers
 * gate on mCanControl and CheckSkillState, mark the role busy, then release through
 * TestReleaseSkill or ClientBattleManager and broadcast JoyStack_Start. The shared mSkillIds map,
 * keyed by zero-based slot, ties button numbers to skill ids, so button 11 reads slot 10.
 */
using BrilaNo.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class JoyStickPanel : IView
{
    /// <summary>
    /// Shows the stick at pos and starts the role's range preview when the range type is above
    /// zero; a type of 0 or less, or no stick, changes nothing. The cancel zone is hidden when the
    /// SkillStickCancelState preference is on, because in that mode dragging past the limit arms
    /// cancellation in OnDragStickRange.
    /// </summary>
    private void SetStickRangeInfomation(int skillRangeType, Vector3 pos)
    {
        if (skillRangeType > 0 && mSkillStickJoy != null)
        {
            mSkillStickJoy.SetVisibleState(true);
            mSkillStickJoy.transform.localPosition = pos;
            if (GetRole() != null)
            {
                GetRole().SetSkillRangeStickStart(skillRangeType);
            }

            if (PlayerPrefsManager.Instance.SkillStickCancelState)
            {
                mSkillStickCancel.gameObject.SetActive(false);
            } else
            {
                mSkillStickCancel.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Forwards the drag to the stick and turns the offset from the press point into a direction
    /// whose length is a 0 to 1 fraction of the allowed radius.
    /// </summary>
    private void OnDragStickRange(PointerEventData eventData)
    {
        if (mSkillStickJoy != null)
        {
            mSkillStickJoy.OnDrag(eventData);
            // Offset in screen pixels from where the pointer went down, not from the stick's
            // centre.
            Vector2 delta = eventData.position - eventData.pressPosition;

            float length = 0.0f;
            // The divisor depends on the cancel preference: 220 in drag-to-cancel mode, 92
            // otherwise. Example: a 110-pixel drag gives 0.5 in the first mode and about 1.2 in
            // the second, which is then clamped to 1.
            if (PlayerPrefsManager.Instance.SkillStickCancelState)
            {
                length = delta.magnitude / 220.0f;
            }
            else
            {
                length = delta.magnitude / 92.0f;
            }

            // Past the radius the length is clamped to 1, and in drag-to-cancel mode the same
            // overshoot arms cancellation; coming back inside disarms it, and this is re-evaluated
            // on every drag event.
            if (length > 1.0f)
            {
                length = 1.0f;
                if (PlayerPrefsManager.Instance.SkillStickCancelState)
                {
                    InCancelPartnerSkill();
                }
            } else if (PlayerPrefsManager.Instance.SkillStickCancelState)
            {
                OutCancelPartnerSkill();
            }

            // Scales the unit direction by the clamped length, so the role receives a vector no
            // longer than 1; a zero offset normalizes to a zero vector.
            delta = delta.normalized * length;
            GetRole().UpdateSkillRangeState(delta);
        }
    }

    /// <summary>
    /// Releases the stick with OnUp(true), hides it and hides the cancel zone; does nothing if the
    /// stick was never assigned.
    /// </summary>
    private void HideStickRange()
    {
        if (mSkillStickJoy != null)
        {
            mSkillStickJoy.OnUp(true);
            mSkillStickJoy.SetVisibleState(false);
            mSkillStickCancel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Arms cancellation: with mIsCancelSkill set, OnUpSkill7, OnUpSkill8 and OnSkill13 refuse to
    /// release, and the role is told to enter its cancel state.
    /// </summary>
    private void InCancelPartnerSkill()
    {
        LogManager.Instance.Log(" InCancelPartnerSkill ");
        mIsCancelSkill = true;
        if (GetRole() != null)
        {
            GetRole().SetSkillRangeCancel();
        }
    }

    /// <summary>
    /// Clears the flag set by InCancelPartnerSkill and tells the role to leave its cancel state.
    /// </summary>
    private void OutCancelPartnerSkill()
    {
        LogManager.Instance.Log(" OutCancelPartnerSkill ");
        mIsCancelSkill = false;
        if (GetRole() != null)
        {
            GetRole().CancelSkillRangeCancel();
        }
    }

    /// <summary>
    /// Clears the cancel flag and ends the range preview without releasing anything; the direction
    /// SetSkillRangeStickOver returns is discarded here.
    /// </summary>
    private void OnDownCanelPartnerSkill()
    {
        mIsCancelSkill = false;
        HideStickRange();
        if (GetRole() != null)
        {
            GetRole().SetSkillRangeStickOver();
        }
    }

    /// <summary>
    /// Releases the first formation skill when its button goes up. The range preview is closed
    /// before the throttle check, so the stick is hidden even when the release is refused; dir
    /// stays zero for skills without a range type.
    /// </summary>
    private void OnUpSkill7()
    {
        Vector3 dir = Vector3.zero;
        if (GetPartnerRangeType(mFormatSkillId1) > 0)
        {
            HideStickRange();
            if (GetRole() != null)
            {
                dir = GetRole().SetSkillRangeStickOver();
            }
        }

        // Throttles to one attempt per 0.3 seconds of real time. The timestamp is updated before
        // the control and state checks, so a refused attempt still starts a new 0.3-second window.
        if (Time.realtimeSinceStartup - mLastPartnerSkillTime < 0.3f)
        {
            return;
        }

        mLastPartnerSkillTime = Time.realtimeSinceStartup;
        if (!mCanControl)
        {
            return;
        }

        LogManager.Instance.Log(" OnUpSkill7 ");
        var rp = GetRole();
        // Slot 6 of mSkillIds backs this button. A failed state check, an armed cancel or a flying
        // role plays the default effect on the button's grandparent instead of releasing.
        if (!CheckSkillState(6) || mIsCancelSkill || rp.MoveComponent.mIsFly)
        {
            PlayDefaultUIEffect(mSkill7.transform.parent.parent);
            return;
        }

        // Before releasing, auto-pathing is broken, auto-move stopped, gathering and transfer
        // cleared and auto-fight held with SetWait(30), so the role leaves automated activity
        // before the manual release.
        ClientEventManager.Instance.DispatchEvent("BreakAutoPath", null);
        GetRole().StopAutoMove(false, true);
        mOnKeyPress = true;
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().AutoFightComponent.SetWait(30);

        // Unlike OnUpSkill8, this path plays the button effect and destroys the partner skill
        // effect before ReleaseSkillWithParams.
        PlaySkill7();
        DestroyPartnerSkillEffect();
        mSelectSkill = 7;
        // mSelectSkill and mLastFormatSkillTime record which formation slot fired and when; the
        // throttle above uses mLastPartnerSkillTime instead.
        mLastFormatSkillTime = Time.realtimeSinceStartup;
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
        // The direction read back from the range preview is passed as it is, with ObjID.zero as
        // the target.
        ClientBattleManager.Instance.ReleaseSkillWithParams(GetRole(), dir, mFormatSkillId1, SysUtils.ObjID.zero);
    }

    /// <summary>
    /// Same sequence as OnUpSkill7 for mFormatSkillId2 and slot 7, but it plays no button effect
    /// and does not destroy the partner skill effect.
    /// </summary>
    private void OnUpSkill8()
    {
        Vector3 dir = Vector3.zero;
        if (GetPartnerRangeType(mFormatSkillId2) > 0)
        {
            HideStickRange();
            if (GetRole() != null)
            {
                dir = GetRole().SetSkillRangeStickOver();
            }
        }

        // Shares mLastPartnerSkillTime with OnUpSkill7, so releasing either formation button
        // blocks both for 0.3 seconds.
        if (Time.realtimeSinceStartup - mLastPartnerSkillTime < 0.3f)
        {
            return;
        }

        mLastPartnerSkillTime = Time.realtimeSinceStartup;
        if (!mCanControl)
        {
            return;
        }

        LogManager.Instance.Log(" OnUpSkill8 ");
        var rp = GetRole();
        if (!CheckSkillState(7) || mIsCancelSkill || rp.MoveComponent.mIsFly)
        {
            PlayDefaultUIEffect(mSkill8.transform.parent.parent);
            return;
        }

        ClientEventManager.Instance.DispatchEvent("BreakAutoPath", null);
        GetRole().StopAutoMove(false, true);
        mOnKeyPress = true;
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().AutoFightComponent.SetWait(30);

        mSelectSkill = 8;
        mLastFormatSkillTime = Time.realtimeSinceStartup;
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
        ClientBattleManager.Instance.ReleaseSkillWithParams(GetRole(), dir, mFormatSkillId2, SysUtils.ObjID.zero);
    }

    private void PlaySkill7()
    {
        PlaySkill7Effect();
    }

    /// <summary>
    /// Tap path for the second formation skill: it gates on control and slot 7, marks the role
    /// busy, then releases through TestReleaseSkill at the role's position via PlaySkill8. It skips
    /// the throttle and the cancel flag that OnUpSkill8 checks.
    /// </summary>
    private void OnSkill8()
    {
        if (!mCanControl)
        {
            return;
        }

        if (!CheckSkillState(7))
        {
            PlayDefaultUIEffect(mSkill8.transform.parent.parent);
            return;
        }

        mOnKeyPress = true;
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().AutoFightComponent.SetWait(30);

        PlaySkill8();
        mSelectSkill = 8;
        mLastFormatSkillTime = Time.realtimeSinceStartup;
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
    }

    private void PlaySkill8()
    {
        // The role's world position is the vector handed to TestReleaseSkill for slot index 8.
        Vector3 pos = UnitObjectManager.Instance.mRoleObject.Position;
        TestReleaseSkill(mFormatSkillId2, 8, pos);
        PlaySkill8Effect();
    }

    private void OnSkill11()
    {
        if (!mCanControl)
        {
            return;
        }

        if (!CheckSkillState(10))
        {
            PlayDefaultUIEffect(mSkill11.transform.parent.parent);
            return;
        }

        // A skill that does not ignore control effects is refused while the role CantUseSkill.
        if (!GetSkillIgnoreControl(mSkillIds[10]) && GetRole().CantUseSkill())
        {
            PlayDefaultUIEffect(mSkill11.transform.parent.parent);
            return;
        }

        mOnKeyPress = true;
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().AutoFightComponent.SetWait(30);

        Vector3 pos = UnitObjectManager.Instance.mRoleObject.Position;
        PlaySkill11(pos);
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
    }

    /// <summary>
    /// cancelAutoPath defaults to true, so TestReleaseSkill dispatches CancelAutoPath unless a
    /// caller passes false.
    /// </summary>
    private void PlaySkill11(Vector3 vec, bool cancelAutoPath = true)
    {
        TestReleaseSkill(mSkillIds[10], 11, vec, cancelAutoPath);
        PlaySkill11Effect();
    }

    /// <summary>
    /// Same flow as OnSkill11 for button 12, backed by slot 11 of mSkillIds.
    /// </summary>
    private void OnSkill12()
    {
        if (!mCanControl)
        {
            return;
        }

        if (!CheckSkillState(11))
        {
            PlayDefaultUIEffect(mSkill12.transform.parent.parent);
            return;
        }

        if (!GetSkillIgnoreControl(mSkillIds[11]) && GetRole().CantUseSkill())
        {
            PlayDefaultUIEffect(mSkill12.transform.parent.parent);
            return;
        }

        mOnKeyPress = true;
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().AutoFightComponent.SetWait(30);

        Vector3 pos = UnitObjectManager.Instance.mRoleObject.Position;
        PlaySkill12(pos);
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
    }

    private void PlaySkill12(Vector3 vec, bool cancelAutoPath = true)
    {
        TestReleaseSkill(mSkillIds[11], 12, vec, cancelAutoPath);
        PlaySkill12Effect();
    }

    /// <summary>
    /// Release handler for button 13, slot 12, whose skill id is set by SetSkill13Icon. The range
    /// preview is closed and its direction read back first; for a skill with a range type the role
    /// turns toward that direction before the checks, so a refused release still turns the role.
    /// </summary>
    private void OnSkill13()
    {
        if (!mCanControl)
        {
            return;
        }

        HideStickRange();
        Vector3 dir = Vector3.zero;
        if (GetRole() != null)
        {
            dir = GetRole().SetSkillRangeStickOver();
            if (GetSkillRangeType(12) > 0)
            {
                GetRole().Turn2Target(dir);
            }
        }

        if (!CheckSkillState(12))
        {
            PlayDefaultUIEffect(mSkill13.transform.parent.parent);
            return;
        }

        // An armed cancel from the range drag refuses the release here, after the preview has
        // already been closed.
        if ((!GetSkillIgnoreControl(mSkillIds[12]) && GetRole().CantUseSkill()) || mIsCancelSkill)
        {
            PlayDefaultUIEffect(mSkill13.transform.parent.parent);
            return;
        }

        mOnKeyPress = true;
        GetRole().IsGathering = false;
        GetRole().IsTransfer = false;
        GetRole().AutoFightComponent.SetWait(30);

        PlaySkill13(dir);
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
    }

    private void PlaySkill13(Vector3 vec, bool cancelAutoPath = true)
    {
        TestReleaseSkill(mSkillIds[12], 13, vec, cancelAutoPath);
        PlaySkill13Effect();
    }

    private void WorldWarSquadTypeChange(IGameSceneObj sceneObj)
    {
        //! 改变世界战斗组技能图标
        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
            return;

        //! 世界战斗组组队类型 1 风火组  2 冰雪组
        int type = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("WorldWarSquadType");

        // Types 1 and 2 show button 13 and load its skill id from their own game data key; any
        // other type hides the button.
        if (type == 1)
        {
            string skillIdStr = GameData.GetGameData("NarutoFeelSkillId");
            // A missing game data entry returns early, leaving the button's visibility and slot 12
            // as they were.
            if (skillIdStr == null)
                return;
            long skillId = GameTools.LongParse(skillIdStr);
            mSkill13.transform.parent.parent.gameObject.SetActive(true);
            SetSkill13Icon(skillId);
        }
        else if (type == 2)
        {
            string skillIdStr = GameData.GetGameData("NarutoCureSkillId");
            if (skillIdStr == null)
                return;
            long skillId = GameTools.LongParse(skillIdStr);
            mSkill13.transform.parent.parent.gameObject.SetActive(true);
            SetSkill13Icon(skillId);
        }
        else
        {
            mSkill13.transform.parent.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Stores skillId in slot 12 of mSkillIds, adding or overwriting, then starts an asynchronous
    /// icon load with SkillIconLoadOver as the completion callback and the slot number 12 passed
    /// with the request.
    /// </summary>
    private void SetSkill13Icon(long skillId)
    {
        if (!mSkillIds.ContainsKey(12))
        {
            mSkillIds.Add(12, skillId);
        }
        else
        {
            mSkillIds[12] = skillId;
        }

        string mIconPath = SkillInfoData.GetSkillInfo(skillId).IconPath;
        IResManager.Instance.LoadAsset(mIconPath, new LoadComplete(SkillIconLoadOver), 12, ".png", true);
    }

    /// <summary>
    /// Checks the stamina cost. Consume types and values are parallel lists, and the first type-9
    /// entry that has a value decides the result: enough Stamina returns true, too little shows a
    /// tip and returns false. A missing skill or no such entry returns true. Example: types [3, 9]
    /// with values ["10", "25"] compare Stamina with 25.
    /// </summary>
    private bool CheckStamina(long skillID)
    {
        SkillInfo data = SkillData.GetSkillInfo(skillID);
        if (data != null)
        {
            List<string> listValue = data.mConsumeValue;
            if (data.mConsumeType.Count > 0)
            {
                for (int i = 0; i < data.mConsumeType.Count; i++)
                {
                    // A type without a matching value is skipped, so a shorter value list does not
                    // fail the check.
                    if (listValue.Count <= i)
                    {
                        continue;
                    }

                    int Type = data.mConsumeType[i];
                    if (Type == 9)
                    {
                        if (UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Stamina") >= GameTools.IntParse(listValue[i]))
                        {
                            return true;
                        }
                        else
                        {
                            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText("sys_skill_0065"));
                            return false;
                        }
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Decides whether slot index may fire now. Checks run in order and the first failure returns
    /// false: role and data present, control lock, slot 5's remaining count, a non-zero skill id, a
    /// CD entry, cooldown, stamina, model change, social contact, client control, carrying, then
    /// animation state.
    /// </summary>
    private bool CheckSkillState(int index)
    {
        RoleObject role = GetRole();
        if (role == null || role.DataObject == null)
        {
            return false;
        }

        // GetSkillIgnoreControl is reached only when the slot holds a non-zero id, so a
        // control-locked role with an empty slot is refused here.
        if (role.CantUseSkill() && !(mSkillIds.ContainsKey(index) && mSkillIds[index] != 0 && GetSkillIgnoreControl(mSkillIds[index])))
        {
            return false;
        }

        // Slot 5 is also limited by mSkill6Num; a count of 0 or less refuses it.
        if (index == 5 && mSkill6Num <= 0)
        {
            return false;
        }

        if (mSkillIds[index] == 0)
        {
            return false;
        }

        if (mCDs == null || !mCDs.ContainsKey(index))
        {
            return false;
        }

        // Cooldown is looked up by skill id via GetSkillIdByIndex, not by slot, and HasCDObj
        // guards the mCDDic lookup.
        long skillId = GetSkillIdByIndex(index);
        if (HasCDObj(skillId) && mCDDic[skillId].InCD)
        {
            return false;
        }

        // CheckStamina may show a tip as a side effect, so a stamina failure is visible to the
        // player.
        if (!CheckStamina(skillId))
        {
            return false;
        }

        if (role.ChangeModelState)
        {
            return false;
        }

        if (RoleControlManager.Instance.StopSocialcontact())
        {
            return false;
        }

        if (!RoleControlManager.Instance.ClientControl)
        {
            return false;
        }

        // Carrying an object refuses every slot and dispatches LiftObjDontUseSkillEvent.
        if (GetRole().isCarryState)
        {
            ClientEventManager.Instance.DispatchEvent("LiftObjDontUseSkillEvent", null);
            return false;
        }

        // Slot 4 is allowed while hurt but not during a skill or dash. Other slots are refused
        // while hurt, in a skill or dashing, except that slot 5 can interrupt a running skill
        // whose SkillCancel is set: its movement is completed, Skill_Cancel is dispatched with the
        // role's Ident, and true is returned early.
        if (index != 4)
        {
            var canNotRelease = GetRole().CantUseSkill();
            if(role.AnimatorComponent.isSkill && index == 5 && !canNotRelease)
            {
                var curSkill = EffectManager.Instance.GetRoleCurrentSkill();
                if (curSkill != null && curSkill.SkillCancel == true)
                {
                    role.SkillComponent.OnSkillMovementCompleteCallback();
                    ClientEventManager.Instance.DispatchEvent("Skill_Cancel", role.Ident);
                    return true;
                }
            }

            if(role.AnimatorComponent.isHurt || role.AnimatorComponent.isSkill || role.AnimatorComponent.isDash)
            {
                return false;
            }
        }
        else if (role.AnimatorComponent.isSkill || role.AnimatorComponent.isDash)
            {
                return false;
            }

        return true;
    }

    /// <summary>
    /// Looks up the equip entry at index + 1 and reports it locked when its unlock level is above
    /// the role's level. Example: UnLocalLevel 30 with role level 25 gives true; a missing entry
    /// counts as unlocked.
    /// </summary>
    public bool CheckIsLock(int index)
    {
        int level = UnitObjectManager.Instance.mRoleObject.Level;
        SkillEquipItem skillEquip = SkillInfoData.GetSkillEquipData(index + 1);
        if (skillEquip == null)
        {
            return false;
        }

        bool isLock = skillEquip.UnLocalLevel > level;
        return isLock;
    }

    /// <summary>
    /// True when a CD object exists for the slot's skill id and reports InCD; no CD object means
    /// not in cooldown.
    /// </summary>
    public bool CheckSkillInCD(int index)
    {
        long skillId = GetSkillIdByIndex(index);
        if (!HasCDObj(skillId))
        {
            return false;
        }
        else if (mCDDic[skillId].InCD)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Client-side release step shared by the Play methods. It returns early with no role, no
    /// control, a flying role or an unknown skill id; otherwise it locks control and either opens
    /// the skill joystick for a range skill or releases directly.
    /// </summary>
    private void TestReleaseSkill(long skillId, int index, Vector3 vec, bool cancelAutoPath = true)
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }

        if (!mCanControl || UnitObjectManager.Instance.mRoleObject.MoveComponent.mIsFly)
        {
            return;
        }

        SkillInfo skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            return;
        }
        // mAllSkillCD is reset from mAllSkillCDSkill on each release that passes the early checks,
        // even when the range joystick opens instead of releasing.
        mAllSkillCD = mAllSkillCDSkill;
        if (skillInfo.mReleaseTurnRound)
        {
            RoleControlManager.Instance.SkillRotateXZImmediately();
        }

        RoleControlManager.Instance.mPrepareSkill = true;
        // The value passed to SetUnControl is at least 5: mReleaseLockFrame 3 gives 5, and 12
        // gives 12.
        if (skillInfo.mReleaseLockFrame >= 5)
        {
            RoleControlManager.Instance.SetUnControl(skillInfo.mReleaseLockFrame);
        }
        else
        {
            RoleControlManager.Instance.SetUnControl(5);
        }

        if (cancelAutoPath)
        {
            ClientEventManager.Instance.DispatchEvent("CancelAutoPath", null);
        }

        // A range skill opens mSkillJoy instead of releasing, placed at the anchored position of
        // the button's grandparent; indexes outside 1 to 8, such as 11 to 13, keep the joystick's
        // current position. If the joystick is already active, a range skill falls through to the
        // direct release.
        if (skillInfo.mReleaseRange > 0 && !mSkillJoy.gameObject.activeSelf)
        {
            switch (index)
            {
                case 1:
                    mSkillJoy.anchoredPosition = mSkill1.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 2:
                    mSkillJoy.anchoredPosition = mSkill2.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 3:
                    mSkillJoy.anchoredPosition = mSkill3.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 4:
                    mSkillJoy.anchoredPosition = mSkill4.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 5:
                    mSkillJoy.anchoredPosition = mSkill5.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 6:
                    mSkillJoy.anchoredPosition = mSkill6.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 7:
                    mSkillJoy.anchoredPosition = mSkill7.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
                case 8:
                    mSkillJoy.anchoredPosition = mSkill8.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition;
                    break;
            }
            mSkillJoy.gameObject.SetActive(true);
        }
        else
        {
            // Normal skills release through the role's SkillComponent with vec, Specail2 skills
            // are announced with RoleSkill_ButtonUp, and other function types do nothing here.
            if (skillInfo.mSkillFuncType == SkillFuncType.SkillFuncType_Normal)
            {
                GetRole().SkillComponent.ReleaseSkill(skillId, vec);
            }
            else if (skillInfo.mSkillFuncType == SkillFuncType.SkillFuncType_Specail2)
            {
                ClientEventManager.Instance.DispatchEvent("RoleSkill_ButtonUp", skillId);
            }
        }
    }

    /// <summary>
    /// Fires the follow-up skill that mMutiSkillId maps from slot 0's skill, hiding its high button
    /// first and passing mMutiIdent; a skill without a mapping is ignored. OnClickHigh2 to
    /// OnClickHigh4 do the same for slots 1 to 3.
    /// </summary>
    private void OnClickHigh1(GameObject go)
    {
        long skillId = mSkillIds[0];
        if (mMutiSkillId.ContainsKey(skillId))
        {
            long nextId = mMutiSkillId[skillId];
            HideSkillHigh(skillId);
            ClientBattleManager.Instance.ReleaseSkill(GetRole(), nextId, mMutiIdent);
        }
    }

    private void OnClickHigh2(GameObject go)
    {
        long skillId = mSkillIds[1];
        if (mMutiSkillId.ContainsKey(skillId))
        {
            long nextId = mMutiSkillId[skillId];
            HideSkillHigh(skillId);
            ClientBattleManager.Instance.ReleaseSkill(GetRole(), nextId, mMutiIdent);
        }
    }

    private void OnClickHigh3(GameObject go)
    {
        long skillId = mSkillIds[2];
        if (mMutiSkillId.ContainsKey(skillId))
        {
            long nextId = mMutiSkillId[skillId];
            HideSkillHigh(skillId);
            ClientBattleManager.Instance.ReleaseSkill(GetRole(), nextId, mMutiIdent);
        }
    }

    private void OnClickHigh4(GameObject go)
    {
        long skillId = mSkillIds[3];
        if (mMutiSkillId.ContainsKey(skillId))
        {
            long nextId = mMutiSkillId[skillId];
            HideSkillHigh(skillId);
            ClientBattleManager.Instance.ReleaseSkill(GetRole(), nextId, mMutiIdent);
        }
    }

    /// <summary>
    /// Press handlers open MedicinePanel with 1 or 2 as its UI data.
    /// </summary>
    private void OnClickPress1(GameObject go, bool val)
    {
        IView.SetUIData("MedicinePanel", 1);
        GUIManager.Instance.CreateView("MedicinePanel", true);
    }

    private void OnClickPress2(GameObject go, bool val)
    {
        IView.SetUIData("MedicinePanel", 2);
        GUIManager.Instance.CreateView("MedicinePanel", true);
    }

    /// <summary>
    /// With mAdd1 visible the tap opens MedicinePanel at 1 instead of using an item. Otherwise,
    /// with red item data present and Hp below MaxHp plus MaxHpAdd, it sends command 516. Example:
    /// Hp 900, MaxHp 800 and MaxHpAdd 100 give 900 &gt;= 900, so a tip is shown and nothing is
    /// sent.
    /// </summary>
    private void OnClickMedicine1(GameObject go)
    {
        if (mAdd1.gameObject.activeSelf)
        {
            IView.SetUIData("MedicinePanel", 1);
            GUIManager.Instance.CreateView("MedicinePanel", true);
            return;
        }

        if (mRedItemData == null)
        {
            return;
        }

        long hp = GetRole().DataObject.QueryPropInt64("Hp");
        long maxhp = GetRole().DataObject.QueryPropInt64("MaxHp");
        long maxaddhp = GetRole().DataObject.QueryPropInt64("MaxHpAdd");
        if (hp >= maxhp + maxaddhp)
        {
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetTextByLua("Medicine_NoRed"));
            return;
        }

        // The command arguments go in this order: 0, the view id as an int, the item id, the
        // unique id, then 1.
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt(0);
        varList.AddInt(GameTools.IntParse(mRedItemData.viewid));
        varList.AddInt64(mRedItemData.itemId);
        varList.AddString(mRedItemData.uniqueId);
        varList.AddInt(1);
        GameCommand.SendCustom(516, varList);
    }

    /// <summary>
    /// Same flow as OnClickMedicine1 for Mp, mAdd2 and the blue item data, with the Medicine_NoBlue
    /// tip when Mp is full.
    /// </summary>
    private void OnClickMedicine2(GameObject go)
    {
        if (mAdd2.gameObject.activeSelf)
        {
            IView.SetUIData("MedicinePanel", 2);
            GUIManager.Instance.CreateView("MedicinePanel", true);
            return;
        }

        if (mBlueItemData == null)
        {
            return;
        }

        long mp = GetRole().DataObject.QueryPropInt64("Mp");
        long maxmp = GetRole().DataObject.QueryPropInt64("MaxMp");
        long maxaddmp = GetRole().DataObject.QueryPropInt64("MaxMpAdd");
        if (mp >= maxmp + maxaddmp)
        {
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetTextByLua("Medicine_NoBlue"));
            return;
        }

        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt(0);
        varList.AddInt(GameTools.IntParse(mBlueItemData.viewid));
        varList.AddInt64(mBlueItemData.itemId);
        varList.AddString(mBlueItemData.uniqueId);
        varList.AddInt(1);
        GameCommand.SendCustom(516, varList);
    }

    /// <summary>
    /// Decides whether skillId works while the role is control-locked. If the skill has a passive
    /// chain, the result comes from that chain alone: an IgnoreControl effect unlocked under the
    /// current SkillGenre and Tricks makes it true. The skill's own mIgnoreControl flag is used
    /// only when the chain is empty.
    /// </summary>
    private bool GetSkillIgnoreControl(long skillId)
    {
        int mSkillGenre = GetRole().DataObject.QueryPropInt("SkillGenre");
        int mTricks = GetRole().DataObject.QueryPropInt("Tricks");

        List<long> psSkills = new List<long>();
        GetPassiveSkill(skillId, psSkills);

        if (psSkills.Count > 0)
        {
            bool bIgnoreControl = false;
            for (int i = 0; i < psSkills.Count; ++i)
            {
                long id = psSkills[i];
                SysUtils.Var key = new SysUtils.Var();
                // The record key packs id, genre and tricks into decimal places: id 5001, genre 2
                // and tricks 3 give 500123. Column 4 is searched, and a passive with no row is
                // skipped.
                key.SetInt64(id * 100 + mSkillGenre * 10 + mTricks);
                int row = GetRole().DataObject.FindRecordRow("skill_genre_record", 4, key);
                if (row < 0)
                {
                    continue;
                }

                int skillLevel = GetRole().DataObject.QueryRecordInt("skill_genre_record", row, 2);
                var skillInfo = SkillInfoData.GetSkillInfo(id);
                string psEffect = skillInfo.PSEffectId;
                if (psEffect == string.Empty)
                {
                    continue;
                }

                // PSEffectId holds entries separated by ';', each as required level then effect id
                // separated by ','; an entry applies when the level from column 2 reaches it.
                // Example: "3,701;6,702" at level 4 applies only effect 701.
                string[] pseffects = psEffect.Split(';');
                for (int j = 0; j < pseffects.Length; ++j)
                {
                    string[] data = pseffects[j].Split(',');
                    int needSkillLvl = GameTools.IntParse(data[0]);
                    long effectId = GameTools.LongParse(data[1]);
                    if (skillLevel < needSkillLvl)
                    {
                        continue;
                    }

                    SkillPSEffect effcet = SkillData.GetSkillPSEffectInfo(effectId);
                    if (effcet.Script == "IgnoreControl")
                    {
                        bIgnoreControl = true;
                    }
                }
            }

            return bIgnoreControl;
        }

        var s = SkillData.GetSkillInfo(skillId);
        if (s != null && s.mIgnoreControl)
            return true;

        return false;
    }

    /// <summary>
    /// Appends the chain of NextSkillId links after skillId in order, stopping at an id of 0 or a
    /// missing info entry; skillId itself is not added.
    /// </summary>
    private void GetPassiveSkill(long skillId, List<long> skills)
    {
        var info = SkillInfoData.GetSkillInfo(skillId);
        if (info == null)
        {
            return;
        }

        if (info.NextSkillId != 0)
        {
            skills.Add(info.NextSkillId);
            GetPassiveSkill(info.NextSkillId, skills);
        }
    }

    /// <summary>
    /// Starts camera dragging: records the pointer's start position in mLastPos, starts camera
    /// movement and broadcasts JoyStack_Start. The IsGoBlowRainState preference suppresses all of
    /// this.
    /// </summary>
    private void OnPadMoveStart()
    {
        if (PlayerPrefsManager.Instance.IsGoBlowRainState)
        {
            return;
        }

        mPadMove = true;
        mLastPos = Input.mousePosition;
        CameraManager.Instance.CameraMoveStart();
        ClientEventManager.Instance.DispatchEvent("JoyStack_Start", null);
    }
}
