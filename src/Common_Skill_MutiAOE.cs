/*
 * Plays a multi-range area skill step at a fixed point ahead of the sender. At each configured
 * send time, and only for a RoleObject sender, every range id is checked around mPos. The targets
 * found are merged without duplicates, and one server request is sent only if any exist. The step
 * removes itself once mTime reaches ExuteTime.
 */
using SysUtils;
using UnityEngine;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Skill_MutiAOE : ISkillStep
{
    protected float mCompleteTime;
    private List<float> mSendTime = new List<float>();
    protected float mForward;
    protected Vector3 mPos { get; set; }
    private string[] mRangeId;
    private int mSendIndex;
    /// <summary>
    /// Merged targets of the current check across all ranges; Contains keeps each unit once.
    /// </summary>
    private List<IUnitObject> mMutiTargets;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo info = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        if (info == null)
        {
            LogManager.Instance.LogError("SkillStepParamInfo null:", mStepInfo.mSkillStepParamId);
            return;
        }

        // "4,9" gives two ranges, and both are checked at every send time.
        mRangeId = info.RangeParam.Split(',');

        mCompleteTime = info.ExuteTime;
        mMutiTargets = new List<IUnitObject>();

        if (info.mSendTime != string.Empty)
        {
            string[] times = info.mSendTime.Split(',');
            for (int t = 0; t < times.Length; t++)
            {
                mSendTime.Add(GameTools.FloatParse(times[t]));
            }
        }
        mForward = info.Forward;
        // Fixed at cast time; later movement of the sender does not shift the area.
        mPos = sender.Position + mForward * Sender.Transform.forward;

        PlayAction();
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // mSendIndex advances even when nothing is found, so each send time gives one check at
        // most.
        if ((Sender is RoleObject) && mSendTime.Count > mSendIndex)
        {
            float time = mSendTime[mSendIndex];
            if (mTime >= time)
            {
                CheckAllTargets();
                mSendIndex++;
            }
        }

        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    private void CheckAllTargets()
    {
        mMutiTargets.Clear();

        for (int i = 0; i < mRangeId.Length; i++)
        {
            CheckMutiTarget(GameTools.IntParse(mRangeId[i]));
        }

        if (mMutiTargets.Count > 0)
        {
            // The request carries the skill id and index with a zero ObjID and a zero vector, not
            // the merged targets.
            ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, SysUtils.ObjID.zero, Vector3.zero, SkillIndex);
        }
    }

    private void CheckMutiTarget(int rangeId)
    {
        SkillRangeInfo rangeInfo = SkillData.GetSkillRangeInfo(rangeId);

        // A range with no config is logged and skipped, and the other ranges are still checked.
        if (rangeInfo == null)
        {
            LogManager.Instance.LogError("skill range null:", rangeId);
            return;
        }

        // CheckTarget refills mTargets for each range, so its contents are copied here before the
        // next range overwrites them.
        if (CheckTarget(mPos, rangeId))
        {
            for (int i = 0; i < mTargets.Count; i++)
            {
                if (!mMutiTargets.Contains(mTargets[i]))
                {
                    mMutiTargets.Add(mTargets[i]);
                }
            }
        }
    }

    public void PlayAction()
    {
        if (Sender.AnimatorComponent == null)
            return;

        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false, 0);
    }

    public virtual void PlayEffect()
    {
        SkillEffectInfo info = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);

        if (info == null)
            return;

        EffectManager.Instance.PlayEffect(mPos, mStepInfo.mSkillEffect, Sender);
    }

    #region 清除数据
    public override void OnDestroy()
    {
        base.OnDestroy();

        mCompleteTime = 0;
        mSendTime.Clear();
        mForward = 0;
        mRangeId = null;
        mSendIndex = 0;
        if (mMutiTargets != null)
        {
            mMutiTargets.Clear();
            mMutiTargets = null;
        }
    }
    #endregion
}
