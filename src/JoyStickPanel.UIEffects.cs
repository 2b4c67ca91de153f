using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using XLua;
#if UNITY_ANDROID
using UnityEngine.UI;
#endif

public partial class JoyStickPanel : IView
{
    void OnPadMoveEnd()
    {
        mPadMove = false;
        CameraManager.Instance.CameraMoveEnd();
    }

    void OnPadPressUp()
    {
        if (Vector3.Distance(mLastPos, Input.mousePosition) < 5)
        {
            RoleControlManager.Instance.RayCastUnit();
        }
    }

    void CheckCD()
    {
        if (mCDDic.Count > 0)
        {
            foreach (KeyValuePair<long, CDAdepter> info in mCDDic)
            {
                if (info.Value.InCD)
                {
                    info.Value.OnUpdate();
                }
            }
        }
    }

    public int GetIndexBySkillId(long skillid)
    {
        if (skillid == mFormatSkillId1)
            return 6;
        if (skillid == mFormatSkillId2)
            return 7;
        if (skillid == 9999998)
            return 8;
        if (skillid == 9999999)
            return 9;
        foreach (KeyValuePair<int, long> info in mSkillIds)
        {
            if (info.Value == skillid)
                return info.Key;
        }
        return -1;
    }

    public long GetSkillIdByIndex(int index)
    {
        foreach (KeyValuePair<int, long> info in mSkillIds)
        {
            if (info.Key == index)
                return info.Value;
        }
        return -1;
    }

    void OnMainRoleClearSkillCD(object obj)
    {
        foreach (KeyValuePair<long, CDAdepter> info in mCDDic)
        {
            if (info.Key == 9999998 || info.Key == 9999999) continue;
            info.Value.ClearCD();
        }
    }

    void OnVertufySkillCD(object obj)
    {
        if (GetRole().BuffComponent != null)
            GetRole().BuffComponent.SetSkillCD();
    }

    void OnMainRoleSkillCD(object obj)
    {
        ArrayList data = obj as ArrayList;
        if (data == null)
        {
            ResetAllSkillCD();
            return;
        }
        long coolDownType = (long)data[0];
        float offset = (float)data[1];
        float alreadyTime = (float)data[2];
        float speedWeight = (float)data[3];
        if (coolDownType == 1)
        {
            ResetAllSkillCD();
            return;
        }
        List<long> skillIDs = SkillData.GetSkillByCoolDownType(coolDownType);

        for (int i = 0; i < skillIDs.Count; i++)
        {
            if (skillIDs[i] == GetRole().mRollId || skillIDs[i] == GetRole().mRollBackId)
                continue;
            int index = GetIndexBySkillId(skillIDs[i]);
            if (index == -1)
                continue;
            if (mSkillIds[index] <= 0)
                continue;
            if (!HasCDObj(skillIDs[i]))
            {
                CreateCD(skillIDs[i]);
            }
            StartCD(skillIDs[i], offset, alreadyTime, speedWeight);
        }
        ResetAllSkillCD();
    }

    void OnMainRoleSkillCharge(object obj)
    {
        ArrayList data = obj as ArrayList;
        if (data == null)
        {
            ResetAllSkillCD();
            return;
        }

        long coolDownType = (long)data[0];
        int charge = (int)data[1];
        long resumeTime = (long)data[2];

        List<long> skillIDs = SkillData.GetSkillByCoolDownType(coolDownType);

        for (int i = 0; i < skillIDs.Count; i++)
        {
            if (skillIDs[i] == GetRole().mRollId || skillIDs[i] == GetRole().mRollBackId)
            {
                mSkill6Num = charge;
                if (mSkill6NumTxt != null)
                {
                    mSkill6NumTxt.text = mSkill6Num.ToString();
                }
                if (mSkill6Num == 0)
                {
                    mSkill6NumTxt.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    mSkill6NumTxt.transform.parent.gameObject.SetActive(true);
                }
                if (resumeTime > 0)
                {
                    SetSkill6Resume(resumeTime + 500);
                }
            }
        }
    }

