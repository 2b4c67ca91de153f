/*
 * First stage of a chained sword skill. It plays the caster's action, audio and up to two effects,
 * and it pauses enemies. It then waits for the callback registered under "Mingren_Skill2_1". When
 * that callback is invoked, it unpauses enemies and starts Mingren_Swordhand_Step_2 at step + 1,
 * reusing an instance EffectManager already holds if there is one. OnUpdate ends the step on
 * timeout or on the caster's death. OnDestroy unregisters the callback and clears the pause unless
 * the next stage already started.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class Mingren_Swordhand_Step_1 : ISkillStep
{
    private float mCompleteTime;
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = skillStepParamInfo.ExuteTime;
        // ShakeCamera is either "0", meaning no shake, or "time,shakeId". For example, "0.5,3"
        // shakes with id 3 once mTime reaches 0.5. With "0", mShakeTime stays 0, which OnUpdate
        // treats as disabled.
        if (skillStepParamInfo.ShakeCamera != "0")
        {
            string[] array = skillStepParamInfo.ShakeCamera.Split(new char[]
            {
                ','
            });
            mShakeTime = GameTools.FloatParse(array[0]);
            mShakeId = GameTools.IntParse(array[1]);
        }
        PlayAudio();
        AddExtendCallBack();
        PlayAction();
        PlayEffect();
        // Enemies stay paused until ExtendCallBack runs; if the step times out or the caster dies
        // first, OnDestroy unpauses them.
        IGameHelp.SetEnemyPause(true);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // The timeout check runs first, so once mCompleteTime is reached neither the shake nor the
        // death check runs again.
        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        // mShakePlayed limits the shake to a single play, even though the time condition stays
        // true on every later update.
        if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
        {
            mShakePlayed = true;
            Shake(mShakeId);
        }
        if (Sender.IsDead)
        {
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    private void AddExtendCallBack()
    {
        Sender.SkillComponent.AddSkillExptendCallBack("Mingren_Skill2_1", new VoidDelegate(ExtendCallBack));
    }

    private void RemoveExtendCallBack()
    {
        Sender.SkillComponent.RemoveSkillExptendCallBack("Mingren_Skill2_1");
    }

    private void ExtendCallBack()
    {
        // mNextPlayed stops a repeated invocation from starting the next stage twice. It also
        // tells OnDestroy that the pause was already cleared here.
        if (!mNextPlayed)
        {
            IGameHelp.SetEnemyPause(false);
            Mingren_Swordhand_Step_2 mingren_Swordhand_Step_ = null;
            Type typeFromHandle = typeof(Mingren_Swordhand_Step_2);
            if (EffectManager.Instance.HasSkillStep(typeFromHandle))
            {
                mingren_Swordhand_Step_ = (EffectManager.Instance.GetSkillStep(typeFromHandle) as Mingren_Swordhand_Step_2);
            }
            else
            {
                mingren_Swordhand_Step_ = new Mingren_Swordhand_Step_2();
            }
            // The next stage inherits SkillIndex and receives the following step number before
            // EffectManager takes it.
            mingren_Swordhand_Step_.SkillIndex = SkillIndex;
            mingren_Swordhand_Step_.OnInit(Sender, mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(mingren_Swordhand_Step_);
            mNextPlayed = true;
        }
    }

    private void PlayAction()
    {
        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false, 0);
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo != null)
        {
            EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, 0f, null);
            // The second effect is only tried when the first effect's info exists.
            SkillEffectInfo skillEffectInfo2 = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect1);
            if (skillEffectInfo2 != null)
            {
                EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect1, 0f, null);
            }
        }
    }

    public override void OnDestroy()
    {
        // Removing the callback by its key keeps a later invocation from starting the next stage
        // after this step is gone.
        RemoveExtendCallBack();
        if (!mNextPlayed)
        {
            IGameHelp.SetEnemyPause(false);
        }
        base.OnDestroy();
        // These resets bring the instance back to its constructed state, so a later OnInit on the
        // same object starts with no stale shake flag or timing.
        mCompleteTime = 0f;
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
