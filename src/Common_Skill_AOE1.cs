/*
 * An area skill step that, on initialization, loads its duration, a comma-separated list of send
 * times and a forward offset from the step parameter table, then fixes an effect position ahead of
 * the caster. Unless the instance is one of four listed target or multi-position types, it also
 * plays audio, the action and three effects. Each update reports one send time to the server for
 * RoleObject casters and unbinds the unbound effect after 0.1 seconds. It removes the step once
 * the duration elapses. Effects are loaded with pooling turned off and kept until OnDestroy, which
 * turns pooling back on and returns them to the pool.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
using XLua;
using DG.Tweening;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Skill_AOE1 : ISkillStep
{
    protected float mCompleteTime;
    /// <summary>
    /// Elapsed-time thresholds parsed from mSendTime. mRangeIndex points at the next one still to
    /// be reported to the server.
    /// </summary>
    private List<float> mSendTime = new List<float>();
    protected float mForward;
    private Vector3 mPosition;
    protected Vector3 mPos
    { get { return mPosition; } set { mPosition = value; } }
    private List<string> mParamsList = null;
    private int mRangeIndex;

    /// <summary>
    /// Effect objects handed back by the load callbacks. Both have AutoPool turned off, so they
    /// stay referenced here until OnDestroy returns them.
    /// </summary>
    GameObject mUnBandEffect;
    GameObject mBandEffect;
    /// <summary>
    /// Set once the unbound effect's BandTransform has been cleared, so the unbinding runs at most
    /// once.
    /// </summary>
    bool mUnBand;

    public Common_Skill_AOE1()
    {
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        if (mStepInfo == null)
        {
            LogManager.Instance.LogError("SkillStepInfo null:" + skillId);
            return;
        }

        SkillStepParamInfo skillParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);

        if (skillParamInfo == null)
        {
            LogManager.Instance.LogError("SkillStepParamInfo null:" + mStepInfo.mSkillStepParamId);
            return;
        }

        mCompleteTime = skillParamInfo.ExuteTime;
        // An empty string leaves mSendTime empty, so no server sends happen. For example,
        // "0.2,0.5" adds 0.2 and 0.5.
        if (skillParamInfo.mSendTime != string.Empty)
        {
            string[] ar = skillParamInfo.mSendTime.Split(',');
            for (int i = 0; i < ar.Length; i++)
            {
                mSendTime.Add(GameTools.FloatParse(ar[i]));
            }
        }
        mForward = skillParamInfo.Forward;
        mParamsList = new List<string>();
        // The string is split on ';', empty segments are dropped, and then the first remaining
        // entry is discarded. For "a;b;;c" the list ends as b, c.
        string[] param = skillParamInfo.HurtParams.Split(';');
        for (int i = 0; i < param.Length; i++)
        {
            if (param[i] != string.Empty)
                mParamsList.Add(param[i]);
        }
        if (mParamsList.Count > 0)
            mParamsList.RemoveAt(0);

        // For example, a caster at (0,0,0) facing +Z with Forward 3 gives mPos (0,0,3).
        mPos = sender.Position + mForward * Sender.Transform.forward;

        // For these listed types initialization ends here, so this method plays no audio, action
        // or effects for them.
        if (this is Common_Skill_TargetAOE1 || this is Common_Skill_MutiTargetAOE1 || this is Common_Skill_MutiPositionAOE || this is Common_Skill_MutiPositionFlyAOE)
            return;

        PlayAudio();
        // Parabola AOE skills skip the caster action but still play all three effects.
        if (!mSkillInfo.mIsParabolaAOE)
        {
            PlayAction();
        }

        PlayEffect();
        PlayEffect1();
        PlayEffect2();        
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // 判断发技能给服务器 优先级需要在mTime之上
        if (Sender is RoleObject && mSendTime != null && mSendTime.Count > mRangeIndex)
        {
            // Only one threshold is consumed per update. If a frame passes both 0.2 and 0.5, the
            // second send goes out on the next update.
            float time = mSendTime[mRangeIndex];
            if (mTime >= time)
            {
                ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, SysUtils.ObjID.zero, Vector3.zero, SkillIndex);
                mRangeIndex++;
            }
        }

        //解绑时间上
        if (Sender is RoleObject || Sender is PlayerObject)
        {
            // mUnBand is set only after the unbound effect has loaded. If the load finishes later
            // than 0.1 seconds, the unbinding still happens on a later update.
            if (mTime >= 0.1f)
            {
                if (!mUnBand)
                {
                    if (mUnBandEffect != null)
                    {
                        ISkillEffect ef = mUnBandEffect.GetComponent<ISkillEffect>();
                        if (ef != null)
                        {
                            ef.BandTransform = null;
                        }
                        mUnBand = true;
                    }
                }
            }
        }

        // The send and unbind checks above run first, so a threshold reached in the final frame is
        // still handled before removal.
        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
    }

    public void PlayAction()
    {
        if (Sender.AnimatorComponent == null)
        {
            return;
        }
        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false);
    }

    public virtual void PlayEffect()
    {
        //如果身上有这个buff，就替换特效
        if (mStepInfo.mBuffLayerEffectDic != null && Sender != null)
        {
            foreach (var item in mStepInfo.mBuffLayerEffectDic)
            {
                // Keys have the form "buffId_layer". The first entry whose buff is on the caster
                // at exactly that layer replaces the default effect. For example, key "1001_3"
                // matches only when buff 1001 has Lay 3.
                string[] arr = item.Key.Split('_');

                int buffId = GameTools.IntParse(arr[0]);
                int layer = GameTools.IntParse(arr[1]);
                if (Sender.BuffComponent != null)
                {
                    var buff = Sender.BuffComponent.GetBuff(buffId);
                    if (buff != null && buff.Lay == layer)
                    {
                        PlayerEffectById(mStepInfo.mBuffLayerEffectDic[item.Key]);                        
                        return;
                    }
                }
            }
        }

        // Falls back to the step's default effect when no dictionary is set or no buff-layer entry
        // matches.
        PlayerEffectById(mStepInfo.mSkillEffect);
    }

    void PlayerEffectById(int effectId)
    {
        SkillEffectInfo skillInfo = SkillData.GetSkillEffectInfo(effectId);
        if (skillInfo == null)
        {
            return;
        }

        // Effects flagged mBand are attached to the caster, while the others are spawned at mPos.
        // Each path stores its loaded object through its own callback.
        if (skillInfo.mBand)
        {
            EffectManager.Instance.PlayEffect(Sender, effectId, 0, LoadBandEffectComplete);
        }
        else
        {
            EffectManager.Instance.PlayEffect(mPos, effectId, Sender, false, LoadUnBandEffectComplete);
        }
    }


    /// <summary>
    /// Turning AutoPool off keeps the effect out of automatic pooling, which leaves returning it to
    /// OnDestroy.
    /// </summary>
    void LoadBandEffectComplete(GameObject go)
    {
        mBandEffect = go;
        ISkillEffect ef = mBandEffect.GetComponent<ISkillEffect>();
        if (ef != null)
        {
            ef.AutoPool = false;
        }
    }

    void LoadUnBandEffectComplete(GameObject go)
    {
        mUnBandEffect = go;
        ISkillEffect ef = mUnBandEffect.GetComponent<ISkillEffect>();
        if (ef != null)
        {
            ef.AutoPool = false;
        }
    }

    /// <summary>
    /// PlayEffect1 and PlayEffect2 play optional extra effects on the caster. An id with no effect
    /// info is skipped without logging.
    /// </summary>
    public virtual void PlayEffect1()
    {
        SkillEffectInfo skillInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect1);

        if (skillInfo == null)
        {
            return;
        }

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect1);
    }

    public virtual void PlayEffect2()
    {
        SkillEffectInfo skillInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect2);

        if (skillInfo == null)
        {
            return;
        }

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect2);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (mParamsList != null)
        {
            mParamsList.Clear();
            mParamsList = null;
        }
        // Pooling is turned back on before each object goes through AddPool, undoing what the load
        // callbacks set.
        if (mUnBandEffect != null)
        {
            //直属pool赋值回来
            ISkillEffect ef = mUnBandEffect.GetComponent<ISkillEffect>();
            if (ef != null)
            {
                ef.AutoPool = true;
            }

            PoolManager.Instance.AddPool(mUnBandEffect, false);
            mUnBandEffect = null;
        }
        if (mBandEffect != null)
        {
            //直属pool赋值回来
            ISkillEffect ef = mBandEffect.GetComponent<ISkillEffect>();
            if (ef != null)
            {
                ef.AutoPool = true;
            }
            PoolManager.Instance.AddPool(mBandEffect, false);
            mBandEffect = null;
        }

        // The fields are reset so the instance can be initialized again with no send times and
        // mRangeIndex back at zero.
        mCompleteTime = 0;
        mSendTime.Clear();
        mForward = 0;
        mParamsList = null;
        mRangeIndex = 0;
        mUnBand = false;
    }
}
