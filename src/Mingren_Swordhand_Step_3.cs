/*
 * Final stage of the sword skill. It plays an effect at mPos, which the previous stage set, and
 * works through a timed list of hit entries from HurtParams until ExuteTime elapses. Entries are
 * used one at a time, in order. When mTime reaches an entry's time, targets that CheckTarget finds
 * around mPos are turned to face it, a shake plays, and the next entry becomes current. OnDestroy
 * clears the list and resets fields so a reused instance starts fresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class Mingren_Swordhand_Step_3 : ISkillStep
{
    private float mCompleteTime;
    /// <summary>
    /// Holds the entries still waiting after mCurrentParam. mCurrentParam becomes empty once all of
    /// them have fired.
    /// </summary>
    private List<string> mParamsList;
    private string mCurrentParam;
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    public Mingren_Swordhand_Step_3()
    {
        mCurrentParam = string.Empty;
    }

    public Vector3 mPos
    {
        get;
        set;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = skillStepParamInfo.ExuteTime;
        mParamsList = new List<string>();
        // HurtParams is split on ';' and empty pieces are dropped, so a trailing ';' adds nothing.
        // At least one entry must remain, or mParamsList[0] throws.
        string[] array = skillStepParamInfo.HurtParams.Split(new char[]
        {
            ';'
        });
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] != string.Empty)
            {
                mParamsList.Add(array[i]);
            }
        }
        mCurrentParam = mParamsList[0];
        mParamsList.RemoveAt(0);
        // Same format as in stage one: "0" disables the extra timed shake, and "time,shakeId"
        // schedules it.
        if (skillStepParamInfo.ShakeCamera != "0")
        {
            string[] array2 = skillStepParamInfo.ShakeCamera.Split(new char[]
            {
                ','
            });
            mShakeTime = GameTools.FloatParse(array2[0]);
            mShakeId = GameTools.IntParse(array2[1]);
        }
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        // Only the current entry is checked, so entries fire in list order even when a later one
        // carries an earlier time.
        if (!(mCurrentParam == string.Empty))
        {
            if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }
            // Each entry has six comma-separated fields: time, step, damage, range id, effect id
            // and shake id. For example, "0.3,1,100,5,2,4" fires once mTime reaches 0.3, checks
            // range 5 around mPos and shakes with id 4.
            string[] array = mCurrentParam.Split(new char[]
            {
                ','
            });
            float num = GameTools.FloatParse(array[0]);
            int step = GameTools.IntParse(array[1]);
            int damage = GameTools.IntParse(array[2]);
            int rangeId = GameTools.IntParse(array[3]);
            int effectId = GameTools.IntParse(array[4]);
            int step2 = GameTools.IntParse(array[5]);
            // At most one entry fires per update, because the next entry is only checked on the
            // following call.
            if (mTime >= num)
            {
                Hurt(step, damage, rangeId, effectId);
                Shake(step2);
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

    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        // Null targets and targets without a FightComponent are skipped before they are turned
        // toward mPos.
        if (CheckTarget(mPos, rangeId))
        {
            using (List<IUnitObject>.Enumerator enumerator = mTargets.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    IUnitObject current = enumerator.Current;
                    if (!(current == null) && !(current.FightComponent == null))
                    {
                        current.Turn2Target(mPos);
                    }
                }
            }
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo != null)
        {
            // Unlike the earlier stages, this effect is placed at mPos rather than on the caster.
            EffectManager.Instance.PlayEffect(Sender, mPos, mStepInfo.mSkillEffect, null);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // mParamsList is null here only when OnInit never ran on this instance.
        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }
        mCompleteTime = 0f;
        mCurrentParam = string.Empty;
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
