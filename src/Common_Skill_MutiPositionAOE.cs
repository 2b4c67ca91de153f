/*
 * Plays one skill effect at each position in a list, on top of the Common_Skill_AOE1 behaviour,
 * and ends the step early when the sender dies.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;
using XLua;


[Hotfix]
[LuaCallCSharp]
public class Common_Skill_MutiPositionAOE : Common_Skill_AOE1
{
    /// <summary>
    /// Must be assigned before OnInit, because OnInit calls PlayEffect, which iterates this list;
    /// OnDestroy clears it in place.
    /// </summary>
    public List<Vector3> mPositions { get; set; }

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

        for (int i = 0; i < mPositions.Count; i++)
        {
            EffectManager.Instance.PlayEffect(Sender, mPositions[i], mStepInfo.mSkillEffect, null);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        mPositions.Clear();
    }
}