    void OnMainRoleHpHurt(object obj)
    {
        bool b = (bool)obj;
        if (b)
        {
            if (!mBloodDeadImage.gameObject.activeSelf)
            {
                mBloodDeadImage.gameObject.SetActive(true);
            }
            mBloodDeadImage.Stop(true);
            mBloodDeadImage.DoColor();
        }
        else
        {
            if (!mBloodImage.gameObject.activeSelf)
            {
                mBloodImage.gameObject.SetActive(true);
            }
            mBloodImage.Stop(true);
            mBloodImage.DoColor();
        }
    }

    void OnMainRoleBeHurt(object obj)
    {
        if (mode == SceneMode.SmallBattPre || mode == SceneMode.SmallBattReal)
            return;
        bool b = (bool)obj;
        if (GetRole().AnimatorComponent == null)
            return;
        if (b)
        {
            if (!mSkill5.transform.parent.parent.gameObject.activeSelf)
            {
                PlaySkill5Effect();
                mSkill5.transform.parent.parent.gameObject.SetActive(true);
            }
            if (mAttack.transform.gameObject.activeSelf)
            {
                mAttack.transform.gameObject.SetActive(false);
            }
            for (int i = 0; i < mBanList.Count; i++)
            {
                if (mBanList[i].parent.name != "Skill5" && mBanList[i].parent.name != "Skill6")
                {
                    mBanList[i].gameObject.SetActive(true);
                }
            }
        }
        else
        {
            if (mSkill5.transform.parent.parent.gameObject.activeSelf)
            {
                mSkill5.transform.parent.parent.gameObject.SetActive(false);
            }
            if (!mAttack.transform.gameObject.activeSelf)
            {
                long index = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("TransfigurationModel");
                if (index > 0)
                {
                    ChangeRoleData data = SkillData.GetChangeRoleInfo(GameTools.LongParse(index.ToString()));
                    if (data != null)
                    {
                        if (data.Attack01 == 1)
                        {
                            mAttack.transform.gameObject.SetActive(true);
                        }
                    }
                }
                else
                {
                    mAttack.transform.gameObject.SetActive(true);
                }
            }

            bool b2 = GetRole().CantUseSkill();
            if (!b2)
            {
                for (int i = 0; i < mBanList.Count; i++)
                {
                    if (mBanList[i].parent.name != "Skill5")
                    {
                        mBanList[i].gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    void PlayResetCameraEffect()
    {
        if (TimerManager.Instance.HasTimer("ResetCameraEffect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mResetCameraEffect, LoadResetCameraEffectComplete, mResetCameraBtn.transform, false);
    }

    void LoadResetCameraEffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("ResetCameraEffect", 0.2f, UpLoadResetCameraEffect, go);
    }

    void UpLoadResetCameraEffect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("ResetCameraEffect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlayDefaultUIEffect(Transform trans)
    {
        if (TimerManager.Instance.HasTimer("UpLoadDefaultUIEffect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mUIdefalutClickEffect, LoadDefaultUIEffectComplete, trans, false);
    }

    void LoadDefaultUIEffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadDefaultUIEffect", 0.3f, UpLoadDefaultUIEffect, go);
    }

    void UpLoadDefaultUIEffect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadDefaultUIEffect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlayAttackEffect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadAttackEffect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mAttackUIEffect, LoadAttackEffectComplete, mAttack.transform, false);
    }


    void LoadAttackEffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadAttackEffect", 0.2f, UpLoadAttackEffect, go);
    }

    void UpLoadAttackEffect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadAttackEffect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill1Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill1Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill1UIEffect, LoadSkill1EffectComplete, mSkill1.transform.parent.parent, false);
    }

    void LoadSkill1EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill1Effect", 1f, UpLoadSkill1Effect, go);
    }

    void UpLoadSkill1Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill1Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill2Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill2Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill2UIEffect, LoadSkill2EffectComplete, mSkill2.transform.parent.parent, false);
    }


