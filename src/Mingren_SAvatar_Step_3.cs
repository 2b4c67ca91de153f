/*
 * Runs the final damage stage of the sequence. OnInit parses the send times, the ';'-separated
 * hurt entries and the camera shake config. For a RoleObject sender, OnUpdate sends a server
 * message each time mTime passes the next send time. Hurt entries are applied in order as their
 * start times pass. Each applied entry runs Hurt, which turns targets in range toward the sender,
 * and then plays that entry's shake. The step ends when the animator reaches Idle or mTime exceeds
 * ExuteTime.
 */
using UnityEngine;
using SysUtils;
using XLua;
using System.Collections.Generic;
using System;

[Hotfix]
[LuaCallCSharp]
public class Mingren_SAvatar_Step_3 : ISkillStep
{
    /// <summary>
    /// From ExuteTime; the step removes itself once mTime passes it.
    /// </summary>
    private float mCompleteTime;
    /// <summary>
    /// E.g. "0.2,0.6" gives [0.2, 0.6]; mRangeIndex indexes the next unsent time.
    /// </summary>
    private List<float> mSendTime;
    private int mRangeIndex;
    public Vector3 mPos { get; set; }
    /// <summary>
    /// Queue of hurt entries still pending; mCurrentParam holds the one being waited on, and
    /// string.Empty means none are left.
    /// </summary>
    private List<string> mParamsList;
    private string mCurrentParam;
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    public Mingren_SAvatar_Step_3()
    {
        mSendTime = new List<float>();
        mCurrentParam = string.Empty;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(this.mStepInfo.mSkillStepParamId);
        mCompleteTime = paramInfo.ExuteTime;
        // A missing send list is only logged for RoleObject senders, because only they send.
        if (paramInfo.mSendTime != string.Empty)
        {
            string[] times = paramInfo.mSendTime.Split(',');
            for (int i = 0; i < times.Length; i++)
            {
                mSendTime.Add(GameTools.FloatParse(times[i]));
            }
        }
        else if (sender is RoleObject)
        {
            LogManager.Instance.LogError("SendTime 没有配置:", skillId);
        }

        mParamsList = new List<string>();
        // Empty pieces, such as one after a trailing ';', are dropped. The first entry then moves
        // to mCurrentParam, so "a;b;" leaves a as current and b queued.
        if (paramInfo.HurtParams != string.Empty)
        {
            string[] param = paramInfo.HurtParams.Split(';');
            for (int i = 0; i < param.Length; i++)
            {
                if (param[i] != string.Empty)
                {
                    mParamsList.Add(param[i]);
                }
            }

            mCurrentParam = mParamsList[0];
            mParamsList.RemoveAt(0);
        }
        // mPos is recorded here, but Hurt uses the sender's live position.
        mPos = this.Sender.Transform.position;
        if (paramInfo.ShakeCamera != "0")
        {
            string[] shakeInfo = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(shakeInfo[0]);
            mShakeId = GameTools.IntParse(shakeInfo[1]);
        }

        PlayAudio();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // At most one message is sent per update, so if both 0.2 and 0.6 have passed, they go out
        // on consecutive updates.
        if (this.Sender is RoleObject &&
            mSendTime.Count > mRangeIndex)
        {
            float time = mSendTime[mRangeIndex];
            if (mTime >= time)
            {
                ClientBattleManager.Instance.SendSpecialSkill2Server(this.mSkillId, ObjID.zero, Vector3.zero, this.SkillIndex);
                mRangeIndex++;
            }
        }

        if (Sender == null || Sender.AnimatorComponent == null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        AnimatorStateInfo animatorInfo = this.Sender.AnimatorComponent.GetAnimatorStateInfo();
        // Idle or timeout ends the step even if hurt entries remain unapplied.
        if (animatorInfo.IsName(ActionDefine.Idle) || mTime > mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mCurrentParam != string.Empty)
        {
            if (mShakeTime > 0 && mTime >= mShakeTime && mShakePlayed == false)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            // Entry fields, in order: start time, step, damage, range id, effect id, shake id.
            string[] values = mCurrentParam.Split(',');
            float startTime = GameTools.FloatParse(values[0]);
            int step = GameTools.IntParse(values[1]);
            int damage = GameTools.IntParse(values[2]);
            int rangeId = GameTools.IntParse(values[3]);
            int effectId = GameTools.IntParse(values[4]);
            int shakeId = GameTools.IntParse(values[5]);
            // Only one entry is applied per update; the next waits for its own start time.
            if (mTime >= startTime)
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
        // Range is checked at the sender's current position; targets that are null or lack a
        // FightComponent are skipped, and the rest turn to face the sender.
        if (CheckTarget(this.Sender.Transform.position, rangeId))
        {
            foreach (IUnitObject obj in mTargets)
            {
                if (obj == null || obj.FightComponent == null)
                {
                    continue;
                }

                obj.Turn2Forward(this.Sender);
            }
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(this.mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(this.Sender, this.mStepInfo.mSkillEffect, 0.0f);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }

        mCompleteTime = 0;
        // mSendTime is cleared rather than nulled because only the constructor allocates it, while
        // OnInit rebuilds mParamsList.
        mSendTime.Clear();
        mRangeIndex = 0;
        mCurrentParam = string.Empty;
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
