/*
 * Runs the middle, travelling stage of the skill. On init it reads a range id, plays audio and one
 * effect kept in mEffect1, while mEffect holds the ball passed in from step 1. Each update hands
 * off to Mingren_Spiralpill_Step_3 in one of two cases: when the animator is already in skill3_3,
 * or when a RoleObject sender finds a target inside the range and forces skill3_3 itself.
 * OnStateChange does the same handoff with no condition. Both effects pass to Step_3, or are
 * pooled if the sender is lost. The step ends without a handoff once the animator is back in Idle.
 */
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class Mingren_Spiralpill_Step_2 : ISkillStep
{
    /// <summary>
    /// Range id parsed from RangeParam and passed to CheckTarget on each update to detect contact.
    /// </summary>
    private int mRangeId;

    /// <summary>
    /// Public so Step_1 can set its ball effect after calling OnInit.
    /// </summary>
    public GameObject mEffect;

    /// <summary>
    /// Effect spawned by this step: set at once from the pool, or later by LoadEffectComplete.
    /// </summary>
    private GameObject mEffect1;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo stepInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        // RangeParam is read as a single integer.
        mRangeId = GameTools.IntParse(stepInfo.RangeParam);
        PlayAudio();
        PlayEffect(mStepInfo.mSkillEffect);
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
        AnimatorStateInfo animatorStateInfo = Sender.AnimatorComponent.GetAnimatorStateInfo();
        // First handoff path: the animator has already reached skill3_3.
        if (animatorStateInfo.IsName(ActionDefine.skill3_3))
        {
            if (!mNextPlayed)
            {
                // Only a RoleObject sender reports movement completion and syncs state to the
                // server; any other sender goes straight on to step 3.
                if (Sender is RoleObject)
                {
                    Sender.SkillComponent.OnSkillMovementCompleteCallback();
                    ClientBattleManager.Instance.SendSpecialSkillSycState2Server(mSkillId, base.SkillIndex);
                }
                Mingren_Spiralpill_Step_3 skillStep = null;
                if (EffectManager.Instance.HasSkillStep(typeof(Mingren_Spiralpill_Step_3)))
                {
                    skillStep = (EffectManager.Instance.GetSkillStep(typeof(Mingren_Spiralpill_Step_3)) as Mingren_Spiralpill_Step_3);
                }
                else
                {
                    skillStep = new Mingren_Spiralpill_Step_3();
                }
                skillStep.SkillIndex = base.SkillIndex;
                skillStep.OnInit(Sender, mSkillId, mStep + 1);
                // Both effects are handed over after Step_3's OnInit, so Step_3 takes over pooling
                // them.
                skillStep.mEffect = mEffect;
                skillStep.mEffect1 = mEffect1;
                EffectManager.Instance.AddSkillStep(skillStep);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else if (CheckTarget(Sender.Position, mRangeId) && Sender is RoleObject)
        {
            // Second handoff path: a RoleObject sender that finds a target inside mRangeId forces
            // skill3_3 itself and hands off at once, without waiting for the animator.
            Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill3_3, true);
            if (!mNextPlayed)
            {
                Sender.SkillComponent.OnSkillMovementCompleteCallback();
                ClientBattleManager.Instance.SendSpecialSkillSycState2Server(mSkillId, base.SkillIndex);
                Mingren_Spiralpill_Step_3 skillStep2 = null;
                if (EffectManager.Instance.HasSkillStep(typeof(Mingren_Spiralpill_Step_3)))
                {
                    skillStep2 = (EffectManager.Instance.GetSkillStep(typeof(Mingren_Spiralpill_Step_3)) as Mingren_Spiralpill_Step_3);
                }
                else
                {
                    skillStep2 = new Mingren_Spiralpill_Step_3();
                }
                skillStep2.SkillIndex = base.SkillIndex;
                skillStep2.OnInit(Sender, mSkillId, mStep + 1);
                skillStep2.mEffect = mEffect;
                skillStep2.mEffect1 = mEffect1;
                EffectManager.Instance.AddSkillStep(skillStep2);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else
        {
            // Neither handoff applied; if the animator has gone back to Idle, the step ends with
            // no handoff.
            if(Sender.AnimatorComponent.GetAnimatorStateInfo().IsName(ActionDefine.Idle)) EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    /// <summary>
    /// Forces skill3_3 and hands off to Step_3 as OnUpdate does, but without the RoleObject
    /// movement callback or the server sync.
    /// </summary>
    public override void OnStateChange()
    {
        base.OnStateChange();
        Sender.AnimatorComponent.ForcePlayAction(ActionDefine.skill3_3, true);
        // mNextPlayed stops a second handoff if OnUpdate has already handed off in the same run.
        if (!mNextPlayed)
        {
            Mingren_Spiralpill_Step_3 skillStep = null;
            if (EffectManager.Instance.HasSkillStep(typeof(Mingren_Spiralpill_Step_3)))
            {
                skillStep = (EffectManager.Instance.GetSkillStep(typeof(Mingren_Spiralpill_Step_3)) as Mingren_Spiralpill_Step_3);
            }
            else
            {
                skillStep = new Mingren_Spiralpill_Step_3();
            }
            skillStep.SkillIndex = base.SkillIndex;
            skillStep.OnInit(Sender, mSkillId, mStep + 1);
            skillStep.mEffect = mEffect;
            skillStep.mEffect1 = mEffect1;
            EffectManager.Instance.AddSkillStep(skillStep);
            mNextPlayed = true;
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    /// <summary>
    /// Same pattern as Step_1's PlayEffect, but the instance always goes to mEffect1, and the load
    /// arguments carry no isBall flag.
    /// </summary>
    private void PlayEffect(int effectId)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillEffectInfo == null)
        {
            LogManager.Instance.LogError("PlayEffect null:", effectId);
            return;
        }
        string text = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", skillEffectInfo.mSkillEffectPath);
        LogManager.Instance.LogFight(text);
        GameDefine.ModelPoint modelPoint = skillEffectInfo.mModelPoint;
        bool mBand = skillEffectInfo.mBand;
        Transform modelPoint2 = GameDefine.GetModelPoint(Sender.ModelObject.transform, modelPoint);
        if ((UnityEngine.Object)modelPoint2 == (UnityEngine.Object)null)
        {
            return;
        }
        if (PoolManager.Instance.InPool(text))
        {
            // The pooled path sets mEffect1 at once; the async path sets it only when loading
            // finishes, so a handoff before then passes null to Step_3.
            mEffect1 = PoolManager.Instance.GetPool(text);
            mEffect1.transform.parent = null;
            ISkillEffect component = mEffect1.GetComponent<ISkillEffect>();
            if ((UnityEngine.Object)component != (UnityEngine.Object)null)
            {
                component.DestroyTime = 10f;
                component.ResetTime();
            }
            mEffect1.transform.position = modelPoint2.position;
            mEffect1.transform.rotation = modelPoint2.rotation;
            if (mBand && (UnityEngine.Object)component != (UnityEngine.Object)null)
            {
                component.BandTransform = modelPoint2;
            }
            GameTools.ResumeEffect(mEffect1.transform);
        }
        else
        {
            // Three items (path, band flag, attach transform), read back by index in
            // LoadEffectComplete.
            ArrayList arrayList = new ArrayList();
            arrayList.Add(text);
            arrayList.Add(mBand);
            arrayList.Add(modelPoint2);
            IResManager.Instance.LoadAsset(text, LoadEffectComplete, arrayList, ".prefab", true);
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        ArrayList arrayList = (ArrayList)obj;
        string text = (string)arrayList[0];
        bool flag = (bool)arrayList[1];
        Transform transform = arrayList[2] as Transform;
        // If the attach transform was destroyed during loading, mEffect1 is left unchanged.
        if ((UnityEngine.Object)transform == (UnityEngine.Object)null)
        {
            LogManager.Instance.LogError("LoadEffectComplete t null");
            return;
        }
        mEffect1 = (UnityEngine.Object.Instantiate(o) as GameObject);
        mEffect1.transform.parent = null;
        ISkillEffect skillEffect = null;
        skillEffect = (mEffect1.AddComponent<ISkillEffect>() as ISkillEffect);
        if ((UnityEngine.Object)skillEffect != (UnityEngine.Object)null)
        {
            skillEffect.DestroyTime = 10f;
        }
        mEffect1.transform.position = transform.position;
        mEffect1.transform.rotation = transform.rotation;
        if (flag && (UnityEngine.Object)skillEffect != (UnityEngine.Object)null)
        {
            skillEffect.BandTransform = transform;
        }
        // Named with the path string that PlayEffect checks in the pool.
        mEffect1.name = text;
    }

    /// <summary>
    /// Clears the range id when the step is released.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        mRangeId = 0;
    }
}
