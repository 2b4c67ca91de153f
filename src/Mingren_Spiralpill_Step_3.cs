/*
 * Runs the final, damage stage of the skill. OnInit reads the completion time, a list of send
 * times, a queue of hurt entries and an optional shake, records the sender position and plays one
 * effect through EffectManager. Each update a RoleObject sender sends a special-skill message for
 * each send time reached. The carried effects are pooled after 0.8 seconds, and the step ends when
 * the animator is Idle or mCompleteTime passes. Until then, the current hurt entry fires when its
 * time comes, calling Turn2Forward on targets in range and shaking the camera, and the next queued
 * entry takes its place.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_Spiralpill_Step_3 : ISkillStep
{
    /// <summary>
    /// Step lifetime from ExuteTime; once mTime goes past it, the step ends.
    /// </summary>
    private float mCompleteTime;

    /// <summary>
    /// Times at which a RoleObject sender sends a server message; mRangeIndex walks through them in
    /// order.
    /// </summary>
    private List<float> mSendTime;

    public Vector3 mPos { get; set; }

    /// <summary>
    /// Hurt entries still waiting behind mCurrentParam, each a comma-separated list of six fields.
    /// </summary>
    private List<string> mParamsList;

    /// <summary>
    /// Entry due to fire next; an empty string means no hits remain.
    /// </summary>
    private string mCurrentParam;

    public GameObject mEffect;

    public GameObject mEffect1;

    /// <summary>
    /// Makes the 0.8-second pooling of the carried effects happen once.
    /// </summary>
    private bool mEffectDestroyed;

    private float mShakeTime;

    private int mShakeId;

    private bool mShakePlayed;

    /// <summary>
    /// Index of the next entry in mSendTime.
    /// </summary>
    private int mRangeIndex;

    /// <summary>
    /// The list and string are created once per instance; OnDestroy clears them so EffectManager
    /// can reuse the instance.
    /// </summary>
    public Mingren_Spiralpill_Step_3()
    {
        mSendTime = new List<float>();
        mCurrentParam = string.Empty;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo stepInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = stepInfo.ExuteTime;
        // Entries are appended, so this relies on OnDestroy having cleared mSendTime; "0.2,0.5"
        // gives sends at 0.2 and 0.5 seconds.
        string[] array2 = stepInfo.mSendTime.Split(',');
        for (int i = 0; i < array2.Length; i++)
        {
            mSendTime.Add(GameTools.FloatParse(array2[i]));
        }
        mParamsList = new List<string>();
        // Split on ';' with empty pieces dropped, so "a;b;" gives two entries; the first becomes
        // mCurrentParam and the rest stay queued.
        if (stepInfo.HurtParams != string.Empty)
        {
            string[] array3 = stepInfo.HurtParams.Split(';');
            for (int i = 0; i < array3.Length; i++)
            {
                if (array3[i] != string.Empty)
                {
                    mParamsList.Add(array3[i]);
                }
            }
            mCurrentParam = mParamsList[0];
            mParamsList.RemoveAt(0);
        }
        mPos = Sender.Transform.position;
        // Same "time,id" shake format as in Step_1.
        if (stepInfo.ShakeCamera != "0")
        {
            string[] array = stepInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(array[0]);
            mShakeId = GameTools.IntParse(array[1]);
        }
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        if ((UnityEngine.Object)Sender == (UnityEngine.Object)null || (UnityEngine.Object)Sender.AnimatorComponent == (UnityEngine.Object)null || !Sender.ChangeResource)
        {
            if ((UnityEngine.Object)mEffect != (UnityEngine.Object)null)
            {
                PoolManager.Instance.AddPool(mEffect);
            }
            if ((UnityEngine.Object)mEffect1 != (UnityEngine.Object)null)
            {
                PoolManager.Instance.AddPool(mEffect1);
            }
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        // At most one send per update, so send times that pass in the same frame go out on the
        // frames that follow.
        if (Sender is RoleObject && mSendTime.Count > mRangeIndex)
        {
            float num = mSendTime[mRangeIndex];
            if (mTime >= num)
            {
                ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, SysUtils.ObjID.zero, Vector3.zero, base.SkillIndex);
                mRangeIndex++;
            }
        }

        // The effects carried from steps 1 and 2 go back to the pool once, 0.8 seconds in,
        // whatever the hits are doing.
        if(mTime > 0.8f && !mEffectDestroyed)
        {
            LogManager.Instance.LogError("mEffectDestroyed");
            mEffectDestroyed = true;
            PoolManager.Instance.AddPool(mEffect);
            PoolManager.Instance.AddPool(mEffect1);
        }
        AnimatorStateInfo animatorStateInfo = Sender.AnimatorComponent.GetAnimatorStateInfo();
        // Idle or timeout ends the step, and any hurt entries not yet fired are dropped.
        if (animatorStateInfo.IsName(ActionDefine.Idle) || mTime > mCompleteTime)
        {
            LogManager.Instance.LogError("mCompleteTime");
            EffectManager.Instance.RemoveSkillStep(this);
        }
        else
        {
            if (mCurrentParam != string.Empty)
            {
                // The shake is checked only while hurt entries remain.
                if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
                {
                    mShakePlayed = true;
                    Shake(mShakeId);
                }
                // Fields by position: time, step, damage, rangeId, effectId, shakeId;
                // "0.5,1,100,3,7,2" fires at 0.5 s with range 3 and shake 2.
                string[] array = mCurrentParam.Split(',');
                float hurtTime = GameTools.FloatParse(array[0]);
                int step = GameTools.IntParse(array[1]);
                int damage = GameTools.IntParse(array[2]);
                int rangeId = GameTools.IntParse(array[3]);
                int effectId = GameTools.IntParse(array[4]);
                int shakeID = GameTools.IntParse(array[5]);
                // At most one entry fires per update, because the next one is only loaded here.
                if (mTime >= hurtTime)
                {
                    Hurt(step, damage, rangeId, effectId);
                    Shake(shakeID);
                    if (mParamsList.Count > 0)
                    {
                        mCurrentParam = mParamsList[0];
                        mParamsList.RemoveAt(0);
                    }
                    else
                    {
                        mCurrentParam = string.Empty;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks the range from the sender's current position rather than mPos, then calls
    /// Turn2Forward(Sender) on each target in mTargets that exists and has a FightComponent.
    /// </summary>
    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        if (CheckTarget(Sender.Transform.position, rangeId))
        {
            foreach (IUnitObject mTarget in mTargets)
            {
                if (!((UnityEngine.Object)mTarget == (UnityEngine.Object)null) && !((UnityEngine.Object)mTarget.FightComponent == (UnityEngine.Object)null))
                {
                    mTarget.Turn2Forward(Sender);
                }
            }
        }
    }

    /// <summary>
    /// Plays the step effect through EffectManager; unlike steps 1 and 2, no instance is kept in a
    /// field.
    /// </summary>
    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, 0f, null);
    }

    /// <summary>
    /// Resets every field, because Step_2 may fetch this same instance again through GetSkillStep.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }
        mEffect = null;
        mEffect1 = null;
        mCompleteTime = 0f;
        mSendTime.Clear();
        mCurrentParam = string.Empty;
        mEffectDestroyed = false;
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
        mRangeIndex = 0;
    }
}
