/*
 * Timed skill step placed at mPos. On init it reads its step parameters, queues the hurt entries,
 * reads any camera shake and plays audio and an effect. Each update it fires the next hurt entry
 * once its time is reached. When mCompleteTime is reached, it starts a Mingren_Swordhand_Step_3
 * one step index lower at the same position and removes itself. OnDestroy returns the effect to
 * the pool and resets the fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Mingren_Swordhand_Step_4 : ISkillStep
{
    private float mCompleteTime;
    /// <summary>
    /// Hurt entries still waiting after mCurrentParam, kept in config order; null after OnDestroy.
    /// </summary>
    private List<string> mParamsList;
    /// <summary>
    /// Entry currently awaited; an empty string means no entries are left.
    /// </summary>
    private string mCurrentParam;
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;
    private GameObject mEffect;
    public Vector3 mPos { get; set; }

    public Mingren_Swordhand_Step_4()
    {
        mCurrentParam = string.Empty;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        var info = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = info.ExuteTime;

        mParamsList = new List<string>();
        // Empty pieces are dropped, so "a;;b;" yields two entries, "a" and "b".
        string[] args = info.HurtParams.Split(new char[] { ';' });
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] != string.Empty)
            {
                mParamsList.Add(args[i]);
            }
        }

        // HurtParams must hold at least one non-empty entry, otherwise indexing [0] throws.
        mCurrentParam = mParamsList[0];
        mParamsList.RemoveAt(0);

        // The value "0" disables the shake; otherwise it reads "time,cameraId", so "0.5,3" shakes
        // camera 3 once mTime reaches 0.5.
        if (info.ShakeCamera != "0")
        {
            string[] ss = info.ShakeCamera.Split(new char[] { ',' });
            mShakeTime = GameTools.FloatParse(ss[0]);
            mShakeId = GameTools.IntParse(ss[1]);
        }

        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // Completion wins over any remaining hurt entries, which are then dropped.
        if (mTime >= mCompleteTime)
        {
            if (!mNextPlayed)
            {
                Mingren_Swordhand_Step_3 step = null;
                Type type = typeof(Mingren_Swordhand_Step_3);
                // Reuses a cached Step_3 instance from EffectManager when one exists. Either way
                // it gets this step's SkillIndex and position and index mStep - 1.
                if (EffectManager.Instance.HasSkillStep(type))
                {
                    step = EffectManager.Instance.GetSkillStep(type) as Mingren_Swordhand_Step_3;
                }
                else
                {
                    step = new Mingren_Swordhand_Step_3();
                }
                step.SkillIndex = SkillIndex;
                step.mPos = mPos;
                step.OnInit(Sender, mSkillId, mStep - 1);
                EffectManager.Instance.AddSkillStep(step);

                mNextPlayed = true;
            }

            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mCurrentParam != string.Empty)
        {
            // The configured shake fires once, after mShakeTime; a value of 0 disables it. It is
            // only checked while hurt entries remain.
            if (mShakeTime > 0 && mTime >= mShakeTime && !mShakePlayed)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            // Six comma-separated fields: time, step, damage, range id, effect id and shake id.
            // For example, "1.2,1,100,5,7,2" fires at 1.2 with range 5 and shake 2.
            string[] ss = mCurrentParam.Split(new char[] { ',' });
            float time = GameTools.FloatParse(ss[0]);
            int step = GameTools.IntParse(ss[1]);
            int damage = GameTools.IntParse(ss[2]);
            int rangeId = GameTools.IntParse(ss[3]);
            int effectId = GameTools.IntParse(ss[4]);
            int triggerCamerId = GameTools.IntParse(ss[5]);
            // At most one entry is consumed per update, so two entries due together fire on
            // consecutive updates.
            if (mTime >= time)
            {
                Hurt(step, damage, rangeId, effectId);
                Shake(triggerCamerId);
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

    /// <summary>
    /// CheckTarget is given mPos and rangeId; when it succeeds, each entry of mTargets that has a
    /// FightComponent is turned to face mPos.
    /// </summary>
    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        if (CheckTarget(mPos, rangeId))
        {
            foreach (var target in mTargets)
            {
                if (target == null || target.FightComponent == null)
                {
                    continue;
                }
                target.Turn2Target(mPos);
            }
        }
    }

    private void PlayEffect()
    {
        var info = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (info == null)
        {
            return;
        }

        // The path includes the current effect quality, so each quality level has its own pool
        // key.
        string effectPath = ResourcesDefine.mSkillEffectPath + PlayerPrefsManager.Instance.EffectQuality + "/" + info.mSkillEffectPath;
        // A pooled instance is detached, its DestroyTime reset to 10, placed at mPos and resumed.
        // Otherwise the prefab loads asynchronously and LoadEffectComplete sets it up.
        if (PoolManager.Instance.InPool(effectPath))
        {
            mEffect = PoolManager.Instance.GetPool(effectPath);
            mEffect.transform.parent = null;
            ISkillEffect skillEffect = mEffect.GetComponent<ISkillEffect>();
            if (skillEffect != null)
            {
                skillEffect.DestroyTime = 10.0f;
                skillEffect.ResetTime();
            }
            mEffect.transform.position = mPos;
            GameTools.ResumeEffect(mEffect.transform);
        }
        else
        {
            IResManager.Instance.LoadAsset(effectPath, LoadEffectComplete, effectPath, ".prefab");
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, System.Object obj)
    {
        string path = (string)obj;
        // The path comes back as the callback state and becomes the instance's name.
        mEffect = UnityEngine.Object.Instantiate(o) as GameObject;
        mEffect.transform.parent = null;
        var skillEffect = mEffect.AddComponent<ISkillEffect>();
        if (skillEffect != null)
        {
            skillEffect.DestroyTime = 10.0f;
        }

        mEffect.transform.position = mPos;
        mEffect.name = path;
    }

    /// <summary>
    /// Resets every field, so an instance taken again from EffectManager's step cache starts empty.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }
        if (mEffect != null)
        {
            PoolManager.Instance.AddPool(mEffect);
            mEffect = null;
        }

        mCompleteTime = 0.0f;
        mCurrentParam = string.Empty;
        mShakeTime = 0.0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
