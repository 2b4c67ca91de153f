/*
 * Runs a four-stage skill as ISkillStep subclasses that EffectManager holds, updates and removes.
 * Step 1 plays an action and effects, pauses enemies, and waits for an extend callback that
 * unpauses them and starts step 2. Step 2 flies an effect along a curved path up to 12 units ahead
 * and starts step 3 at the first point where targets are found, or at the path end. Steps 3 and 4
 * work through a timed queue of hurt entries at a fixed mPos that their creator sets before
 * OnInit, and step 4 starts a new step 3 at the same spot when its time runs out. Each handoff
 * copies SkillIndex, initializes the next step, adds it to EffectManager and uses mNextPlayed so
 * it happens at most once.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class Mingren_Skill2_Step_1 : ISkillStep
{
    /// <summary>
    /// Compared with the base mTime; reaching it removes the step from EffectManager.
    /// </summary>
    private float mCompleteTime;
    /// <summary>
    /// When this stays 0, because ShakeCamera is "0", the one-off shake is disabled.
    /// </summary>
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    public Mingren_Skill2_Step_1()
    {
    }


    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);

        mCompleteTime = paramInfo.ExuteTime;

        // ShakeCamera is "0" or "time,id"; for example "0.5,3" gives mShakeTime 0.5 and mShakeId
        // 3.
        if (paramInfo.ShakeCamera != "0")
        {
            string[] shakeStr = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(shakeStr[0]);
            mShakeId = GameTools.IntParse(shakeStr[1]);
        }

        PlayAudio();
        // Registered under "Mingren_Skill2_1", the same key RemoveExtendCallBack uses, so the two
        // strings must match.
        AddExtendCallBack();

        PlayAction();
        PlayEffect();

        // Enemies stay paused until the extend callback fires; if this step is removed before
        // then, OnDestroy clears the pause.
        IGameHelp.SetEnemyPause(true);
    }

    /// <summary>
    /// The step ends on the first of these: a missing sender or animator, mCompleteTime reached, or
    /// a dead sender. Ending it only removes it, because step 2 is started solely by
    /// ExtendCallBack.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (Sender == null || Sender.AnimatorComponent == null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        // mShakePlayed limits the shake to one firing per init.
        if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
        {
            mShakePlayed = true;
            Shake(mShakeId);
        }

        if (Sender.IsDead)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    private void AddExtendCallBack()
    {
        Sender.SkillComponent.AddSkillExptendCallBack("Mingren_Skill2_1", ExtendCallBack);
    }

    private void RemoveExtendCallBack()
    {
        Sender.SkillComponent.RemoveSkillExptendCallBack("Mingren_Skill2_1");
    }

    /// <summary>
    /// mNextPlayed stops a second callback from starting step 2 again, and it tells OnDestroy that
    /// the enemy pause is already cleared.
    /// </summary>
    private void ExtendCallBack()
    {
        if (!mNextPlayed)
        {
            IGameHelp.SetEnemyPause(false);

            Mingren_Skill2_Step_2 step2 = null;
            Type type = typeof(Mingren_Skill2_Step_2);
            // If EffectManager already holds a step 2, that instance is reinitialized and re-added
            // instead of creating another.
            if (EffectManager.Instance.HasSkillStep(type))
            {
                step2 = EffectManager.Instance.GetSkillStep(type) as Mingren_Skill2_Step_2;
            }
            else
            {
                step2 = new Mingren_Skill2_Step_2();
            }

            step2.SkillIndex = SkillIndex;
            // The next stage gets step number mStep + 1.
            step2.OnInit(Sender, mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(step2);

            mNextPlayed = true;
        }
    }

    private void PlayAction()
    {
        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false, 0);
    }

    /// <summary>
    /// The second effect plays only when the first effect's info exists; a missing first entry
    /// skips both.
    /// </summary>
    private void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect);
        SkillEffectInfo effectInfo1 = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect1);
        if (effectInfo1 == null)
        {
            return;
        }

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect1);
    }

    public override void OnDestroy()
    {
        // Removing the callback first means it can't start step 2 after this step is gone. The
        // pause is lifted here only if ExtendCallBack never ran.
        RemoveExtendCallBack();
        if (!mNextPlayed)
        {
            IGameHelp.SetEnemyPause(false);
        }
        base.OnDestroy();

        // These are reset because a reused instance runs OnInit again and must not carry over
        // shake state.
        mCompleteTime = 0f;

        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class Mingren_Skill2_Step_2 : ISkillStep
{
    /// <summary>
    /// The path tween that moves mEffect; it is killed as soon as targets are found.
    /// </summary>
    private Tweener mTweener;
    /// <summary>
    /// Stays null until the pooled or loaded instance arrives, and OnUpdate returns early until
    /// then.
    /// </summary>
    private GameObject mEffect;
    /// <summary>
    /// Set to 12 units along the sender's forward; it becomes step 3's position when the path ends
    /// with no hit.
    /// </summary>
    private Vector3 mEndPos = Vector3.zero;
    private float mChannelTime;
    /// <summary>
    /// Parsed from RangeParam and passed to CheckTarget on each update.
    /// </summary>
    private int mRangeId;

    /// <summary>
    /// Degrees per OnUpdate call by which the "High/GameObject" child spins around its forward
    /// axis.
    /// </summary>
    private float mTranslate = -0.2f;

    public Mingren_Skill2_Step_2() { }

    private Tweener Tweener
    {
        get { return mTweener; }
        set { mTweener = value; }
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mRangeId = GameTools.IntParse(paramInfo.RangeParam);
        mChannelTime = paramInfo.ExuteTime;

        PlayAudio();
        PlayEffect();
    }

    /// <summary>
    /// PlayChannel also registers this method as the tween's update callback, so the spin and
    /// target check run on each tween update.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();

        if (mEffect == null)
        {
            return;
        }

        mEffect.transform.Find("High/GameObject").Rotate(Vector3.forward, mTranslate);
        // The first hit at the effect's current position ends the flight early. Kill without the
        // complete flag does not fire OnComplete, so step 3 starts from here, at the hit point.
        if (CheckTarget(mEffect.transform.position, mRangeId))
        {
            mTweener.Kill();

            if (!mNextPlayed)
            {
                // The spin is undone before handing off, as OnComplete also does.
                mEffect.transform.Find("High/GameObject").localRotation = Quaternion.identity;
                Mingren_Skill2_Step_3 step3 = null;
                Type type = typeof(Mingren_Skill2_Step_3);
                if (EffectManager.Instance.HasSkillStep(type))
                {
                    step3 = EffectManager.Instance.GetSkillStep(type) as Mingren_Skill2_Step_3;
                }
                else
                {
                    step3 = new Mingren_Skill2_Step_3();
                }

                step3.SkillIndex = SkillIndex;
                step3.mPos = mEffect.transform.position;
                step3.OnInit(Sender, mSkillId, mStep + 1);
                EffectManager.Instance.AddSkillStep(step3);

                mNextPlayed = true;
            }

            EffectManager.Instance.RemoveSkillStep(this);
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }

        // Built as base path + effect quality + "/" + effect path. The same string is the pool key
        // and, for loaded instances, the object's name.
        string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", effectInfo.mSkillEffectPath);
        if (PoolManager.Instance.InPool(effectPath))
        {
            mEffect = PoolManager.Instance.GetPool(effectPath);
            mEffect.transform.parent = null;
            mEffect.transform.position = Sender.Transform.position;
            mEffect.transform.localRotation = Quaternion.identity;

            GameTools.ResumeEffect(mEffect.transform);
            // The tween is only built once mEffect exists, either here or in LoadEffectComplete.
            PlayChannel();
        }
        else
        {
            // The load is asynchronous, so mEffect and mTweener stay null until LoadEffectComplete
            // runs.
            IResManager.Instance.LoadAsset(effectPath, LoadEffectComplete, effectPath, ".prefab", true);
        }
    }

    private void PlayChannel()
    {
        // For example, a sender at (0,0,0) facing +Z gives mEndPos (0,0,12).
        mEndPos = Sender.Transform.position + Sender.Transform.forward * 12f;
        var endPos = GameTools.GetRandomLockYPathBetween2Points(Sender.Transform.position, mEndPos, 2, 2f);
        // The tween follows a Catmull-Rom curve through the waypoints in full 3D over
        // mChannelTime, with path resolution 10.
        mTweener = mEffect.transform.DOPath(endPos.ToArray(), mChannelTime, PathType.CatmullRom, PathMode.Full3D, 10);
        mTweener.OnUpdate(OnUpdate);
        mTweener.OnComplete(OnComplete);
    }

    /// <summary>
    /// obj is the effectPath that was passed as user data to LoadAsset.
    /// </summary>
    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        mEffect = GameObject.Instantiate(o) as GameObject;
        mEffect.transform.parent = null;
        mEffect.transform.position = Sender.Transform.position;
        mEffect.name = (string)obj;
        PlayChannel();
    }

    /// <summary>
    /// Reached when the path finishes with no target found, so step 3 starts at mEndPos.
    /// </summary>
    private void OnComplete()
    {
        if (!mNextPlayed)
        {
            mEffect.transform.Find("High/GameObject").localRotation = Quaternion.identity;
            Mingren_Skill2_Step_3 step3 = null;
            Type type = typeof(Mingren_Skill2_Step_3);
            if (EffectManager.Instance.HasSkillStep(type))
            {
                step3 = EffectManager.Instance.GetSkillStep(type) as Mingren_Skill2_Step_3;
            }
            else
            {
                step3 = new Mingren_Skill2_Step_3();
            }

            step3.SkillIndex = SkillIndex;
            step3.mPos = mEndPos;
            step3.OnInit(Sender, mSkillId, mStep + 1);
            EffectManager.Instance.AddSkillStep(step3);

            mNextPlayed = true;
        }

        EffectManager.Instance.RemoveSkillStep(this);
    }

    /// <summary>
    /// Returns mEffect to the pool and resets every field, mTranslate included, so an instance that
    /// EffectManager reuses starts again from its defaults.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        PoolManager.Instance.AddPool(mEffect);
        mEffect = null;
        mTweener = null;
        mEndPos = Vector3.zero;
        mChannelTime = 0f;
        mRangeId = 0;
        mTranslate = -0.2f;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class Mingren_Skill2_Step_3 : ISkillStep
{
    private float mCompleteTime;
    /// <summary>
    /// Hurt entries still waiting after mCurrentParam, kept in config order.
    /// </summary>
    private List<string> mParamsList;
    /// <summary>
    /// Each entry has the form "time,step,damage,rangeId,effectId,shakeId". It is empty once every
    /// entry has fired.
    /// </summary>
    private string mCurrentParam;

    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;

    public Mingren_Skill2_Step_3()
    {
        mCurrentParam = String.Empty;
    }

    /// <summary>
    /// The centre for the effect and for target checks. Creators set it before OnInit because
    /// PlayEffect reads it there.
    /// </summary>
    public Vector3 mPos { get; set; }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);

        mCompleteTime = paramInfo.ExuteTime;
        mParamsList = new List<string>();
        // For example, "0.2,1,50,3,0,2;0.6,1,50,3,0,2;" splits into three parts; the trailing
        // empty part is dropped, leaving two entries.
        string[] paramStr = paramInfo.HurtParams.Split(';');
        for (int i = 0; i < paramStr.Length; i++)
        {
            if (paramStr[i] != String.Empty)
            {
                mParamsList.Add(paramStr[i]);
            }
        }

        // HurtParams must hold at least one non-empty entry, since the first is taken without a
        // check.
        mCurrentParam = mParamsList[0];
        mParamsList.RemoveAt(0);

        if (paramInfo.ShakeCamera != "0")
        {
            string[] shakeStr = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(shakeStr[0]);
            mShakeId = GameTools.IntParse(shakeStr[1]);
        }

        PlayAudio();
        PlayEffect();
    }

    /// <summary>
    /// Stops on a missing sender or animator, or at mCompleteTime. Entries timed after
    /// mCompleteTime never fire.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (Sender == null || Sender.AnimatorComponent == null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        // The step's own camera shake is checked only while entries remain, so it can't fire after
        // the last hurt entry.
        if (mCurrentParam != String.Empty)
        {
            if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            string[] paramStr = mCurrentParam.Split(',');
            float time = GameTools.FloatParse(paramStr[0]);
            int step = GameTools.IntParse(paramStr[1]);
            int damage = GameTools.IntParse(paramStr[2]);
            int rangeId = GameTools.IntParse(paramStr[3]);
            int effectId = GameTools.IntParse(paramStr[4]);
            int shakeId = GameTools.IntParse(paramStr[5]);

            // At most one entry fires per update. With entries at 0.2 and 0.6, a single update at
            // mTime 0.7 fires the first, and the second waits for the next update.
            if (mTime >= time)
            {
                Hurt(step, damage, rangeId, effectId);
                Shake(shakeId);
                if (mParamsList.Count > 0)
                {
                    mCurrentParam = mParamsList[0];
                    mParamsList.RemoveAt(0);
                }
                else
                {
                    mCurrentParam = String.Empty;
                }
            }
        }
    }

    /// <summary>
    /// When CheckTarget finds units in range rangeId around mPos, each one in mTargets that has a
    /// FightComponent turns to face mPos. Null entries are skipped.
    /// </summary>
    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        if (CheckTarget(mPos, rangeId))
        {
            foreach (IUnitObject hurtTarget in mTargets)
            {
                if (hurtTarget == null || hurtTarget.FightComponent == null)
                {
                    continue;
                }
                hurtTarget.Turn2Target(mPos);
            }
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }

        // Unlike steps 1 and 2, this effect is placed at mPos instead of on the sender.
        EffectManager.Instance.PlayEffect(Sender, mPos, mStepInfo.mSkillEffect);
    }

    /// <summary>
    /// Clearing the queue and shake state lets a reused instance start fresh, since earlier stages
    /// may reinitialize one that EffectManager holds.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }

        mCompleteTime = 0f;

        mCurrentParam = String.Empty;

        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class Mingren_Skill2_Step_4 : ISkillStep
{
    private float mCompleteTime;
    private List<string> mParamsList;
    private string mCurrentParam;

    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;
    /// <summary>
    /// Placed at mPos with a 10-second DestroyTime. OnDestroy returns it to the pool only if it
    /// exists.
    /// </summary>
    private GameObject mEffect;

    public Mingren_Skill2_Step_4()
    {
        mCurrentParam = String.Empty;
    }

    /// <summary>
    /// Set before OnInit; it is also handed to the step 3 started at the end.
    /// </summary>
    public Vector3 mPos { get; set; }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);

        mCompleteTime = paramInfo.ExuteTime;
        mParamsList = new List<string>();
        string[] paramStr = paramInfo.HurtParams.Split(';');
        for (int i = 0; i < paramStr.Length; i++)
        {
            if (paramStr[i] != String.Empty)
            {
                mParamsList.Add(paramStr[i]);
            }
        }

        mCurrentParam = mParamsList[0];
        mParamsList.RemoveAt(0);

        if (paramInfo.ShakeCamera != "0")
        {
            string[] shakeStr = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(shakeStr[0]);
            mShakeId = GameTools.IntParse(shakeStr[1]);
        }

        PlayAudio();
        PlayEffect();
    }

    /// <summary>
    /// There is no sender check here. The step runs until mCompleteTime, then starts step 3 at mPos
    /// and removes itself.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();

        if (mTime >= mCompleteTime)
        {
            if (!mNextPlayed)
            {
                // Always a new instance rather than one looked up in EffectManager. Its step
                // number is mStep - 1, for example 3 when this step was initialized with 4.
                Mingren_Skill2_Step_3 step3 = new Mingren_Skill2_Step_3();

                step3.SkillIndex = SkillIndex;
                step3.mPos = mPos;
                step3.OnInit(Sender, mSkillId, mStep - 1);
                EffectManager.Instance.AddSkillStep(step3);

                mNextPlayed = true;
            }

            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        // This is the same one-entry-per-update hurt queue as in step 3.
        if (mCurrentParam != String.Empty)
        {
            if (mShakeTime > 0f && mTime >= mShakeTime && !mShakePlayed)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            string[] paramStr = mCurrentParam.Split(',');
            float time = GameTools.FloatParse(paramStr[0]);
            int step = GameTools.IntParse(paramStr[1]);
            int damage = GameTools.IntParse(paramStr[2]);
            int rangeId = GameTools.IntParse(paramStr[3]);
            int effectId = GameTools.IntParse(paramStr[4]);
            int shakeId = GameTools.IntParse(paramStr[5]);

            if (mTime >= time)
            {
                Hurt(step, damage, rangeId, effectId);
                Shake(shakeId);
                if (mParamsList.Count > 0)
                {
                    mCurrentParam = mParamsList[0];
                    mParamsList.RemoveAt(0);
                }
                else
                {
                    mCurrentParam = String.Empty;
                }
            }
        }
    }

    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        if (CheckTarget(mPos, rangeId))
        {
            foreach (IUnitObject hurtTarget in mTargets)
            {
                if (hurtTarget == null || hurtTarget.FightComponent == null)
                {
                    continue;
                }
                hurtTarget.Turn2Target(mPos);
            }
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }

        string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath, PlayerPrefsManager.Instance.EffectQuality, "/", effectInfo.mSkillEffectPath);
        if (PoolManager.Instance.InPool(effectPath))
        {
            mEffect = PoolManager.Instance.GetPool(effectPath);
            mEffect.transform.parent = null;
            // A pooled instance keeps its ISkillEffect, so DestroyTime is set to 10 again and
            // ResetTime is called before the effect resumes.
            ISkillEffect skillEffect = mEffect.GetComponent<ISkillEffect>();
            if (skillEffect != null)
            {
                skillEffect.DestroyTime = 10f;
                skillEffect.ResetTime();
            }
            mEffect.transform.position = mPos;
            GameTools.ResumeEffect(mEffect.transform);
        }
        else
        {
            // Until this load completes, mEffect stays null, and OnDestroy then skips the pool
            // return.
            IResManager.Instance.LoadAsset(effectPath, LoadEffectComplete, effectPath, ".prefab", true);
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        string path = (string)obj;
        mEffect = GameObject.Instantiate(o) as GameObject;

        mEffect.transform.parent = null;

        // A freshly loaded instance gets a new ISkillEffect with the same 10-second DestroyTime.
        ISkillEffect skillEffect = mEffect.AddComponent<ISkillEffect>();

        if (skillEffect != null)
        {
            skillEffect.DestroyTime = 10f;
        }

        mEffect.transform.position = mPos;
        mEffect.name = path;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }

        // mEffect may still be null if the asynchronous load has not finished.
        if(mEffect != null)
        {
            PoolManager.Instance.AddPool(mEffect);
            mEffect = null;
        }

        mCompleteTime = 0f;

        mCurrentParam = String.Empty;

        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
