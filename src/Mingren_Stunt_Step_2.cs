/*
 * Plays a skill step's audio, forced animation and effect on the caster. The step then stays
 * registered until the caster's animator reports the Idle state. After that it removes itself from
 * EffectManager.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class Mingren_Stunt_Step_2 : ISkillStep
{
    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        PlayAudio();
        PlayAction();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // With no caster or no animator there is nothing to wait for, so the step is removed on
        // its first update. Otherwise it returns early for as long as the current animator state
        // is anything other than Idle.
        if (!(Sender == null) && !(Sender.AnimatorComponent == null))
        {
            AnimatorStateInfo animatorStateInfo = Sender.AnimatorComponent.GetAnimatorStateInfo();
            if (!animatorStateInfo.IsName(ActionDefine.Idle))
            {
                return;
            }
        }
        EffectManager.Instance.RemoveSkillStep(this);
    }

    private void PlayAction()
    {
        if (Sender != null)
        {
            // The caster is made visible before the action is forced, and the action is skipped
            // when there is no animator.
            Sender.OnVisiable();
            if (Sender.AnimatorComponent != null)
            {
                Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false, 0);
            }
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        // The effect info lookup only decides whether to play anything; the effect itself is
        // played by id on the caster.
        if (skillEffectInfo != null)
        {
            EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, 0f, null);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
