/*
 * Runs the opening stage of a three-stage skill. On init it reads an optional camera-shake time
 * and id, plays the step's audio and animation, and spawns two effects; the second is kept as the
 * carried "ball" in mEffect. Each effect comes from the pool at once or is loaded asynchronously
 * and finished in LoadEffectComplete. Each OnUpdate waits for the animator to reach skill3_2, then
 * builds or reuses a Mingren_Spiralpill_Step_2, hands it mEffect, registers it and removes itself,
 * firing the shake once along the way. If the sender or its animator is gone, mEffect goes back to
 * the pool and the step ends.
 */
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_Spiralpill_Step_1 : ISkillStep
{
    /// <summary>
    /// Elapsed time, compared with mTime, at which the one-time shake fires; stays 0 when
    /// ShakeCamera is "0", which turns the shake off.
    /// </summary>
    private float mShakeTime;

    private int mShakeId;

    /// <summary>
    /// Makes the shake fire once per run; reset in OnDestroy so a reused instance can shake again.
    /// </summary>
    private bool mShakePlayed;

    /// <summary>
    /// The effect spawned with isBall set; handed to Step_2, or pooled here if the sender
    /// disappears. Stays null until a pooled or loaded instance is assigned.
    /// </summary>
    private GameObject mEffect;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo stepInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        // ShakeCamera holds "time,id", so "0.3,5" gives mShakeTime 0.3 and mShakeId 5; any value
        // other than "0" needs both comma-separated parts.
        if (stepInfo.ShakeCamera != "0")
        {
            string[] array = stepInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(array[0]);
            mShakeId = GameTools.IntParse(array[1]);
        }
        PlayAudio();
        PlayAction();
        PlayEffect(mStepInfo.mSkillEffect);
        // Only this second effect is flagged isBall, so it is the one stored in mEffect and
        // carried into the later steps.
        PlayEffect(mStepInfo.mSkillEffect1, true);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // The UnityEngine.Object casts use Unity's equality, so destroyed objects count as null;
        // ChangeResource being false also ends the step.
        if ((UnityEngine.Object)Sender == (UnityEngine.Object)null || (UnityEngine.Object)Sender.AnimatorComponent == (UnityEngine.Object)null || !Sender.ChangeResource)
        {
            if ((UnityEngine.Object)mEffect != (UnityEngine.Object)null)
            {
                PoolManager.Instance.AddPool(mEffect);
            }
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        AnimatorStateInfo animatorStateInfo = Sender.AnimatorComponent.GetAnimatorStateInfo();
        // The move to step 2 is driven by the animator reaching skill3_2, not by elapsed time.
        if (animatorStateInfo.IsName(ActionDefine.skill3_2))
        {
            // mNextPlayed keeps the handoff from running twice if this update runs again before
            // removal takes effect.
            if (!mNextPlayed)
            {
                IGameHelp.SetEnemyPause(false);
                Mingren_Spiralpill_Step_2 skillStep = null;
                // Reuses a Step_2 instance that EffectManager already holds instead of allocating;
                // OnInit runs either way, so its state is rebuilt.
                if (EffectManager.Instance.HasSkillStep(typeof(Mingren_Spiralpill_Step_2)))
                {
                    skillStep = (EffectManager.Instance.GetSkillStep(typeof(Mingren_Spiralpill_Step_2)) as Mingren_Spiralpill_Step_2);
                }
                else
                {
                    skillStep = new Mingren_Spiralpill_Step_2();
                }
                skillStep.SkillIndex = base.SkillIndex;
                skillStep.OnInit(Sender, mSkillId, mStep + 1);
                // Set after OnInit, which leaves mEffect alone in Step_2, so the ball survives the
                // handoff.
                skillStep.mEffect = mEffect;
                EffectManager.Instance.AddSkillStep(skillStep);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
        {
            // The shake is checked only while the animator is not yet in skill3_2; mTime is the
            // elapsed time inherited from ISkillStep.
            mShakePlayed = true;
            Shake(mShakeId);
        }
    }

    private void PlayAction()
    {
        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true);
    }

    /// <summary>
    /// Builds the effect path, finds the attach point on the sender's model, and reuses a pooled
    /// instance or starts an async load; isBall marks the instance to keep in mEffect.
    /// </summary>
    private void PlayEffect(int effectId, bool isBall = false)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.LogError("PlayEffect null:", effectId);
            return;
        }
        // The path is the effect root, then the quality setting, "/", then the effect's own path,
        // so each quality level has its own pool key.
        string text = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath);
        GameDefine.ModelPoint modelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        Transform modelPoint2 = GameDefine.GetModelPoint(Sender.ModelObject.transform, modelPoint);
        if ((UnityEngine.Object)modelPoint2 == (UnityEngine.Object)null)
        {
            // With no attach point on the model, no effect is spawned and, for the ball, mEffect
            // stays null.
            return;
        }
        if (PoolManager.Instance.InPool(text))
        {
            GameObject pool = null;
            pool = PoolManager.Instance.GetPool(text);
            // Detached from its old parent so it can be placed in world space at the attach point.
            pool.transform.parent = null;
            ISkillEffect component = pool.GetComponent<ISkillEffect>();
            if ((UnityEngine.Object)component != (UnityEngine.Object)null)
            {
                // A reused instance gets its lifetime set back to 10 seconds and restarted.
                component.DestroyTime = 10f;
                component.ResetTime();
            }
            pool.transform.position = modelPoint2.position;
            pool.transform.rotation = modelPoint2.rotation;
            if (mBand && (UnityEngine.Object)component != (UnityEngine.Object)null)
            {
                // When the effect data sets mBand, the attach transform is also given as
                // BandTransform.
                component.BandTransform = modelPoint2;
            }
            GameTools.ResumeEffect(pool.transform);
            if (isBall)
            {
                mEffect = pool;
            }
        }
        else
        {
            // The arguments are packed in a fixed order (path, band flag, attach transform,
            // isBall), and LoadEffectComplete reads them back by index.
            ArrayList arrayList = new ArrayList();
            arrayList.Add(text);
            arrayList.Add(mBand);
            arrayList.Add(modelPoint2);
            arrayList.Add(isBall);
            IResManager.Instance.LoadAsset(text, LoadEffectComplete, arrayList, ".prefab", true);
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        ArrayList arrayList = (ArrayList)obj;
        string path = (string)arrayList[0];
        bool band = (bool)arrayList[1];
        Transform transform = arrayList[2] as Transform;
        bool isBall = (bool)arrayList[3];
        // The attach transform may be destroyed while loading; then nothing is spawned and mEffect
        // is not set.
        if ((UnityEngine.Object)transform == (UnityEngine.Object)null)
        {
            LogManager.Instance.LogError("LoadEffectComplete t null");
            return;
        }
        GameObject gameObject = null;
        gameObject = (UnityEngine.Object.Instantiate(o) as GameObject);
        gameObject.transform.parent = null;
        ISkillEffect skillEffect = null;
        // A freshly instantiated prefab gets a new ISkillEffect component; unlike the pooled path,
        // ResetTime and ResumeEffect are not called.
        skillEffect = (gameObject.AddComponent<ISkillEffect>() as ISkillEffect);
        if ((UnityEngine.Object)skillEffect != (UnityEngine.Object)null)
        {
            skillEffect.DestroyTime = 10f;
        }
        gameObject.transform.position = transform.position;
        gameObject.transform.rotation = transform.rotation;
        if (band && (UnityEngine.Object)skillEffect != (UnityEngine.Object)null)
        {
            skillEffect.BandTransform = transform;
        }
        // Named with the same path string that PlayEffect uses as the pool key.
        gameObject.name = path;
        if (isBall)
        {
            mEffect = gameObject;
        }
    }

    /// <summary>
    /// Clears per-run state for reuse. mEffect is only dropped, because it was handed to Step_2 or
    /// pooled in OnUpdate.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        mEffect = null;
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
