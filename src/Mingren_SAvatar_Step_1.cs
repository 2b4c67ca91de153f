/*
 * Runs the first stage of a three-stage skill sequence. On init it reads an optional camera shake,
 * plays the sound, forces the step's animation and spawns the step's effect at a point on the
 * sender's model. Each update watches the animator, and once it reaches skill2_2 it hands control
 * to Mingren_SAvatar_Step_2 and unregisters itself. Until then it can fire the camera shake once,
 * after its configured delay. The effect is taken from the pool when the path is pooled; otherwise
 * it is loaded asynchronously, and an ArrayList carries the path, bind flag and anchor transform
 * to LoadEffectComplete.
 */
using UnityEngine;
using System.Collections;
using SysUtils;
using XLua;
using System;

[Hotfix]
[LuaCallCSharp]
public class Mingren_SAvatar_Step_1 : ISkillStep
{
    /// <summary>
    /// Delay compared against mTime before shake mShakeId plays; it stays 0 when ShakeCamera is
    /// "0", and OnUpdate then never shakes because it requires a positive value.
    /// </summary>
    private float mShakeTime;
    private int mShakeId;
    /// <summary>
    /// Keeps the shake to one play per cast; OnDestroy resets it so a reused instance can shake
    /// again.
    /// </summary>
    private bool mShakePlayed;

    public Mingren_SAvatar_Step_1()
    {

    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(this.mStepInfo.mSkillStepParamId);
        // ShakeCamera is either "0" or "time,id", e.g. "0.5,3" gives mShakeTime 0.5 and mShakeId
        // 3.
        if (paramInfo.ShakeCamera != "0")
        {
            string[] shakeInfo = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(shakeInfo[0]);
            mShakeId = GameTools.IntParse(shakeInfo[1]);
        }

        PlayAudio();
        PlayAction();
        PlayEffect(mStepInfo.mSkillEffect);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (EffectManager.Instance == null)
            return;

        // Without an animator the state can't be tracked, so the step unregisters itself instead
        // of lingering in EffectManager.
        if (Sender == null || Sender.AnimatorComponent == null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        AnimatorStateInfo info = this.Sender.AnimatorComponent.GetAnimatorStateInfo();
        if (info.IsName(ActionDefine.skill2_2))
        {
            // mNextPlayed limits the hand-off to one, even if another update still reads skill2_2.
            if (mNextPlayed == false)
            {
                Mingren_SAvatar_Step_2 step = null;
                Type type = typeof(Mingren_SAvatar_Step_2);
                // Reuses a Step_2 instance EffectManager already holds, else makes one; OnInit
                // runs in both cases, so a reused instance is reinitialised.
                if (EffectManager.Instance.HasSkillStep(type))
                {
                    step = EffectManager.Instance.GetSkillStep(type) as Mingren_SAvatar_Step_2;
                }
                else
                {
                    step = new Mingren_SAvatar_Step_2();
                }
                // The next stage inherits this SkillIndex and takes step number mStep + 1.
                step.SkillIndex = this.SkillIndex;
                step.OnInit(this.Sender, this.mSkillId, mStep + 1);
                EffectManager.Instance.AddSkillStep(step);
                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else
        {
            // Shake can only fire while the animator is not yet in skill2_2, since that state
            // takes the branch above.
            if (mShakeTime > 0 && mTime >= mShakeTime && mShakePlayed == false)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }
        }
    }

    private void PlayAction()
    {
        this.Sender.AnimatorComponent.ForcePlayAction(this.mStepInfo.mSkillAction, true);
    }

    private void PlayEffect(int effectId)
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (effectInfo == null)
        {
            LogManager.Instance.LogError("PlayEffect null:", effectId);
            return;
        }
        string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath,
        PlayerPrefsManager.Instance.EffectQuality, "/", effectInfo.mSkillEffectPath);
        GameDefine.ModelPoint modelPoint = effectInfo.mModelPoint;
        bool isBand = effectInfo.mBand;
        // With no matching model point nothing is spawned.
        Transform pointT = GameDefine.GetModelPoint(this.Sender.ModelObject.transform, modelPoint);
        if (pointT == null)
        {
            return;
        }

        if (PoolManager.Instance.InPool(effectPath))
        {
            GameObject effect = null;
            effect = PoolManager.Instance.GetPool(effectPath);
            effect.transform.parent = null;
            ISkillEffect isEffect = effect.GetComponent<ISkillEffect>();
            if (isEffect != null)
            {
                // A pooled instance gets a fresh 10-second DestroyTime and its timer reset before
                // being reused.
                isEffect.DestroyTime = 10.0f;
                isEffect.ResetTime();
            }
            effect.transform.position = pointT.position;
            effect.transform.rotation = pointT.rotation;
            if (isBand && isEffect != null)
            {
                isEffect.BandTransform = pointT;
            }
            GameTools.ResumeEffect(effect.transform);
        }
        else
        {
            // Element order (path, bind flag, anchor) must match the index casts in
            // LoadEffectComplete.
            ArrayList info = new ArrayList();
            info.Add(effectPath);
            info.Add(isBand);
            info.Add(pointT);
            IResManager.Instance.LoadAsset(effectPath, LoadEffectComplete, info);
        }
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        ArrayList info = (ArrayList)obj;
        string name = (string)info[0];
        bool transAble = (bool)info[1];
        Transform pointT = info[2] as Transform;
        // The anchor may be destroyed during the load; Unity reports a destroyed Transform as
        // null.
        if (pointT == null)
        {
            LogManager.Instance.LogError("LoadEffectComplete t null");
            return;
        }

        GameObject effect = null;
        effect = UnityEngine.Object.Instantiate(o) as GameObject;
        effect.transform.parent = null;
        // New instances get an ISkillEffect with the same 10-second DestroyTime; no ResetTime call
        // is needed here.
        ISkillEffect isEffect = effect.AddComponent<ISkillEffect>();
        if (isEffect != null)
        {
            isEffect.DestroyTime = 10.0f;
        }
        effect.transform.position = pointT.position;
        effect.transform.rotation = pointT.rotation;
        if (transAble && isEffect != null)
        {
            isEffect.BandTransform = pointT;
        }
        // Named with the load path, the same string PlayEffect uses as the pool key.
        effect.name = name;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
