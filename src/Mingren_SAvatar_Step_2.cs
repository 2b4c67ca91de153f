/*
 * Runs the second stage, which plays the sound and the effect and then waits to advance to
 * Mingren_SAvatar_Step_3. It moves on in three ways: the animator entering skill2_3, a target
 * found within the configured range (only for RoleObject senders), or OnStateChange. On the first
 * two paths a RoleObject sender also completes its skill movement and sends sync messages to
 * ClientBattleManager. If the animator drops to Idle before any of these, the step removes itself
 * without starting the third stage.
 */
using UnityEngine;
using System;
using SysUtils;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Mingren_SAvatar_Step_2 : ISkillStep
{
    /// <summary>
    /// Range config id, parsed from RangeParam and passed to CheckTarget on every update.
    /// </summary>
    private int mRangeId;

    public Mingren_SAvatar_Step_2()
    {

    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(this.mStepInfo.mSkillStepParamId);
        this.mRangeId = GameTools.IntParse(paramInfo.RangeParam);

        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender == null || Sender.AnimatorComponent == null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        AnimatorStateInfo info = this.Sender.AnimatorComponent.GetAnimatorStateInfo();
        if (info.IsName(ActionDefine.skill2_3))
        {
            if (mNextPlayed == false)
            {
                // Only RoleObject senders report to the server; other senders just advance
                // locally.
                if (this.Sender is RoleObject)
                {
                    this.Sender.SkillComponent.OnSkillMovementCompleteCallback();
                    ClientBattleManager.Instance.SendSpecialSkillSycState2Server(this.mSkillId, this.SkillIndex);
                }

                // This path always builds a new Step_3, while the target and state-change paths
                // reuse one EffectManager already holds.
                Mingren_SAvatar_Step_3 step = new Mingren_SAvatar_Step_3();
                step.SkillIndex = this.SkillIndex;
                step.OnInit(this.Sender, this.mSkillId, mStep + 1);
                EffectManager.Instance.AddSkillStep(step);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else
        {
            // Checks for targets around the sender's current position; a hit only counts for
            // RoleObject senders.
            if (CheckTarget(this.Sender.Transform.position, mRangeId) &&
                this.Sender is RoleObject)
            {
                // Forces skill2_3 on a hit. Besides the sync message, this path also sends
                // SendSpecialSkill2Server with zero id and position.
                this.Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill2_3, true);
                if (mNextPlayed == false)
                {
                    if (this.Sender is RoleObject)
                    {
                        this.Sender.SkillComponent.OnSkillMovementCompleteCallback();
                        ClientBattleManager.Instance.SendSpecialSkillSycState2Server(this.mSkillId, this.SkillIndex);
                        ClientBattleManager.Instance.SendSpecialSkill2Server(this.mSkillId, ObjID.zero, Vector3.zero, this.SkillIndex);
                    }

                    Mingren_SAvatar_Step_3 step = null;
                    Type type = typeof(Mingren_SAvatar_Step_3);
                    if (EffectManager.Instance.HasSkillStep(type))
                    {
                        step = EffectManager.Instance.GetSkillStep(type) as Mingren_SAvatar_Step_3;
                    }
                    else
                    {
                        step = new Mingren_SAvatar_Step_3();
                    }
                    step.SkillIndex = this.SkillIndex;
                    step.OnInit(this.Sender, this.mSkillId, mStep + 1);
                    EffectManager.Instance.AddSkillStep(step);
                    mNextPlayed = true;
                    EffectManager.Instance.RemoveSkillStep(this);
                }
            }
            else
            {
                // No target yet: if the animator has fallen back to Idle, the skill ended without
                // contact and the chain stops here.
                AnimatorStateInfo animatorInfo = this.Sender.AnimatorComponent.GetAnimatorStateInfo();
                if (animatorInfo.IsName(ActionDefine.Idle))
                {
                    EffectManager.Instance.RemoveSkillStep(this);
                }
            }
        }
    }

    /// <summary>
    /// Forces skill2_3 and hands off exactly like a target hit, but sends nothing to the server;
    /// mNextPlayed keeps the hand-off to one per cast.
    /// </summary>
    public override void OnStateChange()
    {
        base.OnStateChange();
        this.Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill2_3, true);
        if (mNextPlayed == false)
        {
            Mingren_SAvatar_Step_3 step = null;
            Type type = typeof(Mingren_SAvatar_Step_3);
            if (EffectManager.Instance.HasSkillStep(type))
            {
                step = EffectManager.Instance.GetSkillStep(type) as Mingren_SAvatar_Step_3;
            }
            else
            {
                step = new Mingren_SAvatar_Step_3();
            }
            step.SkillIndex = this.SkillIndex;
            step.OnInit(this.Sender, this.mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(step);
            mNextPlayed = true;
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    private void PlayEffect()
    {
        // The config lookup only skips missing effects; EffectManager does the actual playback.
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(this.mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(this.Sender, this.mStepInfo.mSkillEffect, 0.0f);
    }

    /// <summary>
    /// Clears the range id after base cleanup, since instances can be reused through the
    /// EffectManager lookups.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        mRangeId = 0;
    }
}
