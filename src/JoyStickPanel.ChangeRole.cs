/*
 * Drives the short-lived and state-driven visuals of the joystick panel during battle, and
 * rebuilds its skill buttons when the controlled role changes. Each one-shot button effect is
 * loaded through UIEffectManager. Its load callback then starts a named once-timer that destroys
 * the effect, and most Play methods skip a new load while that timer name exists. Enemy skill
 * announcements size and place a text box or a pair of banner images, then hide them with
 * coroutines. Medicine shortcuts are re-picked from a saved preference order whenever toolbox
 * events add or remove a medicine item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

public partial class JoyStickPanel : IView
{
    // 加JUMP后面的特效
    private void LoadJumpEffectComplete(GameObject go)
    {
        // The loaded effect is handed to the timer as its argument and destroyed 0.2 seconds later
        // by UpLoadJumpEffect.
        TimerManager.Instance.AddOnceTimer("UpLoadJumpEffect", 0.2f, UpLoadJumpEffect, go);
    }

    private void UpLoadJumpEffect(params object[] args)
    {
        // The timer is removed by name first, which clears the key that the Play methods test with
        // HasTimer, so a new effect can be requested once this one is gone.
        TimerManager.Instance.RemoveTimer("UpLoadJumpEffect");
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }


    // 替身术特效
    private void PlaySkill5Effect1()
    {
        // The named timer only exists from load completion until the effect is destroyed, so a
        // request made while the previous effect is still on screen is ignored.
        if (TimerManager.Instance.HasTimer("UpLoadSkill5Effect1"))
        {
            return;
        }
        // The effect is parented two levels above the button image, so it sits on the button's
        // container rather than on the icon.
        UIEffectManager.GetUIEffect("UI_ZHD_tishenbutton", LoadSkill5EffectComplete1, mSkill5.transform.parent.parent);
    }

    private void LoadSkill5EffectComplete1(GameObject go)
    {
        // This effect lives 0.5 seconds before UpLoadSkill5Effect1 destroys it.
        TimerManager.Instance.AddOnceTimer("UpLoadSkill5Effect1", 0.5f, UpLoadSkill5Effect1, go);
    }

    private void UpLoadSkill5Effect1(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill5Effect1");
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    // 换人补充元气
    private void PlaySkill7Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill7Effect"))
        {
            return;
        }
        // Skills 7 and 8 load the same mSkill3UIEffect asset but use separate timer names, so both
        // can be on screen at once.
        UIEffectManager.GetUIEffect(mSkill3UIEffect, LoadSkill7EffectComplete, mSkill7.transform.parent.parent);
    }

    private void LoadSkill7EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill7Effect", 1, UpLoadSkill7Effect, go);
    }

    private void UpLoadSkill7Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill7Effect");
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    // 回避元气回复
    private void PlaySkill8Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill8Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill3UIEffect, LoadSkill8EffectComplete, mSkill8.transform.parent.parent);
    }

    private void LoadSkill8EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill8Effect", 1, UpLoadSkill8Effect, go);
    }

    private void UpLoadSkill8Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill8Effect");
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    // 加速奔跑中
    private void PlaySkill9Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill9Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mFastRunEffect1, LoadSkill9EffectComplete, mFastEffectGo.transform);
    }

    private void LoadSkill9EffectComplete(GameObject go)
    {
        // Lifts the thumb canvas above the panel: with SortOrder 10 the canvas gets 15 and its
        // renderers get 16.
        thumpCanvas.sortingOrder = SortOrder + 5;
        GameTools.SetRendererOrder(thumpCanvas.gameObject, SortOrder + 6);
        // Kept in mJoyStickEff2 because UpLoadSkill9Effect ignores the timer argument and destroys
        // the effect through CollectJoystickEff2 instead.
        mJoyStickEff2 = go;
        TimerManager.Instance.AddOnceTimer("UpLoadSkill9Effect", 1, UpLoadSkill9Effect, go);
    }

    private void UpLoadSkill9Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill9Effect");
        CollectJoystickEff2();
    }

    // 待机状态
    private void PlaySkill10Effect()
    {
        // The idle effect is cached: the first call loads it, and later calls only reactivate the
        // same object.
        if (mJoyStickEff == null)
        {
            UIEffectManager.GetUIEffect(mFastRunEffect2, LoadSkill10EffectComplete, mJoyStickEffectGo.transform);
        }
        else
        {
            mJoyStickEff.gameObject.SetActive(true);
        }
    }

    private void LoadSkill10EffectComplete(GameObject go)
    {
        // If two loads overlap, the first object stays cached and the later one is just hidden.
        if (mJoyStickEff != null)
        {
            go.SetActive(false);
        }
        else
        {
            mJoyStickEff = go;
        }
        // Visibility follows sPressedFastRunBtn at load completion, so a button released during
        // the load leaves the effect hidden.
        if (!sPressedFastRunBtn)
        {
            mJoyStickEff.gameObject.SetActive(false);
        }
        else
        {
            mJoyStickEff.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only hides the cached idle effect so PlaySkill10Effect can reuse it, whereas
    /// CollectJoystickEff2 destroys its effect and clears the field.
    /// </summary>
    private void CollectJoystickEff()
    {
        if (mJoyStickEff != null)
        {
            mJoyStickEff.gameObject.SetActive(false);
        }
    }

    private void CollectJoystickEff2()
    {
        if (mJoyStickEff2 != null)
        {
            UIEffectManager.DestoryEffect(mJoyStickEff2);
            mJoyStickEff2 = null;
        }
    }

    private void OnEnemyDBM(object arg)
    {
        // The argument must be a boxed long; unboxing any other type throws InvalidCastException.
        long value = (long)arg;
        ShowDBM(value);
    }

    private void OnServerDBM(object arg)
    {
        long value = (long)arg;
        // The text entry keyed by the id holds "message,seconds"; for example "Watch out,2.5"
        // shows "Watch out" for 2.5 seconds, and entries without a comma are skipped.
        string text = TextData.GetText(value.ToString());
        if (string.IsNullOrEmpty(text))
            return;
        if (!text.Contains(","))
            return;
        string[] arr = text.Split(',');
        string tex = arr[0];
        float time = GameTools.FloatParse(arr[1]);
        mDBM.gameObject.SetActive(true);
        Transform bg = mDBM.Find("Bg");
        RectTransform rect = bg.GetComponent<RectTransform>();
        Text label = mDBM.Find("Text").GetComponent<Text>();
        label.text = tex;
        // The background is the text width plus 120, with a fixed height of 55.
        rect.sizeDelta = new Vector2(label.preferredWidth + 120, 55);
        // A box wider than 265 is shifted left by half the overflow: a width of 325 gives x = (265
        // - 325) / 2 = -30, at y 135.
        if (rect.sizeDelta.x > 265)
        {
            mDBM.GetComponent<RectTransform>().anchoredPosition = new Vector2((265 - rect.sizeDelta.x) / 2, 135);
        }
        else
        {
            mDBM.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 135);
        }
        StartCoroutine(HideDBM(time));
    }

    private void OnEnemySmallSkill(object arg)
    {
        long value = (long)arg;
        SkillInfo info = SkillData.GetSkillInfo(value);
        string path = info.mNameIconPath;
        mSmallSkill.gameObject.SetActive(true);
        mSmallSkill.SetImagePath(path, null);
        UGUITweenColor uguitween = mSmallSkill.GetComponent<UGUITweenColor>();
        // Stopping the tween with a reset before replaying lets a new announcement restart the 0.2
        // second color tween from its beginning.
        uguitween.Stop(true);
        uguitween.duration = 0.2f;
        uguitween.DoColor();
        StartCoroutine(OnShowEnemySmallSkill());
    }

    /// <summary>
    /// Uses the same layout as OnServerDBM, but the text comes from the skill's DBM key and the
    /// display time from DBMTime. Skills with an empty DBM show nothing.
    /// </summary>
    private void ShowDBM(long skillId)
    {
        SkillInfo info = SkillData.GetSkillInfo(skillId);
        if (string.IsNullOrEmpty(info.DBM))
            return;
        mDBM.gameObject.SetActive(true);
        Transform bg = mDBM.Find("Bg");
        RectTransform rect = bg.GetComponent<RectTransform>();
        string tex = TextData.GetText(info.DBM);
        Text text = mDBM.Find("Text").GetComponent<Text>();
        text.text = tex;
        rect.sizeDelta = new Vector2(text.preferredWidth + 120, 55);
        if (rect.sizeDelta.x > 265)
        {
            mDBM.GetComponent<RectTransform>().anchoredPosition = new Vector2((265 - rect.sizeDelta.x) / 2, 135);
        }
        else
        {
            mDBM.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 135);
        }
        StartCoroutine(HideDBM(info.DBMTime));
    }

    IEnumerator HideDBM(float time)
    {
        yield return new WaitForSeconds(time);
        mDBM.gameObject.SetActive(false);
    }

    IEnumerator OnShowEnemySmallSkill()
    {
        // The small-skill icon stays 5 seconds, then OnHideEnemySmallSkill fades it and hides it 4 seconds later, 9 seconds in all.
        yield return new WaitForSeconds(5);
        StartCoroutine(OnHideEnemySmallSkill());
    }

    private void OnEnemyBigSkill(object arg)
    {
        long value = (long)arg;
        SkillInfo info = SkillData.GetSkillInfo(value);
        string path = info.mNameIconPath;
        string path2 = info.mNameIconPath2;
        // Both banner images load asynchronously, and each completion callback sets its own flag.
        mBigSkill1.SetImagePath(path, LoadSkill1Complete);
        mBigSkill2.SetImagePath(path2, LoadSkill2Complete);
        StartCoroutine(OnHideEnemyBigSkill());
    }

    private void LoadSkill1Complete()
    {
        mLoad1Complete = true;
        CheckAllLoadComplete();
    }

    private void LoadSkill2Complete()
    {
        mLoad2Complete = true;
        CheckAllLoadComplete();
    }

    private void CheckAllLoadComplete()
    {
        // The banner is shown only after both images have loaded. The flags are reset first so
        // that the next announcement must again wait for both of its loads.
        if (mLoad1Complete && mLoad2Complete)
        {
            mLoad1Complete = false;
            mLoad2Complete = false;
            mBigSkill1.transform.parent.parent.gameObject.SetActive(true);
			// Playing from normalized time 0 restarts the banner animation, and Update(0) applies
			// its first frame at once instead of on the next animator tick.
			mBigSkill1.transform.parent.GetComponent<Animator>().Play("UI_boss_skilltext", -1, 0);
			mBigSkill1.transform.parent.GetComponent<Animator>().Update(0);
        }
    }

    IEnumerator OnHideEnemyBigSkill()
    {
        yield return new WaitForSeconds(3);
    }

    private void ResetAllSkillCD()
    {
        // Covers slots 0 to 4, because index 5 is skipped.
        for (int i = 0; i < 6; i++)
        {
            if (i == 5)
            {
                continue;
            }
            long skillId = GetSkillIdByIndex(i);
            if (skillId > 0)
            {
                if (!HasCDObj(skillId))
                {
                    CreateCD(skillId);
                }
                // Skills already cooling down keep their own timer. The others start a shared
                // cooldown of mAllSkillCD, which is passed as both the duration and the remaining
                // time.
                if (!mCDDic[skillId].InCD)
                {
                    StartCD(skillId, 0.0f, mAllSkillCD, mAllSkillCD);
                }
            }
        }
    }

    private void OnCreateRole_ChangeResource(object arg)
    {
        string param = (string)arg;
        // Skill data is left untouched in the two small-battle modes. Otherwise it is refreshed
        // 0.5 seconds later through DelaySetSkillData.
        if (mode == SceneMode.SmallBattPre || mode == SceneMode.SmallBattReal)
        {
            return;
        }
        StartCoroutine(DelaySetSkillData(param));
    }

    IEnumerator DelaySetSkillData(string param)
    {
        yield return new WaitForSeconds(0.5f);
        SetSkillData();
    }

    private void OnRoleChangeResource(object arg)
    {
        // A non-null arg switches the panel to a changed role described by ChangeRoleData, while
        // null restores the normal layout. The auto-fight list is emptied here because the loop
        // below rebuilds it.
        RecoveryAll();

        mAutoFightSkillIds.Clear();
        InitAttackData(arg);
        SetPartnerSkillData();
        if (arg != null)
        {
            mAngerImgBg.gameObject.SetActive(false);
            ChangeRoleData data = arg as ChangeRoleData;
            // An arg that is not a ChangeRoleData, or one with no Skills, returns here. This skips
            // the BuffComponent refresh at the end and leaves mIsChangeRole unchanged.
            if (data == null || string.IsNullOrEmpty(data.Skills))
            {
                return;
            }
            SetPartnerSkillSelect(data);
            // Entries 7 to 10 of the comma list map to slots 0 to 3, so entry 9 fills slot 2. The
            // list needs at least 11 entries, or the indexing throws.
            int start = 7;
            string[] skillIds = data.Skills.Split(',');
            for (int i = start; i < start + 4; i++)
            {
                long skillId = GameTools.LongParse(skillIds[i]);
                if (!mSkillIds.ContainsKey(i - start))
                {
                    mSkillIds.Add(i - start, skillId);
                }
                else
                {
                    mSkillIds[i - start] = skillId;
                }
                // A slot without a blank object still gets its id recorded but no icon or lock
                // update.
                if (mBlanks[i - start] == null)
                {
                    continue;
                }
                mBlanks[i - start].gameObject.SetActive(false);
                mIcons[i - start].gameObject.SetActive(true);
                // A slot id of zero or less shows the icon object but loads no image and is not
                // added to auto-fight.
                if (skillId > 0)
                {
                    if (!mAutoFightSkillIds.Contains(skillId))
                    {
                        mAutoFightSkillIds.Add(skillId);
                    }
                    SkillInfoDataItem info = SkillInfoData.GetSkillInfo(skillId);
                    if (info == null)
                    {
                        continue;
                    }
                    string path = info.IconPath;
                    // The slot index is passed as user data so SkillIconLoadOver knows which icon
                    // to fill.
                    IResManager.Instance.LoadAsset(path, SkillIconLoadOver, i - start, ".png");
                }
                // i - 7 is the same slot index as i - start, so this hides the lock of the current
                // slot.
                if (i - 7 >= 0 && mLocks[i - 7] != null)
                {
                    mLocks[i - 7].gameObject.SetActive(false);
                }
            }
            // Slots 4 and 5 always take the current role's stunt and roll ids.
            if (!mSkillIds.ContainsKey(4))
            {
                mSkillIds.Add(4, GetRole().mStuntId);
            }
            else
            {
                mSkillIds[4] = GetRole().mStuntId;
            }
            if (!mSkillIds.ContainsKey(5))
            {
                mSkillIds.Add(5, GetRole().mRollId);
            }
            else
            {
                mSkillIds[5] = GetRole().mRollId;
            }
            SetTakeOffSkillImage(data);
            CheckEnergy();

            mIsChangeRole = true;
        }
        else
        {
            // Undoes every deactivation and zero scale that CheckSkillVisible can apply, and
            // clears isNoRollBtn.
            isNoRollBtn = false;
            mJump.transform.parent.parent.gameObject.SetActive(true);
            mAttack.gameObject.SetActive(true);
            mAttackBg.transform.localScale = Vector3.one;
            mTrick.transform.gameObject.SetActive(true);
            mTrickBG.transform.gameObject.SetActive(true);
            mSkill7.transform.parent.parent.gameObject.SetActive(true);
            mSkill8.transform.parent.parent.gameObject.SetActive(true);
            mSkill9.transform.parent.parent.gameObject.SetActive(true);
            mSkill10.transform.parent.parent.gameObject.SetActive(true);
            mSkill1.transform.parent.parent.gameObject.SetActive(true);
            mSkill2.transform.parent.parent.gameObject.SetActive(true);
            mSkill3.transform.parent.parent.gameObject.SetActive(true);
            mSkill4.transform.parent.parent.gameObject.SetActive(true);
            mSkill6.transform.parent.parent.gameObject.SetActive(true);
            mAngerImg.gameObject.transform.localScale = Vector3.one;
            mAngerImgBg.gameObject.transform.localScale = Vector3.one;
            mAngerImgBg.gameObject.SetActive(true);

            GameTools.SafeActive(mSkillResume.gameObject, false);

            mIsChangeRole = false;
            SetSkillData();
            // 清理【回避帮助】/ 【回避反击】技能的替身配置
            SetTakeOffSkillImage(null);
        }
        
        // Runs after both the changed-role path and the restore path, so buff-driven cooldowns are
        // reapplied to the rebuilt buttons.
        if (GetRole().BuffComponent != null)
        {
            GetRole().BuffComponent.SetSkillCD();
        }
    }

    private void CheckEnergy()
    {
        // Only keys 0 to 2 have energy displays, and mEnergys is indexed by that key. Skills
        // without info are skipped.
        foreach (KeyValuePair<int, long> kvp in mSkillIds)
        {
            SkillInfo info = SkillData.GetSkillInfo(kvp.Value);
            if (info == null)
            {
                continue;
            }
            if (kvp.Key <= 2)
            {
                if (info.mHasEnergy)
                {
                    mEnergys[kvp.Key].gameObject.SetActive(true);
                    ChangeSkillEnergy(kvp.Value);
                }
                else
                {
                    mEnergys[kvp.Key].gameObject.SetActive(false);
                }
            }
        }
    }

    private void SetPartnerSkillSelect(ChangeRoleData data)
    {
        // A skill is picked only when none is selected yet (-1). A changed skill that matches
        // neither format id leaves the selection at -1.
        if (mSelectSkill != -1)
        {
            return;
        }
        long skillId = data.ChangeSkillId;
        if (skillId == mFormatSkillId1)
        {
            mSelectSkill = 7;
        }
        else if (skillId == mFormatSkillId2)
        {
            mSelectSkill = 8;
        }
    }

    /// <summary>
    /// Each flag, or each zero skill id, hides its control. The anger bar and attack background are
    /// hidden by zero scale rather than deactivation, the trick buttons are always hidden, and
    /// IsPartner hides skill 4 even when Skill04 is non-zero.
    /// </summary>
    private void CheckSkillVisible(ChangeRoleData data)
    {
        GameTools.SafeActive(mSkillResume.gameObject, data.IsQuitCR);
        mSkill12.transform.parent.parent.gameObject.SetActive(!data.IsNoGod);
        if (data.IsNoAngry)
        {
            mAngerImg.gameObject.transform.localScale = Vector3.zero;
            mAngerImgBg.gameObject.transform.localScale = Vector3.zero;
        }
        mJump.transform.parent.parent.gameObject.SetActive(!data.IsNoJump);
        mSkill1.transform.parent.parent.gameObject.SetActive(data.Skill01 != 0);
        mSkill2.transform.parent.parent.gameObject.SetActive(data.Skill02 != 0);
        mSkill3.transform.parent.parent.gameObject.SetActive(data.Skill03 != 0);
        mSkill4.transform.parent.parent.gameObject.SetActive(data.Skill04 != 0);
        mSkill6.transform.parent.parent.gameObject.SetActive(data.Roll != 0);
        mAttack.gameObject.SetActive(data.Attack01 != 0);
        if (data.Attack01 == 0)
        {
            mAttackBg.transform.localScale = Vector3.zero;
        }
        if (data.Roll == 0)
        {
            isNoRollBtn = true;
        }
        mTrick.transform.gameObject.SetActive(false);
        mTrickBG.transform.gameObject.SetActive(false);
        mSkill7.transform.parent.parent.gameObject.SetActive(!data.IsNoPartner);
        mSkill8.transform.parent.parent.gameObject.SetActive(!data.IsNoPartner);
        mSkill9.transform.parent.parent.gameObject.SetActive(!data.IsNoDrug);
        mSkill10.transform.parent.parent.gameObject.SetActive(!data.IsNoDrug);
        if (data.IsPartner)
        {
            mSkill4.transform.parent.parent.gameObject.SetActive(false);
        }
    }

    private void OnSetRedMedicine(object arg)
    {
        // RedSort lists item ids in order of preference. The first one with a count above zero
        // becomes the shortcut: for "101,,205", where 101 has a count of 0 and 205 has 3, the
        // shortcut is "205". Empty entries are skipped, and if nothing matches, the shortcut is
        // cleared.
        string str = PlayerPrefsManager.Instance.RedSort;
        string[] arr = str.Split(',');
        for (int i = 0; i < arr.Length; ++i)
        {
            if (!string.IsNullOrEmpty(arr[i]))
            {
                long damageId = GameTools.LongParse(arr[i]);
                int count = ViewPortManager.Instance.GetItemCountByItemId("2", damageId);
                if (count > 0)
                {
                    PlayerPrefsManager.Instance.RedShortCut = arr[i];
                    SetRedMedicineData();
                    return;
                }
            }
        }
        PlayerPrefsManager.Instance.RedShortCut = string.Empty;
        SetRedMedicineData();
    }

    private void OnSetBlueMedicine(object arg)
    {
        // Same selection as OnSetRedMedicine, using the blue preference order and shortcut.
        string str = PlayerPrefsManager.Instance.BlueSort;
        string[] arr = str.Split(',');
        for (int i = 0; i < arr.Length; ++i)
        {
            if (!string.IsNullOrEmpty(arr[i]))
            {
                long damageId = GameTools.LongParse(arr[i]);
                int count = ViewPortManager.Instance.GetItemCountByItemId("2", damageId);
                if (count > 0)
                {
                    PlayerPrefsManager.Instance.BlueShortCut = arr[i];
                    SetBlueMedicineData();
                    return;
                }
            }
        }
        PlayerPrefsManager.Instance.BlueShortCut = string.Empty;
        SetBlueMedicineData();
    }

    private void OnToolBoxCallBack(ViewEventType eventType, string obj_index, string name, string view_id)
    {
        // A changed medicine item only needs the displays refreshed, because the shortcut choice
        // stays the same.
        if (eventType == ViewEventType.CHANGE)
        {
            ViewItem item = ViewPortManager.Instance.GetViewItemData(view_id, GameTools.IntParse(obj_index));
            if (item == null)
            {
                return;
            }
            if (!ItemData.IsMedicineItem(item.itemId))
            {
                return;
            }
            SetRedMedicineData();
            SetBlueMedicineData();
        }
        // Records in mIsMedRemove whether the item about to go is a medicine, because the REMOVE
        // branch tests only this flag.
        if (eventType == ViewEventType.REMOVE_BEFORE)
        {
            ViewItem item = ViewPortManager.Instance.GetViewItemData(view_id, GameTools.IntParse(obj_index));
            if (item == null)
            {
                mIsMedRemove = false;
                return;
            }
            if (!ItemData.IsMedicineItem(item.itemId))
            {
                mIsMedRemove = false;
                return;
            }
            mIsMedRemove = true;
        }
        // After a medicine is removed, both shortcuts are picked again, because the removed item
        // may have been the current one.
        if (eventType == ViewEventType.REMOVE && mIsMedRemove == true)
        {
            OnSetRedMedicine(null);
            OnSetBlueMedicine(null);
        }
        // An added medicine can rank higher in the preference order, so both shortcuts are picked
        // again.
        if (eventType == ViewEventType.ADD)
        {
            ViewItem item = ViewPortManager.Instance.GetViewItemData(view_id, GameTools.IntParse(obj_index));
            if (item == null)
            {
                return;
            }
            if (!ItemData.IsMedicineItem(item.itemId))
            {
                return;
            }
            OnSetRedMedicine(null);
            OnSetBlueMedicine(null);
        }
    }

    private void OnRoleMutiSkill(object arg)
    {
        // The list must hold a boxed long skill id, a boxed long format skill id and an ObjID, in
        // that order. The map keeps the latest format id per skill, and each call overwrites
        // mMutiIdent.
        ArrayList list = arg as ArrayList;
        var skillId = (long)list[0];
        var formatSkillId = (long)list[1];
        mMutiIdent = (SysUtils.ObjID)list[2];
        if (!mMutiSkillId.ContainsKey(skillId))
        {
            mMutiSkillId.Add(skillId, formatSkillId);
        }
        else
        {
            mMutiSkillId[skillId] = formatSkillId;
        }
        SetSkillHigh(skillId);
    }

    void SetSkillHigh(long skillId)
    {
        // A skill without a highlight object is ignored. Otherwise the highlight is shown, and
        // DelayHideHigh hides it later.
        Transform high = GetSkillHigh(skillId);
        if (high != null)
        {
            high.gameObject.SetActive(true);
            StartCoroutine(DelayHideHigh(high));
        }
    }
}
