/*
 * Runs a skill step that hits in several directions at once. On init it reads the step parameters,
 * parses the send times, and plays the action, the audio and one effect for each listed angle.
 * While the sender is a RoleObject, each update fires one target check for each send time that has
 * passed, in order. A check sweeps every angle in mSubType, gathers the enemies found in each
 * direction, and notifies the server if any were hit. The step removes itself through
 * EffectManager once mCompleteTime is reached, and OnDestroy resets all state.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_MutiDirection : ISkillStep
{
    /// <summary>
    /// Elapsed-time threshold, compared with mTime, after which the step removes itself.
    /// </summary>
    protected float mCompleteTime = 0f;

    /// <summary>
    /// Times, compared with mTime, at which a target check fires; filled from a comma list in
    /// OnInit and consumed in order through mSendIndex.
    /// </summary>
    private List<float> mSendTime = new List<float>();
    protected float mForward = 0f;
    private int mRangeId = 0;
    private int mSendIndex = 0;
    /// <summary>
    /// Comma-separated rotation angles, each applied to the sender's forward about the up axis; the
    /// same list drives both the hit checks and the effects.
    /// </summary>
    private string mSubType = string.Empty;

    /// <summary>
    /// Union of the enemies found over all angles in the current check; cleared at the start of
    /// each check.
    /// </summary>
    private List<IUnitObject> mMutiTargets = null;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        if (paramInfo == null)
        {
            LogManager.Instance.LogError("SkillStepParamInfo null:", mStepInfo.mSkillStepParamId);
            // Returning here leaves mSendTime empty and mCompleteTime at zero, and skips the
            // action, audio and effects.
            return;
        }

        mRangeId = GameTools.IntParse(paramInfo.RangeParam);
        mCompleteTime = paramInfo.ExuteTime;
        mSubType = mSkillInfo.mSubParam;
        mMutiTargets = new List<IUnitObject>();

        //发送时间点
        if (paramInfo.mSendTime != string.Empty)
        {
            // For example "0.2,0.6" yields two checks, at mTime 0.2 and 0.6. The list is appended
            // to rather than replaced, so it relies on OnDestroy having cleared it.
            string[] splits = paramInfo.mSendTime.Split(',');
            for (int i = 0; i < splits.Length; i++)
            {
                mSendTime.Add(GameTools.FloatParse(splits[i]));
            }
        }

        mForward = paramInfo.Forward;

        PlayAction();
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // Hit detection runs only for a RoleObject sender; other senders still play out and expire
        // on the timer.
        if (Sender is RoleObject)
        {
            // At most one send time is handled per update, so if two times pass within one frame
            // the second fires on the next update.
            if (mSendTime.Count > mSendIndex)
            {
                float time = mSendTime[mSendIndex];
                if (mTime >= time)
                {
                    CheckAllTargets();
                    ++mSendIndex;
                }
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
        // With mSubType "0,120,240", the sender's forward is checked in three rotated directions
        // and the targets are merged.
        string[] splits = mSubType.Split(',');
        for (int i = 0; i < splits.Length; i++)
        {
            float angle = GameTools.FloatParse(splits[i]);
            CheckAngleTarget(angle);
        }

        if (mMutiTargets.Count > 0)
        {
            // The message carries only the skill id and the skill index, with a zero object id and
            // a zero position; the gathered targets are not passed in this call.
            ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, ObjID.zero, Vector3.zero, SkillIndex);
        }
    }

    private void CheckAngleTarget(float angle)
    {
        SkillRangeInfo rangeInfo = SkillData.GetSkillRangeInfo(mRangeId);
        if (rangeInfo == null)
        {
            LogManager.Instance.LogError("skill range null:", mRangeId);
            return;
        }

        float angleOrLength = 0f;
        float radius = 0f;
        List<IUnitObject> list = null;

        // The shape is aimed by rotating the sender's current facing about the world up axis by
        // the given angle.
        Vector3 demoForward = Sender.Transform.forward;
        Vector3 forward = GameTools.RotateRound(demoForward, Vector3.up, angle);
        if (rangeInfo.mHitType == SkillRangeType.SkillRangeType_Sector)
        {
            // HitShapeParam2 is the sector angle and HitShapeParam3 is its radius; for a rectangle
            // the same fields are read as length and width.
            angleOrLength = GameTools.FloatParse(rangeInfo.HitShapeParam2);
            radius = GameTools.FloatParse(rangeInfo.HitShapeParam3);
            list = UnitObjectManager.Instance.GetEnemysInSector(Sender, Sender.Position, forward, angleOrLength, radius);
        }
        else if (rangeInfo.mHitType == SkillRangeType.SkillRangeType_Rect)
        {
            float width = GameTools.FloatParse(rangeInfo.HitShapeParam3);
            float length = GameTools.FloatParse(rangeInfo.HitShapeParam2);
            // The rectangle query takes the rotated direction but no origin, unlike the sector
            // query, which is given Sender.Position.
            list = UnitObjectManager.Instance.GetEnemysInRect(Sender, forward, width, length);
        }

        // Range types other than sector and rectangle leave list null and add nothing.
        if (list == null || list.Count < 1)
        {
            return;
        }

        for (int i = 0; i < list.Count; i++)
        {
            // Contains keeps a unit that overlapping directions hit from being counted twice.
            if (!mMutiTargets.Contains(list[i]))
            {
                mMutiTargets.Add(list[i]);
            }
        }
    }

    public void PlayAction()
    {
        if (Sender.AnimatorComponent == null)
        {
            return;
        }

        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false, 0);
    }

    public virtual void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }

        // One effect is played for each angle, so the visuals match the directions checked for
        // hits.
        string[] splits = mSubType.Split(',');
        for (int i = 0; i < splits.Length; i++)
        {
            float angle = GameTools.FloatParse(splits[i]);
            EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, angle, null);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Resetting these lets a later OnInit start from empty send times and index zero.
        mCompleteTime = 0f;
        mSendTime.Clear();
        mForward = 0f;
        mRangeId = 0;
        mSendIndex = 0;
        mSubType = string.Empty;

        if (mMutiTargets != null)
        {
            mMutiTargets.Clear();
            mMutiTargets = null;
        }
    }
}
