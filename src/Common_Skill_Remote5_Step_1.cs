/*
 * Opens a skill chain with the same timeline as Common_Skill_Remote4_Step_1: plays audio, action
 * and an effect, then checks completion, hand-off, a one-time shake and death on each update. The
 * hand-off starts a Common_Skill_Remote5_Step_2 taken from EffectManager or newly built. Unlike
 * the Remote4 opener, the action plays for every sender that has an animator.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote5_Step_1 : ISkillStep
{
    private float mNextStepTime;

    private float mCompleteTime;

    private float mShakeTime;

    private int mShakeId;

    private bool mShakePlayed;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(base.mStepInfo.mSkillStepParamId);
        this.mNextStepTime = skillStepParamInfo.NextStepTime;
        this.mCompleteTime = skillStepParamInfo.ExuteTime;
        // Both fields of "time,id" are required unless ShakeCamera is "0" or empty; in that case
        // mShakeTime stays 0 and no shake plays.
        if (skillStepParamInfo.ShakeCamera != "0" && skillStepParamInfo.ShakeCamera != string.Empty)
        {
            string[] array = skillStepParamInfo.ShakeCamera.Split(new char[]
            {
                ','
            });
            this.mShakeTime = GameTools.FloatParse(array[0]);
            this.mShakeId = GameTools.IntParse(array[1]);
        }
        this.PlayAudio();
        this.PlayAction();
        this.PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // ExuteTime wins when both times are reached in the same update, so NextStepTime must be
        // lower for the chain to go on; 0.4 and 1.0 hand off at 0.4.
        if (this.mTime >= this.mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        if (this.mTime >= this.mNextStepTime)
        {
            this.PlayNext();
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        if (this.mShakeTime > 0f && this.mTime >= this.mShakeTime && !this.mShakePlayed)
        {
            this.mShakePlayed = true;
            base.Shake(this.mShakeId);
        }
        // Death is checked last, so in the update where a hand-off or shake is due, a dead sender
        // still gets it.
        if (base.Sender.IsDead)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    private void PlayNext()
    {
        // Guards against adding a second successor for the same step.
        if (this.mNextPlayed)
        {
            return;
        }
        Common_Skill_Remote5_Step_2 common_Skill_Remote5_Step_;
        Type typeFromHandle = typeof(Common_Skill_Remote5_Step_2);
        // The successor gets this step's SkillIndex and the next step number before it is added to
        // EffectManager.
        if (EffectManager.Instance.HasSkillStep(typeFromHandle))
        {
            common_Skill_Remote5_Step_ = (EffectManager.Instance.GetSkillStep(typeFromHandle) as Common_Skill_Remote5_Step_2);
        }
        else
        {
            common_Skill_Remote5_Step_ = new Common_Skill_Remote5_Step_2();
        }
        common_Skill_Remote5_Step_.SkillIndex = this.SkillIndex;
        common_Skill_Remote5_Step_.OnInit(base.Sender, base.mSkillId, base.mStep + 1);
        EffectManager.Instance.AddSkillStep(common_Skill_Remote5_Step_);
        this.mNextPlayed = true;
    }

    private void PlayAction()
    {
        if (base.Sender.AnimatorComponent == null)
        {
            return;
        }
        base.Sender.AnimatorComponent.ForcePlayAction(base.mStepInfo.mSkillAction, true, false, 0);
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(base.mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(base.Sender, base.mStepInfo.mSkillEffect, 0f, null);
    }

    /// <summary>
    /// Resets the timing and shake fields so a reused instance neither replays an old shake nor
    /// keeps old times.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.mNextStepTime = 0f;
        this.mCompleteTime = 0f;
        this.mShakeTime = 0f;
        this.mShakeId = 0;
        this.mShakePlayed = false;
    }
}
