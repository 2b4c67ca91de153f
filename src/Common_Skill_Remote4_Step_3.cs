/*
 * Ends the chain: plays an effect at mPos, which the previous step sets. For RoleObject senders,
 * it reports the skill to the server with mTarget and mPos at each time listed in mSendTime. The
 * step is removed at ExuteTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote4_Step_3 : ISkillStep
{
    private float mCompleteTime;

    public Vector3 mPos { get; set; }

    public SysUtils.ObjID mTarget { get; set; }

    private int mRangeIndex;

    private List<float> mSendTime;

    public Common_Skill_Remote4_Step_3()
    {
        this.mSendTime = new List<float>();
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(base.mStepInfo.mSkillStepParamId);
        this.mCompleteTime = skillStepParamInfo.ExuteTime;
        // mSendTime is a comma list of times; "0.2,0.5" gives two reports. The list is only
        // appended to here and is emptied in OnDestroy.
        if (skillStepParamInfo.mSendTime != string.Empty)
        {
            string[] array = skillStepParamInfo.mSendTime.Split(new char[]
            {
                ','
            });
            for (int i = 0; i < array.Length; i++)
            {
                this.mSendTime.Add(GameTools.FloatParse(array[i]));
            }
        }
        this.PlayAudio();
        this.PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // mRangeIndex walks the list, sending at most one report per update, so two times passed
        // together go out on consecutive updates. Pending times are dropped once ExuteTime removes
        // the step.
        if (base.Sender is RoleObject && this.mSendTime.Count > this.mRangeIndex)
        {
            float num = this.mSendTime[this.mRangeIndex];
            if (this.mTime >= num)
            {
                ClientBattleManager.Instance.SendSpecialSkill2Server(base.mSkillId, this.mTarget, this.mPos, this.SkillIndex);
                this.mRangeIndex++;
            }
        }
        if (this.mTime >= this.mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(base.mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        // Played at mPos rather than at the sender, so mPos must be set before OnInit.
        EffectManager.Instance.PlayEffect(base.Sender, this.mPos, base.mStepInfo.mSkillEffect, null);
    }

    /// <summary>
    /// mSendTime and mRangeIndex are reset here; mPos is not. A reused instance starts with an
    /// empty list and index zero.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.mCompleteTime = 0f;
        this.mSendTime.Clear();
        this.mRangeIndex = 0;
        this.mTarget = SysUtils.ObjID.zero;
    }
}
