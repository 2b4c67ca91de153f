/*
 * Drives a projectile-style area skill in three phases. A cast effect plays at the start; after
 * mDelayTime, one travelling effect is spawned at the sender for each target position; once
 * mFlyTime has passed after that, an impact effect plays at every position. The travelling effects
 * arrive asynchronously through LoadEffectComplete, and Fly starts moving them toward their
 * positions each frame only after one has loaded for every position. Each effect id can be swapped
 * for one chosen by the sender's SkillGenre through the step's genre dictionaries. The step ends
 * early if the sender dies.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;
using XLua;


[Hotfix]
[LuaCallCSharp]
public class Common_Skill_MutiPositionFlyAOE : Common_Skill_AOE1
{
    /// <summary>
    /// Target positions; they must be set before the spawn phase, and their count decides how many
    /// travelling effects are spawned and when flying begins.
    /// </summary>
    public List<Vector3> mPositions { get; set; }

    /// <summary>
    /// Travelling effect objects in the order their load callbacks arrive; index i is paired with
    /// mPositions[i].
    /// </summary>
    List<GameObject> mEffects;

    /// <summary>
    /// Per-frame move distance for each travelling effect, computed once on the first Fly call.
    /// </summary>
    List<float> mSpeeds;

    /// <summary>
    /// Flight duration, read from the step's mFlySpeed field; it is also the wait between spawning
    /// and impact.
    /// </summary>
    float mFlyTime;
    /// <summary>
    /// Time accumulated since the travelling effects were spawned.
    /// </summary>
    float mFlyTimeIndex;

    float mDelayTime;
    bool mEffect1Played;
    bool mEffect2Played;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        mFlyTime = (float)mStepParamInfo.mFlySpeed;
        mDelayTime = (float)mStepParamInfo.NextStepTime;

        mEffects = new List<GameObject>();
        mSpeeds = new List<float>();

        PlayAction();
        PlayAudio();
        PlayEffect();
    }


    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Sender != null && Sender.IsDead)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }


        if (!mEffect1Played)
        {
            // The comparison is strict, so with mDelayTime 0 spawning waits until mTime is above
            // zero.
            if (mTime > mDelayTime)
            {
                mEffect1Played = true;
                PlayEffect1();
            }
        }

        // Flying waits until every load callback has arrived, so indexing mEffects by a position
        // index stays in range.
        if (mEffects != null &&
            mPositions != null &&
            mEffects.Count == mPositions.Count)
        {
            Fly();
        }



        if (mEffect1Played)
        {
            if (!mEffect2Played)
            {
                // Counts Time.deltaTime from the spawn frame, so impact timing starts at spawning
                // rather than at init.
                mFlyTimeIndex += Time.deltaTime;
                if (mFlyTimeIndex > mFlyTime)
                {
                    mEffect2Played = true;
                    PlayEffect2();
                }
            }
        }
    }

    public override void PlayEffect()
    {
        int effectId = 0;
        // With a genre dictionary and sender data present, the effect is looked up by the sender's
        // SkillGenre; otherwise mSkillEffect is used.
        if (mStepInfo.mGenEffectDic != null && mStepInfo.mGenEffectDic.Count > 0)
        {
            if (Sender != null && Sender.DataObject != null)
            {
                int skillGenre = Sender.DataObject.QueryPropInt("SkillGenre");
                effectId = mStepInfo.mGenEffectDic[skillGenre];
            }
            else
            {
                effectId = mStepInfo.mSkillEffect;
            }
        }
        else
        {
            effectId = mStepInfo.mSkillEffect;
        }

        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (effectInfo == null)
        {
            return;
        }

        // A band effect is attached to the sender; otherwise the effect plays at mPos.
        if (effectInfo.mBand)
        {
            EffectManager.Instance.PlayEffect(Sender, effectId, 0f, null);
        }
        else
        {
            EffectManager.Instance.PlayEffect(mPos, effectId, Sender);
        }
    }

    public override void PlayEffect1()
    {
        int effectId = 0;
        if (mStepInfo.mGenEffect1Dic != null && mStepInfo.mGenEffect1Dic.Count > 0)
        {
            if (Sender != null && Sender.DataObject != null)
            {
                int skillGenre = Sender.DataObject.QueryPropInt("SkillGenre");
                effectId = mStepInfo.mGenEffect1Dic[skillGenre];
            }
            else
            {
                effectId = mStepInfo.mSkillEffect1;
            }
        }
        else
        {
            effectId = mStepInfo.mSkillEffect1;
        }

        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (effectInfo == null)
        {
            return;
        }

        for (int i = 0; i < mPositions.Count; i++)
        {
            // Each call spawns an effect at the sender and reports back through
            // LoadEffectComplete, which collects the objects that Fly moves.
            EffectManager.Instance.PlayEffect(Sender, effectId, false, LoadEffectComplete);
        }
    }

    public override void PlayEffect2()
    {
        int effectId = 0;
        if (mStepInfo.mGenEffect2Dic != null && mStepInfo.mGenEffect2Dic.Count > 0)
        {
            if (Sender != null && Sender.DataObject != null)
            {
                int skillGenre = Sender.DataObject.QueryPropInt("SkillGenre");
                effectId = mStepInfo.mGenEffect2Dic[skillGenre];
            }
            else
            {
                effectId = mStepInfo.mSkillEffect2;
            }
        }
        else
        {
            effectId = mStepInfo.mSkillEffect2;
        }

        SkillEffectInfo effectInfo = SkillData.GetSkillEffectInfo(effectId);
        if (effectInfo == null)
        {
            return;
        }

        for (int i = 0; i < mPositions.Count; i++)
        {
            EffectManager.Instance.PlayEffect(Sender, mPositions[i], effectId, null);
        }
    }

    void LoadEffectComplete(GameObject go)
    {
        // A callback that arrives after OnDestroy finds mEffects null and is dropped.
        if (mEffects == null)
        {
            return;
        }
        mEffects.Add(go);
    }

    void Fly()
    {
        if (mSpeeds.Count == 0)        
        {
            for (int i = 0; i < mPositions.Count; i++)
            {
                if (mEffects[i] != null)
                {
                    // Example: a distance of 10 with targetFrameRate 30 and mFlyTime 0.5 gives 10
                    // / 15 ≈ 0.67 per frame, so the gap is covered in about 15 frames.
                    float speed = Vector3.Distance(mPositions[i], mEffects[i].transform.position) / (Application.targetFrameRate * mFlyTime);
                    mSpeeds.Add(speed);
                }
            }
        }

        for (int i = 0; i < mPositions.Count; i++)
        {
            if (mEffects[i] != null && mPositions[i] != mEffects[i].transform.position)
            {
                // Assigning forward normalises the direction, so the next line moves the effect
                // mSpeeds[i] units toward its target.
                mEffects[i].transform.forward = (mPositions[i] - mEffects[i].transform.position);
                mEffects[i].transform.position += mSpeeds[i] * mEffects[i].transform.forward;
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Nulling mEffects and mSpeeds makes later load callbacks drop their objects and stops Fly
        // from running; mPositions is only cleared in place.
        if (mEffects != null)
        {
            mEffects.Clear();
            mEffects = null;
        }

        if (mSpeeds != null)
        {
            mSpeeds.Clear();
            mSpeeds = null;
        }
        if (mPositions != null)
        {
            mPositions.Clear();
        }

        mFlyTime = 0f;
        mEffect1Played = false;
        mDelayTime = 0f;
        mFlyTimeIndex = 0f;
        mEffect2Played = false;
    }
}
