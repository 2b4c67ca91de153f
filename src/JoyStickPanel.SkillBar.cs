/*
 * Keeps the skill bar of the joystick panel in step with the player's data object: it reads the
 * role's properties and the "skill_genre_record" and "SkillColumnRecord" tables, then sets lock,
 * blank and icon visibility per slot. It also fills the slot-to-skill map mSkillIds, the
 * auto-fight list mAutoFightSkillIds, a per-skill level cache and the anger gauge. Level, exp,
 * tricks, formation, carry-object and view callbacks re-run SetSkillData or SetPartnerSkillData
 * and then call BuffComponent.SetSkillCD, so cooldowns are reapplied to the rebuilt slots. Icons
 * load asynchronously, and each load passes an integer index back to SkillIconLoadOver; that index
 * matches the mSkillIds key of the slot. Carrying an object swaps the attack button for a throw
 * button, and OnThrow turns the throw into a custom server command. Buff-driven UI effects are
 * held in mSkillUIEffectDic by skill id, and an older entry is destroyed whenever a new one
 * replaces it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using BrilaNo.Interface;
using SysUtils;
using UnityEngine;

public partial class JoyStickPanel : IView
{
    /// <summary>
    /// Plays a move effect from just above the role's on-screen position to the icon of the given
    /// slot. It returns early without a camera or a role, because the role's world position must be
    /// projected through that camera first.
    /// </summary>
    private void PlayGetSkillUIEffect(int index, string path)
    {
        if (CameraManager.Instance.mCurrentCamera == null || UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }

        var icon = this.mIcons[index].transform as RectTransform;
        var pos = CameraManager.Instance.mCurrentCamera.WorldToScreenPoint(UnitObjectManager.Instance.mRoleObject.Position);
        var canvas = GetComponentInChildren<Canvas>();
        Vector2 viewPos;
        // The world position becomes a screen point and then a point local to the icon's rect. The
        // canvas's worldCamera is passed because Unity expects null there for an overlay canvas
        // and the rendering camera otherwise.
        var isIn = RectTransformUtility.ScreenPointToLocalPointInRectangle(icon, pos, canvas.worldCamera, out viewPos);
        // Lifts the start point 100 local units so the effect starts above the role rather than on
        // it.
        viewPos.y += 100;
      
        UIEffectPlayManager.Instance.PlayUIMoveEffect(
            GameTools.StringBuilder(ResourcesDefine.mUIEffectPath,"UI_ZJM_huodejineng_1"), this.mIcons[index].transform, 0, 0.5f, viewPos, icon.anchoredPosition, path);
    }

    /// <summary>
    /// Only view ids "40" and "6" trigger a refresh, and any other id is ignored. "40" rebuilds the
    /// main slots, "6" rebuilds the partner skills, and both reapply cooldowns afterwards so the
    /// new slot contents get their timers. The event type, index and name arguments are not read.
    /// </summary>
    private void OnSkillViewCallBack(ViewEventType eventType, string obj_index, string name, string view_id)
    {
        if (view_id == "40")
        {
            this.SetSkillData();
            this.GetRole().BuffComponent.SetSkillCD();
        }
        else if(view_id =="6")
        {
            this.SetPartnerSkillData();
            this.GetRole().BuffComponent.SetSkillCD();
        }
    }

    /// <summary>
    /// Runs on each player level change. In scene "10610000" it only hides the trick widgets and
    /// stops. Elsewhere it shows them once the role reaches the level of unlock item 3, then
    /// rebuilds slots, cooldowns, the partner button, the medicine buttons and the progress bar.
    /// </summary>
    private void OnPlayerLevelChange(IGameSceneObj sceneObj)
    {
        if (LoadingManager.Instance.CurrentSceneName == "10610000")
        {
            this.mTrick.gameObject.SetActive(false);
            this.mTrickBG.transform.gameObject.SetActive(false);
            return;
        }
        var unlockItem = UnLockData.GetUnLockItemDataByUnLockId(3);
        // Strict comparison: with an unlock level of 15, a level-14 role keeps the trick widgets
        // hidden and a level-15 role shows them.
        if (unlockItem.level > GetRole().Level)
        {
            this.mTrick.gameObject.SetActive(false);
            this.mTrickBG.transform.gameObject.SetActive(false);
        }
        else
        {
            this.mTrick.gameObject.SetActive(true);
            this.mTrickBG.transform.gameObject.SetActive(true);
        }
        // A carrier role gets the trick visibility update but none of the slot or progress
        // refreshes below.
        if (GetRole().mIsCarrier)
        {
            return;
        }
        this.SetSkillData();
        this.GetRole().BuffComponent.SetSkillCD();
        this.SetPartnerBtnVisible();
        UnLockMedicine();
        //设置进度条
        this.SetProgress();
    }

    /// <summary>
    /// Shows the two medicine slot objects together once the role's "Level" property reaches the
    /// integer in game data "OpenMedicineBtn". For example, with a requirement of 20, level 20
    /// shows them and level 19 hides them. A missing role or data object leaves them as they were.
    /// </summary>
    private void UnLockMedicine()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }
        if(UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }
        var curLevel = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
        var levelNeed = GameTools.IntParse(GameData.GetGameData("OpenMedicineBtn"));
        if (curLevel >= levelNeed)
        {
            mSkillObj9.gameObject.SetActive(true);
            mSkillObj10.gameObject.SetActive(true);
        } else {
            mSkillObj9.gameObject.SetActive(false);
            mSkillObj10.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only the progress bar depends on experience, so nothing else is refreshed.
    /// </summary>
    private void OnPlayerExpChange(IGameSceneObj sceneObj)
    {
        this.SetProgress();
    }

    /// <summary>
    /// mAllSkillCDTrick is copied into mAllSkillCD before the rebuild, so the SetSkillCD call that
    /// follows sees the replaced value.
    /// </summary>
    private void OnPlayerTricksChange(IGameSceneObj sceneObj)
    {
        mAllSkillCD = mAllSkillCDTrick;
        this.SetSkillData();
        if (this.GetRole().BuffComponent != null)
        {
            this.GetRole().BuffComponent.SetSkillCD();
        }
        int skillGenre = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("SkillGenre");
        int job = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Job");
        // The anger skill is looked up by job and "SkillGenre"; when no entry exists, the anger
        // icon keeps its previous image.
        var skillAngerInfo = SkillInfoData.GetSkillAngerInfo(job, skillGenre);
        if (skillAngerInfo != null)
        {
            long skillId = skillAngerInfo.SkillID;
            var skillInfo = SkillInfoData.GetSkillInfo(skillId);
            mAngerIcon.SetImagePath(skillInfo.IconPath);
        }
    }

    /// <summary>
    /// A formation change affects only the partner skills, so the main slots are not rebuilt.
    /// </summary>
    private void OnPlayerFormatChange(IGameSceneObj sceneObj)
    {
        this.SetPartnerSkillData();
        this.GetRole().BuffComponent.SetSkillCD();
    }

    private void OnCarryObjChange(IGameSceneObj sceneObj)
    {
        this.CarryObjOperate();
    }

    /// <summary>
    /// Has three outcomes. With no role data, or when nothing is carried, the attack button is
    /// shown, the throw button is hidden and mSpecialSkillId is 0. When the carried unit's NPC
    /// config has CarryType 1, the throw button replaces attack and takes that NPC's special skill.
    /// If the carried unit or its config is missing, or CarryType is not 1, it returns and leaves
    /// the buttons untouched.
    /// </summary>
    public void CarryObjOperate()
    {
        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            this.mAttack.gameObject.SetActive(true);
            this.mThrowBtn.gameObject.SetActive(false);
            this.mSpecialSkillId = 0;
            return;
        }
        ObjID carryObj = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropObject("CarryObject");
        if (!carryObj.IsNull())
        {
            var unit = UnitObjectManager.Instance.FindUnitObject(carryObj);
            if (unit == null)
            {
                return;
            }
            var npc = NpcData.GetNpcItem(unit.ConfigId);
            if (npc == null || npc.CarryType != 1)
            {
                return;
            }
            this.mThrowBtn.gameObject.SetActive(true);
            this.mAttack.gameObject.SetActive(false);
            this.mSpecialSkillId = npc.SpecialSkillId;
            var iconPath = SkillInfoData.GetSkillInfo(mSpecialSkillId).IconPath;
            // Index -2 is handed back to SkillIconLoadOver for the throw icon, which keeps it
            // apart from slot indices 0–11 and from -1 used for the attack icon.
            IResManager.Instance.LoadAsset(iconPath, this.SkillIconLoadOver, -2, ".png", true);
        }
        else
        {
            this.mSpecialSkillId = 0;
            this.mAttack.gameObject.SetActive(true);
            this.mThrowBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Ends an aimed throw. The range stick gives the aim position, and the role turns towards it
    /// when the special skill has a range type above 0. The buttons are then restored, control is
    /// locked with reason PlayerThrowObj and the role stops. Finally a custom command 467 carries
    /// interface id 12, the carried object and the role's yaw.
    /// </summary>
    private void OnThrow()
    {
        HideStickRange();
        Vector3 position = Vector3.zero;
        int skillRangeType = 0;
        if (GetRole() != null)
        {
            position = GetRole().SetSkillRangeStickOver();
            skillRangeType = GetSkillRangeType(mSpecialSkillId);
            if (skillRangeType > 0)
            {
                GetRole().Turn2Target(position);
            }
        }
        // The cancel check comes after the aim step, so a cancelled throw still turns the role but
        // keeps the throw button and special skill id for another try.
        if (mIsCancelSkill)
        {
            return;
        }
        this.mThrowBtn.gameObject.SetActive(false);
        this.mSpecialSkillId = 0;		
        this.mAttack.gameObject.SetActive(true);
        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }   
        ClientEventManager.Instance.DispatchEvent("ThrowObj", null);
        RoleControlManager.Instance.SetUnControl(EUnControlReason.PlayerThrowObj);
        UnitObjectManager.Instance.mRoleObject.Stop();
        // Only a ranged special skill, one whose range type is above 0, goes to the battle manager
        // with the aimed position.
        if (skillRangeType > 0)
        {
            ClientBattleManager.Instance.ReleaseSkillWithParams(GetRole(), position, mSpecialSkillId);
        }
        const int iFace = 12;
        // "CarryObject" is read from the data object again here, after the UI reset, so the
        // command names the object the role still holds.
        ObjID carryObjID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropObject("CarryObject");
        Quaternion buffRotation = UnitObjectManager.Instance.mRoleObject.Rotation;
        Vector3 carriedObjEuler = buffRotation.eulerAngles;
        // eulerAngles.y lies in [0, 360), so the value sent lies in [0, 2π); for example a yaw of
        // 90° is sent as about 1.5708.
        float carriedObjRotation = carriedObjEuler.y * Mathf.Deg2Rad;    //单位弧度（0 ~ 2π）
        // The values are appended in this order: interface id, thrown object, rotation.
        var command = VarList.GetVarList();
        command.AddInt(iFace); //接口对应ID
        command.AddObject(carryObjID);    //被扔的物品ID
        command.AddFloat(carriedObjRotation);
        GameCommand.SendCustom(467, command);
        UnitObjectManager.Instance.mRoleObject.isLiftState = false;
    }

    /// <summary>
    /// Loads the icons of the attack, roll and stunt skills. When changeData is a ChangeRoleData,
    /// its Attack01 first replaces mAttackId, and any other object is ignored. Indices 5 and 4
    /// match the mSkillIds keys that SetSkillData gives the roll and stunt skills, and -1 marks the
    /// attack icon.
    /// </summary>
    private void InitAttackData(object changeData = null)
    {
        if (changeData != null)
        {
            var changeRoleData = changeData as ChangeRoleData;
            if (changeRoleData != null)
            {
                GetRole().mAttackId = changeRoleData.Attack01;
            }
        }
        var configAttack = SkillInfoData.GetSkillInfo(GetRole().mAttackId);
        if (configAttack != null)
        {
            var iconPath = configAttack.IconPath;
            IResManager.Instance.LoadAsset(iconPath, this.SkillIconLoadOver, -1, ".png", true);
        }
        var stunt = SkillInfoData.GetSkillInfo(GetRole().mRollId);
        if (stunt != null)
        {
            var rollIconPath = SkillInfoData.GetSkillInfo(GetRole().mRollId).IconPath;
            IResManager.Instance.LoadAsset(rollIconPath, this.SkillIconLoadOver, 5, ".png", true);
        }
        var weiShu = SkillInfoData.GetSkillInfo(GetRole().mStuntId);
        if (weiShu != null)
        {
            var stuntIconPath = SkillInfoData.GetSkillInfo(GetRole().mStuntId).IconPath;
            IResManager.Instance.LoadAsset(stuntIconPath, this.SkillIconLoadOver, 4, ".png", true);
        }
    }

    //缓存技能等级信息
    private void SetSkillLevel(long skillId)
    {
        // Looks up the record row keyed by skillId*100 + genre*10 + tricks, for example skill
        // 1234, genre 2 and tricks 3 give 123423. Keys stay distinct only while genre and tricks
        // are each 0–9. When no row matches, the cache is left unchanged, so an earlier level or
        // the default from GetSkillLevel still applies.
        int skillGenre = GetRole().DataObject.QueryPropInt("SkillGenre");
        int oldTricks = GetRole().DataObject.QueryPropInt("Tricks");

        Var var = new Var();
        var.SetInt64(skillId * 100 + skillGenre * 10 + oldTricks);
        int row = GetRole().DataObject.FindRecordRow("skill_genre_record", 0, var);
        if (row >= 0)
        {
            // Column 1 holds the level as a byte, so cached levels range from 0 to 255.
            int skillLevel = GetRole().DataObject.QueryRecordByte("skill_genre_record", row, 1);
            if (mSkillLevels.ContainsKey(skillId))
            {
                mSkillLevels[skillId] = skillLevel;
            }
            else
            {
                mSkillLevels.Add(skillId, skillLevel);
            }
        }
    }

    /// <summary>
    /// Skills never cached report level 1.
    /// </summary>
    public int GetSkillLevel(long skillId)
    {
        if (mSkillLevels.ContainsKey(skillId))
        {
            return mSkillLevels[skillId];
        }
        return 1;
    }

    /// <summary>
    /// Rebuilds the main skill bar from the role's data. A changed role outside scene "10610000",
    /// or any transfiguration config, hands control to OnRoleChangeResource and skips everything
    /// else. Otherwise it refreshes slots 11–12 and then 1–4, fixes the mSkillIds entries 4, 5, 10
    /// and 11, and rebuilds the auto-fight list. It ends with the energy and anger displays.
    /// </summary>
    private void SetSkillData()
    {
        ChangeRoleData changeData = null;
        if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject != null)
        {
            var transStr = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("TransfigurationModel");
            changeData = SkillData.GetChangeRoleInfo(GameTools.LongParse(transStr.ToString()));
        }
        // This branch needs only the flag, so it runs even when no transfiguration config was
        // found; in scene "10610000" only the check below can route to OnRoleChangeResource.
        if (mIsChangeRole && LoadingManager.Instance.CurrentSceneName != "10610000")
        {
            OnRoleChangeResource(changeData);
            return;
        }
        if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.DataObject != null && changeData != null)
        {
                OnRoleChangeResource(changeData);
                return;    
        }
        // Restoring the bar and clearing the auto-fight list first keeps ids from a previous genre
        // or trick set from surviving the rebuild.
        RecoveryAll();
        mAutoFightSkillIds.Clear();
        int myLevel = UnitObjectManager.Instance.mRoleObject.Level;
        int skillGenre = GetRole().DataObject.QueryPropInt("SkillGenre");
        int tricks = GetRole().DataObject.QueryPropInt("Tricks");
        if (skillGenre == 0) 
        {
            skillGenre = 1;//默认基础系
        }
        // The sprite name is built from "jn" and the current tricks value.
        mTrick.GetComponent<UGUISpriteName>().SpriteName = GameTools.StringBuilder("jn",tricks);
        long angerId = 0;
        // Genre 1 uses mAngerId1 and every other genre uses mAngerId2; a genre of 0 has already
        // been mapped to 1 above.
        if (skillGenre == 1)
        {
            angerId = GetRole().mAngerId1;
        }
        else
        {
            angerId = GetRole().mAngerId2;
        }
        // Slots 11 and 12 use array index i-1, so 10 and 11, the same keys later used in mSkillIds
        // and for their icon loads. mAngerLock is only ever cleared here and never set back to
        // true.
        for (int i = 11; i <= 12; i++)
        {
            var skillCfg = SkillInfoData.GetSkillEquipData(i);
            if (skillCfg == null)
            {
                continue;
            }
            if (skillCfg.UnLocalLevel > myLevel)
            {
                this.mLocks[i - 1].gameObject.SetActive(true);
                this.mBlanks[i - 1].gameObject.SetActive(false);
                this.mIcons[i - 1].gameObject.SetActive(false);
            }
            else
            {
                if (i == 11)
                {
                    mAngerLock = false;
                }
                this.mLocks[i - 1].gameObject.SetActive(false);
                this.mIcons[i - 1].gameObject.SetActive(true);
            }
        }
        bool findRecord = GetRole().DataObject.FindRecord("SkillColumnRecord");
        if (findRecord)
        {
            Var var = Var.zero;
            // The SkillColumnRecord key is genre*10 + tricks, for example 12 for genre 1 with
            // tricks 2. Column 5 holds the anger skill, and mAngerEquip is only switched on here.
            var.SetInt(skillGenre * 10 + tricks);
            int row = GetRole().DataObject.FindRecordRow("SkillColumnRecord", 0, var);
            if (row >= 0)
            {
                long angerSkillId = GetRole().DataObject.QueryRecordInt64("SkillColumnRecord", row, 5);//怒技
                if (angerSkillId > 0)
                {
                    mAngerEquip = true;
                }
            }
        }
        // Slots 1–4 map to indices 0–3 in the lock, blank and icon arrays and in mSkillIds.
        for (int i = 1; i <= 4; i++)
        {
            var skillCfg = SkillInfoData.GetSkillEquipData(i);
            bool lockSkill = skillCfg.UnLocalLevel > myLevel;
            if (lockSkill)
            {
                this.mLocks[i - 1].gameObject.SetActive(true);
                this.mBlanks[i - 1].gameObject.SetActive(false);
                this.mIcons[i - 1].gameObject.SetActive(false);
            }
            else
            {
                this.mLocks[i - 1].gameObject.SetActive(false);
                this.mIcons[i - 1].gameObject.SetActive(true);
            }
            long skillId = -1;
            if (findRecord)
            {
                Var var = Var.zero;
                var.SetInt(skillGenre * 10 + tricks);
                int row = GetRole().DataObject.FindRecordRow("SkillColumnRecord", 0, var);
                if (row >= 0)
                {
                    skillId = GetRole().DataObject.QueryRecordInt64("SkillColumnRecord", row, i);//技能栏
                }
                else
                {
                    // When no row matches the current genre and tricks, row 0 fills the slots
                    // instead. Without the record at all, skillId stays -1 and the slot shows as
                    // blank with id 0.
                    skillId = GetRole().DataObject.QueryRecordInt64("SkillColumnRecord", 0, i);
                }
            }
            if (skillId > 0)
            {
                this.mBlanks[i - 1].gameObject.SetActive(false);
                this.mIcons[i - 1].gameObject.SetActive(true);
                if (!mSkillIds.ContainsKey(i - 1))
                {
                    mSkillIds.Add(i - 1, skillId);
                }
                else
                {
                    mSkillIds[i - 1] = skillId;
                }
                if (!mAutoFightSkillIds.Contains(skillId))
                {
                    mAutoFightSkillIds.Add(skillId);
                }
            }
            else
            {
                this.mBlanks[i - 1].gameObject.SetActive(true);
                this.mIcons[i - 1].gameObject.SetActive(false);
                if (!mSkillIds.ContainsKey(i - 1))
                {
                    mSkillIds.Add(i - 1, 0);
                }
                else
                {
                    mSkillIds[i - 1] = 0;
                }
            }
            // A skill with no config returns from the whole method, so later slots, the fixed
            // mSkillIds entries and the energy and anger refresh are all skipped.
            if (skillId > 0)
            {
                SetSkillLevel(skillId);
                var configSkill = SkillInfoData.GetSkillInfo(skillId);
                if (configSkill == null)
                {
                    return;
                }
                var iconPath = configSkill.IconPath;
                IResManager.Instance.LoadAsset(iconPath, this.SkillIconLoadOver, i - 1, ".png", true);
            }
        }
        
        // Fixed keys: 4 is the stunt, 5 the roll, 10 the anger skill and 11 the artifact skill,
        // next to keys 0–3 for the equipped slots.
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
        if (!mSkillIds.ContainsKey(10))
        {
            mSkillIds.Add(10, angerId);
        }
        else
        {
            mSkillIds[10] = angerId;
        }
        if (!mSkillIds.ContainsKey(11))
        {
            mSkillIds.Add(11, GetRole().mArtifactId);
        }
        else
        {
            mSkillIds[11] = GetRole().mArtifactId;
        }
        // The anger and artifact skills join auto fight only once slots 11 and 12 are unlocked;
        // for example, an unlock level of 30 excludes them at level 29.
        if (angerId > 0 && !mAutoFightSkillIds.Contains(angerId))
        {
            var skillCfg = SkillInfoData.GetSkillEquipData(11);
            bool lockSkill = skillCfg.UnLocalLevel > myLevel;
            if (!lockSkill)
            {
                mAutoFightSkillIds.Add(angerId);
            }
        }
        if (GetRole().mArtifactId > 0 && !mAutoFightSkillIds.Contains(GetRole().mArtifactId))
        {
            var skillCfg = SkillInfoData.GetSkillEquipData(12);
            bool lockSkill = skillCfg.UnLocalLevel > myLevel;
            if (!lockSkill)
            {            
                mAutoFightSkillIds.Add(GetRole().mArtifactId);
            }
        }     
        // The anger button is shown only when unlocked and equipped, but its icon loads whenever
        // an anger id exists. ChangeSkillAnger, called at the end, hides the button again while
        // anger is not full.
        if (angerId == 0)
        {
            this.mSkill11.transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            if (!mAngerLock && mAngerEquip) {
                this.mSkill11.transform.parent.parent.gameObject.SetActive(true);
                StartCoroutine(DelayPlaySkill11AppearEffect());
            }
            var skill11Cfg = SkillInfoData.GetSkillInfo(angerId);
            var iconPath = skill11Cfg.IconPath;
            IResManager.Instance.LoadAsset(iconPath, this.SkillIconLoadOver, 10, ".png", true);
        }
        if (GetRole().mArtifactId == 0)
        {
            this.mSkill12.transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            this.mSkill12.transform.parent.parent.gameObject.SetActive(true);
            var artSkill = SkillInfoData.GetSkillInfo(GetRole().mArtifactId);
            var iconPath = artSkill.IconPath;
            IResManager.Instance.LoadAsset(iconPath, this.SkillIconLoadOver, 11, ".png", true);
        }
        // Formation skills are added last and are not subject to any slot lock.
        if (mFormatSkillId1 > 0 && !mAutoFightSkillIds.Contains(mFormatSkillId1))
        {
            mAutoFightSkillIds.Add(mFormatSkillId1);
        }
        if (mFormatSkillId2 > 0 && !mAutoFightSkillIds.Contains(mFormatSkillId2))
        {
            mAutoFightSkillIds.Add(mFormatSkillId2);
        }
        // These run last so they read the rebuilt lock, equip and slot state.
        this.CheckEnergy();
        this.ChangeSkillAnger(null);
    }

    /// <summary>
    /// Updates the anger gauge and the anger skill button. The gauge is visible only when the anger
    /// slot is unlocked and equipped. The button stays hidden until "Ang" reaches "MaxAng" +
    /// "MaxAngAdd", and at that point it appears with its effect unless the role is in
    /// changed-resource state.
    /// </summary>
    private void ChangeSkillAnger(object obj)
    {
        if (LoadingManager.Instance.CurrentSceneName == "10610000")
        {
            return;
        }
        int angerValue = GetRole().DataObject.QueryPropInt("Ang");
        int maxAngerValue = GetRole().DataObject.QueryPropInt("MaxAng");
        int maxAngAddValue = GetRole().DataObject.QueryPropInt("MaxAngAdd");
        if (mAngerLock || !mAngerEquip)
        {
            this.mAngerImg.gameObject.SetActive(false);
            this.mAngerImgBg.gameObject.SetActive(false);            
        }
        else
        {
            this.mAngerImg.gameObject.SetActive(true);
            this.mAngerImgBg.gameObject.SetActive(true);
        }
        if (angerValue < maxAngerValue + maxAngAddValue)
        {
            this.mSkill11.transform.parent.parent.gameObject.SetActive(false);
        }
        else if(!mAngerLock && mAngerEquip && !GetRole().ChangeResource)
        {
            this.mSkill11.transform.parent.parent.gameObject.SetActive(true);
            this.PlaySkill11AppearEffect(true);
        }
        // The zero guard applies only to the fill below; the full check above already used the raw
        // maximum, so with both maxima at 0 and anger 0 the button counts as full.
        if (maxAngerValue == 0)
        {
            maxAngerValue = 1;
        }
        // Dividing by 0.98 fills the image completely at 98% anger. For example, 49 of 100 gives
        // 0.5, and Unity clamps fillAmount to [0, 1].
        float per = (float)angerValue / (float)(maxAngerValue + maxAngAddValue);
        mAngerImg.fillAmount = per / 0.98f;
        if (mAngerImg.fillAmount <= 0)
        {
            mAngerImgBg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// For slots 0–3 it matches each buff against the slot's skill id. A star buff lights the
    /// slot's "buff" children "1" to "4" up to its layer count, and an effect buff plays the
    /// skill's UI effect for the buff's duration. Slots with no matching star buff hide their
    /// marker, and slots with no effect buff destroy any stored effect.
    /// </summary>
    private void OnShowRoleBuffSkillUI(object obj)
    {
        var buffs = GetRole().BuffComponent.GetAllBuffList();
        for (int indexbtn = 0; indexbtn < 4; indexbtn++)
        {
            long skillid = this.GetSkillIdByIndex(indexbtn);
            if (skillid == 0)
            {
                continue;
            }
            bool scount = false;
            bool effectUI = false;
            for (int j = 0; j < buffs.Count; j++)
            {
                var buff = buffs[j];
                if (buff == null)
                {
                    continue;
                }
                if (buff.mBuffInfo.mUIStarSkillId > 0 && buff.mBuffInfo.mUIStarSkillId == skillid)
                {
                    scount = true;
                    int lay = buff.Lay;
                    var trans = GetSkillBuffTransByIndex(indexbtn);
                    if (trans != null)
                    {
                        trans.gameObject.SetActive(true);
                        for (int i = 1; i <= 4; i++)
                        {
                            // For example, layer count 2 turns on "1" and "2" and turns off "3"
                            // and "4"; counts above 4 light all four.
                            if (i <= lay)
                            {
                                trans.Find(i.ToString()).gameObject.SetActive(true);
                            }
                            else
                            {
                                trans.Find(i.ToString()).gameObject.SetActive(false);
                            }
                        }
                    }
                }
                if (buff.mBuffInfo.mUIEffectSkillId1 == skillid || buff.mBuffInfo.mUIEffectSkillId2 == skillid)
                {
                    effectUI = true;
                    // Each call replaces any effect already stored for this skill, so repeated
                    // events restart it with the buff's current remaining time.
                    PlaySkillUIEffect(skillid, buff.ContinueTime);
                }
            }
            if (!scount)
            {
                var trans = GetSkillBuffTransByIndex(indexbtn);
                if (trans != null && trans.gameObject.activeSelf)
                {
                    trans.gameObject.SetActive(false);
                }
            }
            if (!effectUI)
            {
                if (mSkillUIEffectDic.ContainsKey(skillid))
                {
                    var go = mSkillUIEffectDic[skillid];
                    mSkillUIEffectDic.Remove(skillid);
                    UIEffectManager.DestoryEffect(go);
                }
            }
        }
    }

    /// <summary>
    /// Only indices 0–2 have a "buff" child under the skill object's grandparent; every other index
    /// returns null and gets no star marker.
    /// </summary>
    private Transform GetSkillBuffTransByIndex(int index)
    {
        Transform normalSkill = null;
        if (index == 0)
        {
            normalSkill = this.mSkill1.transform.parent.parent.Find("buff");
        }
        else if (index == 1)
        {
            normalSkill = this.mSkill2.transform.parent.parent.Find("buff");
        }
        else if (index == 2)
        {
            normalSkill = this.mSkill3.transform.parent.parent.Find("buff");
        }
        return normalSkill;
    }

    /// <summary>
    /// Destroys any stored effect for the skill, then loads the one named by the skill's mUIEffect
    /// under the slot's grandparent. Slots outside 0–2 get a null parent, and an empty effect name
    /// loads nothing. The skill id and duration travel to the load callback in an ArrayList.
    /// </summary>
    private void PlaySkillUIEffect(long skillId, float time)
    {
        if (mSkillUIEffectDic.ContainsKey(skillId))
        {
            var go = mSkillUIEffectDic[skillId];
            mSkillUIEffectDic.Remove(skillId);
            UIEffectManager.DestoryEffect(go);
        }
        var skillInfo = SkillData.GetSkillInfo(skillId);
        if (skillInfo == null)
        {
            return;
        }
        int index = GetIndexBySkillId(skillId);
        Transform parent = null;
        if (index == 0)
        {
            parent = this.mSkill1.transform.parent.parent;
        }
        else if (index == 1)
        {
            parent = this.mSkill2.transform.parent.parent;
        }
        else if (index == 2)
        {
            parent = this.mSkill3.transform.parent.parent;
        }

        if (!string.IsNullOrEmpty(skillInfo.mUIEffect))
        {
            // The values are boxed as long and float, which are the exact types the callback
            // unboxes them as.
            ArrayList arList = new ArrayList();
            arList.Add(skillId);
            arList.Add(time);
            UIEffectManager.GetUIEffect(skillInfo.mUIEffect, LoadSkillUIEffectComplete, parent, false, arList);
        }
    }

    private void LoadSkillUIEffectComplete(GameObject go, object obj)
    {
        var arList = obj as ArrayList;
        long skillId = (long)arList[0];
        float time = (float)arList[1];
        // An effect already stored for the skill is destroyed and replaced by the newly loaded
        // one.
        if (mSkillUIEffectDic.ContainsKey(skillId))
        {
            UIEffectManager.DestoryEffect(mSkillUIEffectDic[skillId]);
        }
        mSkillUIEffectDic[skillId] = go;
        // For example, a buff of 3 seconds schedules removal after 3 seconds. Shorter effects stay
        // stored until OnShowRoleBuffSkillUI or a later PlaySkillUIEffect removes them.
        if (time > 0.5f)//buff时间为0.5秒及以下的，手动spine
        {
            StartCoroutine(DelayDestroyUIEffect(skillId, time));
        }
    }

    /// <summary>
    /// The lookup is by skill id only, so whatever effect is stored under that id when the wait
    /// ends is the one removed.
    /// </summary>
    private IEnumerator DelayDestroyUIEffect(long skillId, float t)
    {
        yield return new UnityEngine.WaitForSeconds(t);
        if (mSkillUIEffectDic.ContainsKey(skillId))
        {
            var go = mSkillUIEffectDic[skillId];
            mSkillUIEffectDic.Remove(skillId);
            UIEffectManager.DestoryEffect(go);
        }
    }

    /// <summary>
    /// With no role, or in MusouRun state, the pressed flag is cleared, and both fast-run objects
    /// are hidden if the rect is showing. Otherwise the trigger is shown, and an already active
    /// trigger is left alone.
    /// </summary>
    private void OnShowFastRunButton(object obj)
    {
        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.LogicState == (byte)GameDefine.LogicState.MusouRun)
        {
            sPressedFastRunBtn = false;
            if (mFastRunRect.gameObject.activeSelf)
            {
                this.mFastRunTrigger.gameObject.SetActive(false);
                this.mFastRunRect.gameObject.SetActive(false);
            }
            return;
        }
        if (this.mFastRunTrigger.gameObject.activeSelf)
        {
            return;
        }
        this.mFastRunTrigger.gameObject.SetActive(true);
    }

    /// <summary>
    /// Lights the first active energy group according to "SkillStar": 0 to 3 stars switch children
    /// "1" to "3" on in order, so 2 turns on "1" and "2". Any other value, or no active group,
    /// changes nothing.
    /// </summary>
    private void ChangeSkillEnergy(object obj)
    {
        int skillEnergy = GetRole().DataObject.QueryPropInt("SkillStar");
        Transform energyTrans = null;
        for (int i = 0; i < mEnergys.Count; i++)
        {
            if (mEnergys[i].gameObject.activeSelf)
            {
                energyTrans = mEnergys[i];
                break;
            }
        }
        if (energyTrans != null)
        {
            switch (skillEnergy)
            {
                case 0:
                    energyTrans.Find("1").gameObject.SetActive(false);
                    energyTrans.Find("2").gameObject.SetActive(false);
                    energyTrans.Find("3").gameObject.SetActive(false);
                    break;
                case 1:
                    energyTrans.Find("1").gameObject.SetActive(true);
                    energyTrans.Find("2").gameObject.SetActive(false);
                    energyTrans.Find("3").gameObject.SetActive(false);
                    break;
                case 2:
                    energyTrans.Find("1").gameObject.SetActive(true);
                    energyTrans.Find("2").gameObject.SetActive(true);
                    energyTrans.Find("3").gameObject.SetActive(false);
                    break;
                case 3:
                    energyTrans.Find("1").gameObject.SetActive(true);
                    energyTrans.Find("2").gameObject.SetActive(true);
                    energyTrans.Find("3").gameObject.SetActive(true);
                    break;
            }
        }
    }
}
