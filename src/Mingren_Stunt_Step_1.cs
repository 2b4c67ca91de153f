/*
 * Runs the first stage of a stunt skill. OnInit plays audio, calls OnInvisiable on the sender,
 * plays the step effect and subscribes to the "Role_Stunt" event. When that event arrives carrying
 * the sender's Ident, the step builds or reuses a Mingren_Stunt_Step_2, initialises it as the next
 * step, registers it and removes itself. OnDestroy unsubscribes.
 */
using System;
using UnityEngine;
using DG.Tweening;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_Stunt_Step_1 : ISkillStep
{
    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        PlayAudio();
        PlayAction();
        PlayEffect();
        ClientEventManager.Instance.AddEventListener("Role_Stunt", OnStuntSplash);
    }

    private void OnStuntSplash(object obj)
    {
        // The payload must be a SysUtils.ObjID; events for other units are ignored, and a missing
        // sender ends the step.
        SysUtils.ObjID objID = (SysUtils.ObjID)obj;
        if ((UnityEngine.Object)Sender == (UnityEngine.Object)null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
        }
        else
        {
            if (objID != Sender.Ident)
            {
                return;
            }
            Mingren_Stunt_Step_2 skillStep = null;
            // Reuses a Step_2 instance that EffectManager already holds; OnInit below rebuilds its
            // state either way.
            if (EffectManager.Instance.HasSkillStep(typeof(Mingren_Stunt_Step_2)))
            {
                skillStep = (EffectManager.Instance.GetSkillStep(typeof(Mingren_Stunt_Step_2)) as Mingren_Stunt_Step_2);
            }
            else
            {
                skillStep = new Mingren_Stunt_Step_2();
            }
            skillStep.SkillIndex = base.SkillIndex;
            skillStep.OnInit(Sender, mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(skillStep);
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    private void PlayAction()
    {
        Sender.OnInvisiable();
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, 0f, null);
    }

    public override void OnDestroy()
    {
        // Removes the listener added in OnInit, so a released or reused instance no longer reacts
        // to later Role_Stunt events.
        ClientEventManager.Instance.RemoveEventListener("Role_Stunt", OnStuntSplash);
        base.OnDestroy();
    }
}
