/*
 * Plays a skill effect on each unit in a list of targets, on top of the Common_Skill_AOE1
 * behaviour, and ends the step early when the sender dies.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;
using XLua;


[Hotfix]
[LuaCallCSharp]
public class Common_Skill_MutiTargetAOE1 : Common_Skill_AOE1
{
    /// <summary>
    /// Must be assigned before OnInit, because OnInit calls PlayEffect, which iterates this list.
    /// </summary>
    public List<ObjID> mTargetIDs { get; set; }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        PlayAction();
        PlayAudio();
        PlayEffect();
    }


    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender != null && Sender.IsDead)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    public override void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }

        for (int i = 0; i < mTargetIDs.Count; i++)
        {
            // IDs for which no unit is found are skipped; each unit that is found gets the effect
            // at angle zero.
            IUnitObject target = UnitObjectManager.Instance.FindUnitObject(mTargetIDs[i]);
            if (target != null)
            {
                EffectManager.Instance.PlayEffect(target, mStepInfo.mSkillEffect, 0f, null);
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // The list is cleared in place rather than replaced.
        if (mTargetIDs != null)
        {
            mTargetIDs.Clear();
        }
    }
}