    void LoadSkill2EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill2Effect", 1f, UpLoadSkill2Effect, go);
    }

    void UpLoadSkill2Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill2Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill3Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill3Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill3UIEffect, LoadSkill3EffectComplete, mSkill3.transform.parent.parent, false);
    }

    void LoadSkill3EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill3Effect", 1f, UpLoadSkill3Effect, go);
    }

    void UpLoadSkill3Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill3Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill4Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill4Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill4UIEffect, LoadSkill4EffectComplete, mSkill4.transform.parent.parent, false);
    }

    void LoadSkill4EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill4Effect", 1f, UpLoadSkill4Effect, go);
    }

    void UpLoadSkill4Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill4Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill16ResumeEffect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill11Effect6"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill6UIEffect, LoadSkill16EffectComplete, mSkill6.transform.parent.parent, false);
    }

    void LoadSkill16EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill11Effect6", 1f, UpLoadSkill11Effect6, go);
    }

    void UpLoadSkill11Effect6(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill11Effect6", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill11AppearEffect(bool isPlay)
    {
        if (isPlay)
        {
            if (mSkill11Effect1 == null)
            {
                UIEffectManager.GetUIEffect(mUI_ZJM_NuqiOn, LoadUI_ZJM_NuqiOnComplete, mSkill11.transform.parent.parent, false);
            }
            else
            {
                mSkill11Effect1.gameObject.SetActive(true);
            }
            if (mSkill11Effect2 == null)
            {
                UIEffectManager.GetUIEffect(mUI_ZJM_NuqiOn_loop, LoadUI_ZJM_NuqiOn_loopComplete, mSkill11.transform.parent.parent, false);
            }
            else
            {
                mSkill11Effect2.gameObject.SetActive(true);
            }
        }
        else
        {
            if (mSkill11Effect1 != null)
            {
                mSkill11Effect1.gameObject.SetActive(false);
            }
            if (mSkill11Effect2 != null)
            {
                mSkill11Effect2.gameObject.SetActive(false);
            }

        }
    }

    void LoadUI_ZJM_NuqiOnComplete(GameObject go)
    {
        mSkill11Effect1 = go;
    }

    void LoadUI_ZJM_NuqiOn_loopComplete(GameObject go)
    {
        mSkill11Effect2 = go;
    }

    void PlaySkill11Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill11Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill11UIEffect, LoadSkill11EffectComplete, mSkill11.transform.parent.parent, false);
    }

    void LoadSkill11EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill11Effect", 1f, UpLoadSkill11Effect, go);
    }

    void UpLoadSkill11Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill11Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill12Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill12Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill12UIEffect, LoadSkill12EffectComplete, mSkill12.transform.parent.parent, false);
    }


    void LoadSkill12EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill12Effect", 1f, UpLoadSkill12Effect, go);
    }

    void UpLoadSkill12Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill12Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }


    void PlaySkill13Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill13Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill13UIEffect, LoadSkill13EffectComplete, mSkill13.transform.parent.parent, false);
    }

    void LoadSkill13EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill13Effect", 1f, UpLoadSkill13Effect, go);
    }

    void UpLoadSkill13Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill13Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }


    void PlaySkillResumeEffect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkillResumeEffect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkillResumeUIEffect, LoadSkillResumeEffectComplete, mSkillResume.transform, false);
    }

    void LoadSkillResumeEffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkillResumeEffect", 1f, UpLoadSkillResumeEffect, go);
    }

    void UpLoadSkillResumeEffect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkillResumeEffect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill5Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill5Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill5UIEffect, LoadSkill5EffectComplete, mSkill5.transform.parent.parent, false);
    }

    void LoadSkill5EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill5Effect", 0.2f, UpLoadSkill5Effect, go);
    }

    void UpLoadSkill5Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill5Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlaySkill6Effect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadSkill6Effect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mSkill6UIEffect, LoadSkill6EffectComplete, mSkill6.transform.parent.parent, false);
    }

    void LoadSkill6EffectComplete(GameObject go)
    {
        TimerManager.Instance.AddOnceTimer("UpLoadSkill6Effect", 0.2f, UpLoadSkill6Effect, go);
    }

    void UpLoadSkill6Effect(params object[] args)
    {
        TimerManager.Instance.RemoveTimer("UpLoadSkill6Effect", false);
        GameObject go = args[0] as GameObject;
        UIEffectManager.DestoryEffect(go);
    }

    void PlayJumpEffect()
    {
        if (TimerManager.Instance.HasTimer("UpLoadJumpEffect"))
        {
            return;
        }
        UIEffectManager.GetUIEffect(mJumpUIEffect, LoadJumpEffectComplete, mJump.transform.parent.parent, false);
    }
}
