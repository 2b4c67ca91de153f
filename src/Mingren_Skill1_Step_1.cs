/*
 * Runs skill 1 as one timed stage. On init it parses the hurt entries and shake config, records
 * the cast position, forces the action with the NavMeshAgent disabled, plays the sound, and loads
 * the effect asynchronously. OnUpdate applies hurt entries in order as mTime passes each start
 * time, and ends the step once mTime reaches ExuteTime. Hurt checks range at the cast position and
 * turns targets toward it. OnDestroy re-enables the agent, destroys the spawned effect and resets
 * state for reuse.
 */
using UnityEngine;
using SysUtils;
using XLua;
using System.Collections.Generic;
using UnityEngine.AI;

[Hotfix]
[LuaCallCSharp]
public class Mingren_Skill1_Step_1 : ISkillStep
{
    private float mCompleteTime;
    public Vector3 mPos { get; set; }
    private List<string> mParamsList;
    private string mCurrentParam;
    private float mShakeTime;
    private int mShakeId;
    private bool mShakePlayed;
    /// <summary>
    /// Spawned effect, kept so OnDestroy can destroy it.
    /// </summary>
    private GameObject mEffect;

    public Mingren_Skill1_Step_1()
    {
        mCurrentParam = string.Empty;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SkillStepParamInfo paramInfo = SkillData.GetSkillStepParamInfo(this.mStepInfo.mSkillStepParamId);
        mCompleteTime = paramInfo.ExuteTime;

        mParamsList = new List<string>();
        // HurtParams must contain at least one non-empty entry, since mParamsList[0] is read
        // without a check.
        string[] param = paramInfo.HurtParams.Split(';');
        for (int i = 0; i < param.Length; i++)
        {
            if (param[i] != string.Empty)
            {
                mParamsList.Add(param[i]);
            }
        }

        mCurrentParam = mParamsList[0];
        mParamsList.RemoveAt(0);

        if (paramInfo.ShakeCamera != "0")
        {
            string[] shakeInfo = paramInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(shakeInfo[0]);
            mShakeId = GameTools.IntParse(shakeInfo[1]);
        }

        // Fixed at cast start; Hurt checks range and turns targets toward this point even if the
        // sender moves.
        mPos = sender.Transform.position;

        PlayAction();
        PlayAudio();
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender == null || Sender.AnimatorComponent == null)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        // Only elapsed time ends this step; unlike Step_3, there is no Idle check.
        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }

        if (mCurrentParam != string.Empty)
        {
            if (mShakeTime > 0 && mTime >= mShakeTime && mShakePlayed == false)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }

            // Same six-field entry format as Step_3: start time, step, damage, range id, effect
            // id, shake id.
            string[] values = mCurrentParam.Split(',');
            float startTime = GameTools.FloatParse(values[0]);
            int step = GameTools.IntParse(values[1]);
            int damage = GameTools.IntParse(values[2]);
            int rangeId = GameTools.IntParse(values[3]);
            int effectId = GameTools.IntParse(values[4]);
            int shakeId = GameTools.IntParse(values[5]);
            // One entry per update at most; later entries wait for the following updates.
            if (mTime >= startTime)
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
                    mCurrentParam = string.Empty;
                }
            }
        }
    }

    private void Hurt(int step, int damage, int rangeId, int effectId)
    {
        if (CheckTarget(this.mPos, rangeId))
        {
            foreach (IUnitObject obj in mTargets)
            {
                if (obj == null || obj.FightComponent == null)
                {
                    continue;
                }

                obj.Turn2Target(this.mPos);
            }
        }
    }

    private void PlayAction()
    {
        this.Sender.AnimatorComponent.ForcePlayAction(this.mStepInfo.mSkillAction, true);
        // The agent stays disabled for the whole step, and OnDestroy re-enables it.
        this.Sender.Transform.GetComponent<NavMeshAgent>().enabled = false;
    }

    private void PlayEffect()
    {
        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(this.mStepInfo.mSkillEffect);
        if (effectInfo == null)
        {
            return;
        }
        string effectPath = GameTools.StringBuilder(ResourcesDefine.mSkillEffectPath,
        PlayerPrefsManager.Instance.EffectQuality, "/", effectInfo.mSkillEffectPath);
        // The path goes along as user data and becomes the spawned effect's name.
        IResManager.Instance.LoadAsset(effectPath, LoadEffectComplete, effectPath);
    }

    private void LoadEffectComplete(UnityEngine.Object o, object obj)
    {
        // Placed at the sender with no parent, so it stays where it was spawned; the rotation
        // comes from GameTools.GetRotationY of the sender's rotation.
        mEffect = UnityEngine.Object.Instantiate(o) as GameObject;
        mEffect.transform.parent = null;
        mEffect.transform.position = this.Sender.Transform.position;
        mEffect.transform.rotation = GameTools.GetRotationY(Sender.Transform.rotation);
        mEffect.name = (string)obj;
    }

    public override void OnDestroy()
    {
        // The agent is restored only while the sender and its transform still exist, and before
        // base.OnDestroy runs.
        if (this.Sender != null && this.Sender.Transform != null)
        {
            this.Sender.Transform.GetComponent<NavMeshAgent>().enabled = true;
        }
        base.OnDestroy();

        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }

        if (mEffect != null)
        {
            GameObject.Destroy(mEffect);
            mEffect = null;
        }
        mCompleteTime = 0;
        mCurrentParam = string.Empty;
        mShakeTime = 0f;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
