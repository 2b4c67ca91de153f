/*
 * Runs one skill step that sends an effect flying straight ahead and, at scheduled moments, asks
 * the server to apply a hit at the effect's current position. OnInit reads the step parameters,
 * plays audio and requests the effect, which arrives through LoadEffectComplete; until then
 * OnUpdate returns at once. After that, each update handles the next scheduled time for role
 * senders, removes the step once its run time is reached, and otherwise moves the effect one fixed
 * step along its forward axis. OnDestroy returns the effect to the pool and empties the schedule.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SysUtils;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class Common_Skill_Remote5_Step_2 : ISkillStep
{
    private int mRangeId;
    private GameObject mEffect;
    private float mCompleteTime;
    private float mFlySpeed;
    /// <summary>
    /// Times on the step clock mTime at which a target check runs; mRangeIndex points at the next
    /// unused time.
    /// </summary>
    private List<float> mSendTime;
    private int mRangeIndex;
    public Common_Skill_Remote5_Step_2()
    {
        mSendTime = new List<float>();
    }
    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        this.mRangeId = GameTools.IntParse(skillStepParamInfo.RangeParam);
        this.mCompleteTime = skillStepParamInfo.ExuteTime;
        // Converted to distance per update: for example, 30 at a target frame rate of 30 gives 1
        // unit per call to Fly.
        this.mFlySpeed = skillStepParamInfo.mFlySpeed / Application.targetFrameRate;
        // An empty setting leaves the list empty, so the step flies without ever contacting the
        // server.
        if (skillStepParamInfo.mSendTime != string.Empty)
        {
            // A value such as "0.2,0.5" adds two times, each parsed on its own.
            string[] temp = skillStepParamInfo.mSendTime.Split(',');
            for (int i = 0; i < temp.Length; i++)
            {
                this.mSendTime.Add(GameTools.FloatParse(temp[i]));
            }
        }
        this.PlayAudio();
        this.PlayEffect();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (this.mEffect == null)
        {
            return;
        }
        if (mEffect != null && Sender is RoleObject && mSendTime.Count > 0)
        {
            if (this.mSendTime.Count > mRangeIndex)
            {
                float sendTime = mSendTime[mRangeIndex];
                // At most one scheduled time is handled per update. The index advances whether or
                // not a target was found, so each time fires once.
                if (mTime >= sendTime)
                {
                    if (CheckTarget(mEffect.transform.position, this.mRangeId))
                    {
                        ObjID target = Receiver.Ident;
                        ClientBattleManager.Instance.SendSpecialSkill2Server(this.mSkillId, target, mEffect.transform.position, this.SkillIndex);
                    }
                    mRangeIndex++;
                }
            }
            if (mTime >= this.mCompleteTime)
            {
                EffectManager.Instance.RemoveSkillStep(this);
                return;
            }
        }
        if (mTime >= this.mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        // Movement is per call and is not scaled by Time.deltaTime, so the distance travelled
        // depends on how many updates run.
        this.Fly();
    }
    private void Fly()
    {
        if (this.mEffect != null)
        {
            this.mEffect.transform.position += this.mEffect.transform.forward * this.mFlySpeed;
        }
    }
    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(this.Sender, mStepInfo.mSkillEffect, true, this.LoadEffectComplete);
    }
    private void LoadEffectComplete(GameObject go)
    {
        this.mEffect = go;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (mEffect != null)
        {
            PoolManager.Instance.AddPool(mEffect, false);
            mEffect = null;
        }
        this.mCompleteTime = 0.0f;
        this.mFlySpeed = 0.0f;
        // OnInit appends to this list, so without this clear a later run would also keep the
        // previous times.
        this.mSendTime.Clear();
        this.mRangeIndex = 0;
    }
}
