/*
 * Flies a loaded effect straight along its forward axis. On a hit or at ExuteTime, it starts
 * Common_Skill_Remote4_Step_3 at the projectile's position. Hit testing runs only for RoleObject
 * senders, through CheckTarget with the range id from the parameters. Other senders fly until the
 * time runs out.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote4_Step_2 : ISkillStep
{
    private int mRangeId;

    private GameObject mEffect;

    private float mCompleteTime;

    private float mFlySpeed;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(base.mStepInfo.mSkillStepParamId);
        this.mRangeId = GameTools.IntParse(skillStepParamInfo.RangeParam);
        this.mCompleteTime = skillStepParamInfo.ExuteTime;
        // Distance per update is speed divided by target frame rate. Fly never turns, so the path
        // is the heading the effect loaded with.
        this.mFlySpeed = skillStepParamInfo.mFlySpeed / (float)Application.targetFrameRate;
        this.PlayAudio();
        this.PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // Until the load callback sets mEffect, the step neither flies nor ends, since both exits
        // reach PlayNext, which reads mEffect's position.
        if (this.mEffect == null)
        {
            return;
        }
        if (this.mEffect != null && base.Sender is RoleObject && this.CheckTarget(this.mEffect.transform.position, this.mRangeId))
        {
            this.PlayNext();
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        if (this.mTime >= this.mCompleteTime)
        {
            this.PlayNext();
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        this.Fly();
    }

    private void Fly()
    {
        if (this.mEffect != null)
        {
            this.mEffect.transform.position += this.mEffect.transform.forward * this.mFlySpeed;
        }
    }

    private void PlayNext()
    {
        Common_Skill_Remote4_Step_3 common_Skill_Remote4_Step_;
        Type typeFromHandle = typeof(Common_Skill_Remote4_Step_3);
        if (EffectManager.Instance.HasSkillStep(typeFromHandle))
        {
            common_Skill_Remote4_Step_ = (EffectManager.Instance.GetSkillStep(typeFromHandle) as Common_Skill_Remote4_Step_3);
        }
        else
        {
            common_Skill_Remote4_Step_ = new Common_Skill_Remote4_Step_3();
        }
        common_Skill_Remote4_Step_.SkillIndex = this.SkillIndex;
        // The projectile's current position becomes Step_3's impact point. The target id is passed
        // only when Receiver is set; otherwise mTarget is left as the instance has it.
        common_Skill_Remote4_Step_.mPos = this.mEffect.transform.position;
        if (this.Receiver != null)
        {
            common_Skill_Remote4_Step_.mTarget = this.Receiver.Ident;
        }
        common_Skill_Remote4_Step_.OnInit(base.Sender, base.mSkillId, base.mStep + 1);
        EffectManager.Instance.AddSkillStep(common_Skill_Remote4_Step_);
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(base.mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(base.Sender, base.mStepInfo.mSkillEffect, true, new GameObjectDelegate(this.LoadEffectComplete));
    }

    private void LoadEffectComplete(GameObject go)
    {
        this.mEffect = go;
    }

    /// <summary>
    /// Pools the projectile and clears the parameters so a reused instance starts fresh.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (this.mEffect != null)
        {
            PoolManager.Instance.AddPool(this.mEffect, false);
            this.mEffect = null;
        }
        this.mRangeId = 0;
        this.mCompleteTime = 0f;
        this.mFlySpeed = 0f;
    }
}
