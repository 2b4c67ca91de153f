/*
 * Runs the dash part of a skill and hands off to the strike step. Each frame it reads the sender's
 * animator state. When the state is skill2_3, it starts a Common_Skill_Dash_Step_3 with the next
 * step number, reusing an instance from EffectManager if one is held, and then removes itself. For
 * a RoleObject sender, finding targets in range forces skill2_3 early, and the found targets are
 * recorded once each. If neither happens, the step ends with no successor when the animator
 * returns to Idle. OnStateChange forces the same hand-off at any time.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Skill_Dash_Step_2 : ISkillStep
{
    /// <summary>
    /// Every target recorded by HandleTargets during this step's life. It is cleared only in
    /// OnDestroy, so a unit appears in it at most once.
    /// </summary>
    private List<IUnitObject> mSendedTargets = new List<IUnitObject>();
    /// <summary>
    /// Scratch list refilled on each HandleTargets call with the targets from the latest range
    /// check that were not yet in mSendedTargets.
    /// </summary>
    private List<IUnitObject> mNeedSendTargets = new List<IUnitObject>();
    /// <summary>
    /// Range table id taken from RangeParam, which is read as a single integer here; OnUpdate
    /// checks it against the sender's current position.
    /// </summary>
    private int mRangeId;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo info = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mRangeId = GameTools.IntParse(info.RangeParam);
        PlayAudio();

        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender.AnimatorComponent == null)
            return;

        AnimatorStateInfo info = Sender.AnimatorComponent.GetAnimatorStateInfo();

        // Once the strike state plays, this step only hands off. mNextPlayed keeps the hand-off to
        // a single run even if the state lasts several frames.
        if (info.IsName(ActionDefine.skill2_3))
        {
            if (!mNextPlayed)
            {
                if (Sender is RoleObject)
                {
                    // Only the local role reports movement completion and skill sync state to the
                    // server, and it does so before the successor starts.
                    Sender.SkillComponent.OnSkillMovementCompleteCallback();

                    ClientBattleManager.Instance.SendSpecialSkillSycState2Server(mSkillId, SkillIndex);
                }

                Common_Skill_Dash_Step_3 skillStep = null;
                System.Type type = typeof(Common_Skill_Dash_Step_3);
                // Reuses a step of that type if EffectManager holds one; otherwise it allocates a
                // new step.
                if (EffectManager.Instance.HasSkillStep(type))
                {
                    skillStep = EffectManager.Instance.GetSkillStep(type) as Common_Skill_Dash_Step_3;
                }
                else
                {
                    skillStep = new Common_Skill_Dash_Step_3();
                }
                skillStep.SkillIndex = SkillIndex;
                // The successor gets mStep + 1 (step 2 passes 3), so it reads the next step's
                // configured parameters.
                skillStep.OnInit(Sender, mSkillId, mStep + 1);
                EffectManager.Instance.AddSkillStep(skillStep);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
            return;
        }

        
        // Ends the dash early for a RoleObject sender with targets in range. Forcing skill2_3
        // makes the branch above do the hand-off on the next frame.
        if (CheckTarget(Sender.Transform.position, mRangeId) && Sender is RoleObject)
        {
            Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill2_3, true, false, 0);

            if (Sender is RoleObject)
            {
                Sender.SkillComponent.OnSkillMovementCompleteCallback();
                HandleTargets();
            }

            return;
        }

        AnimatorStateInfo stateInfo = Sender.AnimatorComponent.GetAnimatorStateInfo();
        // With no strike state and no targets in range, the dash ends without a successor once the
        // animator is back in Idle.
        if (stateInfo.IsName(ActionDefine.Idle))
        {
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    private void HandleTargets()
    {
        // mTargets holds the result of the CheckTarget call made just before; null is treated as
        // no targets.
        List<IUnitObject> list = mTargets;

        mNeedSendTargets.Clear();
        if (list != null)
        {
            for (int t = 0; t < list.Count; t++)
            {
                if (!mSendedTargets.Contains(list[t]))
                {
                    mNeedSendTargets.Add(list[t]);
                }
            }
        }

        mSendedTargets.AddRange(mNeedSendTargets);
    }

    public override void OnStateChange()
    {
        base.OnStateChange();

        if (Sender.AnimatorComponent == null)
            return;

        // On a state change the strike animation is forced, and this path hands off to
        // Common_Skill_Dash_Step_3.
        Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill2_3, true, false, 0);

        // Skips the hand-off if OnUpdate already did it, so the next step is never added twice.
        if (!mNextPlayed)
        {
            Common_Skill_Dash_Step_3 skillStep = null;
            System.Type type = typeof(Common_Skill_Dash_Step_3);
            if (EffectManager.Instance.HasSkillStep(type))
            {
                skillStep = EffectManager.Instance.GetSkillStep(type) as Common_Skill_Dash_Step_3;
            }
            else
            {
                skillStep = new Common_Skill_Dash_Step_3();
            }
            skillStep.SkillIndex = SkillIndex;
            skillStep.OnInit(Sender, mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(skillStep);

            mNextPlayed = true;
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo info = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);

        // A step with no effect config plays nothing and goes on running.
        if (info == null)
            return;

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect);
    }

    #region 清除数据
    public override void OnDestroy()
    {
        base.OnDestroy();

        // Resets the target lists so a later OnInit starts from empty state.
        mSendedTargets.Clear();
        mNeedSendTargets.Clear();
        mRangeId = 0;
    }
    #endregion
}
