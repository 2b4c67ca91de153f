/*
 * Second stage of the sword skill. It takes an effect from the pool, or loads it, and moves it
 * along a path from the caster to a point 12 units ahead over the configured channel time,
 * spinning an inner child as it goes. If CheckTarget finds a target around the effect, the tween
 * is killed and Mingren_Swordhand_Step_3 starts at the effect's current position. If the tween
 * finishes first, OnComplete starts that stage at the path end instead. In either case the step
 * removes itself, and OnDestroy returns the effect to the pool and resets fields for reuse.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class Mingren_Swordhand_Step_2 : ISkillStep
{
    /// <summary>
    /// Stays null until the pooled copy or the loaded asset is ready, and OnUpdate does nothing
    /// while it is null.
    /// </summary>
    private GameObject mEffect;
    private Vector3 mEndPos;
    private float mChannelTime;
    private int mRangeId;
    private float mTranslate;

    public Mingren_Swordhand_Step_2()
    {
        mEndPos = Vector3.zero;
        // Degrees added to the rotation of the effect's High/GameObject child around its local
        // forward axis on each OnUpdate.
        mTranslate = -0.2f;
    }

    private Tweener Tweener
    {
        get;
        set;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        // RangeParam holds a single integer range id that CheckTarget uses on each update.
        mRangeId = GameTools.IntParse(skillStepParamInfo.RangeParam);
        mChannelTime = skillStepParamInfo.ExuteTime;
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        if (mEffect == null)
        {
            return;
        }
        // OnUpdate runs both when the step is updated and on every tween update hooked up in
        // PlayChannel, so the spin and the target check happen on both paths.
        mEffect.transform.Find("High/GameObject").Rotate(Vector3.forward, mTranslate);
        if (CheckTarget(mEffect.transform.position, mRangeId))
        {
            // Kill(false) stops the tween without completing it, so OnComplete does not also start
            // stage three.
            Tweener.Kill(false);
            if (!mNextPlayed)
            {
                // The spin is reset to identity before the effect hands its position to the next
                // stage.
                mEffect.transform.Find("High/GameObject").localRotation = Quaternion.identity;
                Mingren_Swordhand_Step_3 mingren_Swordhand_Step_32 = null;
                Type typeFromHandle = typeof(Mingren_Swordhand_Step_3);
                if (EffectManager.Instance.HasSkillStep(typeFromHandle))
                {
                    mingren_Swordhand_Step_32 = (EffectManager.Instance.GetSkillStep(typeFromHandle) as Mingren_Swordhand_Step_3);
                }
                else
                {
                    mingren_Swordhand_Step_32 = new Mingren_Swordhand_Step_3();
                }
                mingren_Swordhand_Step_32.SkillIndex = SkillIndex;
                // Stage three is centred where the effect was when it found a target, not on the
                // planned path end.
                mingren_Swordhand_Step_32.mPos = mEffect.transform.position;
                mingren_Swordhand_Step_32.OnInit(Sender, mSkillId, mStep + 1);
                EffectManager.Instance.AddSkillStep(mingren_Swordhand_Step_32);
                mNextPlayed = true;
            }
            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo != null)
        {
            // The load key is the skill effect base path, the current effect quality setting, a
            // slash and the effect's own path, joined together.
            string text = GameTools.StringBuilder(new object[]
            {
                ResourcesDefine.mSkillEffectPath,
                PlayerPrefsManager.Instance.EffectQuality,
                "/",
                skillEffectInfo.mSkillEffectPath
            });
            // A pooled copy is detached, placed at the caster and started at once. Otherwise the
            // prefab is requested with LoadEffectComplete as the callback, and that callback
            // starts the path.
            if (PoolManager.Instance.InPool(text))
            {
                mEffect = PoolManager.Instance.GetPool(text);
                mEffect.transform.parent = null;
                mEffect.transform.position = Sender.Transform.position;
                mEffect.transform.localRotation = Quaternion.identity;
                GameTools.ResumeEffect(mEffect.transform);
                PlayChannel();
            }
            else
            {
                IResManager.Instance.LoadAsset(text, new LoadComplete(LoadEffectComplete), text, ".prefab", true);
            }
        }
    }

    private void PlayChannel()
    {
        // The end point lies 12 units along the caster's facing. For example, a caster at (0,0,0)
        // facing +Z gives (0,0,12). Both ends are read here only, so later caster movement does
        // not move the path.
        mEndPos = Sender.Transform.position + Sender.Transform.forward * 12f;
        List<Vector3> randomLockYPathBetween2Points = GameTools.GetRandomLockYPathBetween2Points(Sender.Transform.position, mEndPos, 2, 2f);
        // DOPath moves the effect through the generated points along a CatmullRom curve in full 3D
        // over mChannelTime seconds, with a path resolution of 10.
        Tweener = ShortcutExtensions.DOPath(mEffect.transform, randomLockYPathBetween2Points.ToArray(), mChannelTime, PathType.CatmullRom, PathMode.Full3D, 10, null);
        Tweener.OnUpdate(OnUpdate);
        Tweener.OnComplete(OnComplete);
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        mEffect = (UnityEngine.Object.Instantiate(o) as GameObject);
        mEffect.transform.parent = null;
        mEffect.transform.position = Sender.Transform.position;
        mEffect.name = (string)obj;
        PlayChannel();
    }

    private void OnComplete()
    {
        // This is reached only when the tween ran its full duration without being killed by a
        // target hit, so stage three starts at mEndPos.
        if (!mNextPlayed)
        {
            mEffect.transform.Find("High/GameObject").localRotation = Quaternion.identity;
            Mingren_Swordhand_Step_3 mingren_Swordhand_Step_ = null;
            Type typeFromHandle = typeof(Mingren_Swordhand_Step_3);
            if (EffectManager.Instance.HasSkillStep(typeFromHandle))
            {
                mingren_Swordhand_Step_ = (EffectManager.Instance.GetSkillStep(typeFromHandle) as Mingren_Swordhand_Step_3);
            }
            else
            {
                mingren_Swordhand_Step_ = new Mingren_Swordhand_Step_3();
            }
            mingren_Swordhand_Step_.SkillIndex = SkillIndex;
            mingren_Swordhand_Step_.mPos = mEndPos;
            mingren_Swordhand_Step_.OnInit(Sender, mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(mingren_Swordhand_Step_);
            mNextPlayed = true;
        }
        EffectManager.Instance.RemoveSkillStep(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The effect goes back to the pool instead of being destroyed. mTranslate is restored to
        // the constructor's -0.2 so a reused instance spins the same way.
        PoolManager.Instance.AddPool(mEffect, false);
        mEffect = null;
        Tweener = null;
        mChannelTime = 0f;
        mRangeId = 0;
        mTranslate = -0.2f;
    }
}
