/*
 * Opens a chained skill: plays audio, the caster's action and an effect, then waits. Each OnUpdate
 * checks, in order, completion, hand-off, a one-time camera shake and the sender's death. The
 * hand-off starts a Common_Skill_Remote4_Step_2 for the next step number before this step removes
 * itself.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote4_Step_1 : ISkillStep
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
        // ShakeCamera is "time,id", and both fields are required unless it is "0" or empty. For
        // example, "0.3,5" plays shake 5 once mTime reaches 0.3.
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
        // Completion is tested before hand-off, so the chain continues only if ExuteTime is above
        // NextStepTime; ExuteTime 1.0 and NextStepTime 0.5 hand off at 0.5.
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
        // A shake time of 0 disables the shake, and a shake set at or after NextStepTime never
        // plays because the step is already gone.
        if (this.mShakeTime > 0f && this.mTime >= this.mShakeTime && !this.mShakePlayed)
        {
            this.mShakePlayed = true;
            base.Shake(this.mShakeId);
        }
        if (base.Sender.IsDead)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    private void PlayNext()
    {
        if (this.mNextPlayed)
        {
            return;
        }
        Common_Skill_Remote4_Step_2 common_Skill_Remote4_Step_;
        Type typeFromHandle = typeof(Common_Skill_Remote4_Step_2);
        // Reuses an instance EffectManager already has for this type, or builds one. SkillIndex is
        // copied so the successor reports with the same index.
        if (EffectManager.Instance.HasSkillStep(typeFromHandle))
        {
            common_Skill_Remote4_Step_ = (EffectManager.Instance.GetSkillStep(typeFromHandle) as Common_Skill_Remote4_Step_2);
        }
        else
        {
            common_Skill_Remote4_Step_ = new Common_Skill_Remote4_Step_2();
        }
        common_Skill_Remote4_Step_.SkillIndex = this.SkillIndex;
        common_Skill_Remote4_Step_.OnInit(base.Sender, base.mSkillId, base.mStep + 1);
        EffectManager.Instance.AddSkillStep(common_Skill_Remote4_Step_);
        this.mNextPlayed = true;
    }

    private void PlayAction()
    {
        // RoleObject senders whose skill has mIsAttackRelease set skip the animation here.
        if (base.Sender is RoleObject && base.mSkillInfo.mIsAttackRelease)
        {
            return;
        }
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
        // Played without a callback, so there is no effect object for OnDestroy to pool.
        EffectManager.Instance.PlayEffect(base.Sender, base.mStepInfo.mSkillEffect, 0f, null);
    }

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
