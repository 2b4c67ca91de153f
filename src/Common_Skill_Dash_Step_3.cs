/*
 * Runs the strike phase of the dash. Timed hit entries from HurtParams are used in order: each
 * fires once the step's elapsed mTime reaches its time. A fired entry runs a range check that
 * turns the units hit toward the sender, then triggers a camera shake. mCurrentParam holds the
 * pending entry and mParamsList the rest; an empty mCurrentParam means no hits remain. The step
 * removes itself when the animator is Idle or mTime passes ExuteTime.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Skill_Dash_Step_3 : ISkillStep
{
    private float mCompleteTime;
    /// <summary>
    /// Sender position captured at OnInit.
    /// </summary>
    public Vector3 mPos { get; set; }
    private List<string> mParamsList;
    private string mCurrentParam;
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    public Common_Skill_Dash_Step_3()
    {
        mCurrentParam = string.Empty;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo info = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = info.ExuteTime;
        mParamsList = new List<string>();
        // HurtParams is ';'-separated, and each entry is
        // "time,step,damage,rangeId,effectId,shakeId". Empty segments, such as one after a
        // trailing ';', are dropped. For "0.2,1,5,3,0,2;0.5,1,5,3,0,2" the first entry becomes
        // current and the second is queued.
        if (info.HurtParams != string.Empty)
        {
            string[] strs = info.HurtParams.Split(';');
            for (int t = 0; t < strs.Length; t++)
            {
                if (strs[t] != string.Empty)
                {
                    mParamsList.Add(strs[t]);
                }
            }

            mCurrentParam = mParamsList[0];
            mParamsList.RemoveAt(0);
        }
        mPos = Sender.Transform.position;
        // A value of "0" turns the extra shake off. Otherwise it reads "time,id": "0.3,7" plays
        // shake 7 once, when mTime first reaches 0.3.
        if (info.ShakeCamera != "0")
        {
            string[] strs = info.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(strs[0]);
            mShakeId = GameTools.IntParse(strs[1]);
        }

        PlayAudio();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender.AnimatorComponent == null)
            return;

        AnimatorStateInfo stateInfo = Sender.AnimatorComponent.GetAnimatorStateInfo();

        // Either end condition removes the step at once, and any pending hit entries are dropped.
        if (stateInfo.IsName(ActionDefine.Idle) || mTime > mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mCurrentParam != string.Empty)
        {
            // This extra shake is only checked while a hit entry is pending, so it cannot fire
            // after the last hit.
            if (mShakeTime > 0 && mTime >= mShakeTime && !mShakePlayed)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            string[] strs = mCurrentParam.Split(',');
            float time = GameTools.FloatParse(strs[0]);
            int step = GameTools.IntParse(strs[1]);
            int damage = GameTools.IntParse(strs[2]);
            int rangeId = GameTools.IntParse(strs[3]);
            int effectId = GameTools.IntParse(strs[4]);
            int shakeId = GameTools.IntParse(strs[5]);

            // At most one entry fires per frame. If several times have passed, they fire on
            // successive frames.
            if (mTime >= time)
            {
                Hurt(step, damage, rangeId, effectId);
                Shake(shakeId);

                if (mParamsList.Count > 0)
                {
                    mCurrentParam = mParamsList[0];
                    mParamsList.RemoveAt(0);
                }
                else
                {
                    mCurrentParam = string.Empty;
                }
            }
        }



    }

    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        // The range is measured from the sender's current position, not from mPos.
        if (CheckTarget(Sender.Transform.position, rangeId))
        {
            foreach (IUnitObject target in mTargets)
            {
                // Skips null targets and those without a FightComponent.
                if (target == null || target.FightComponent == null)
                    continue;

                target.Turn2Forward(Sender);
            }
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);

        if (skillEffectInfo == null)
            return;

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect);
    }

    #region 清除数据
    public override void OnDestroy()
    {
        base.OnDestroy();

        if(mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }
        mCompleteTime = 0;
        mCurrentParam = string.Empty;
        mShakeTime = 0;
        mShakeId = 0;
        mShakePlayed = false;
    }
    #endregion
}
