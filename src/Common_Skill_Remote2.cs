/*
 * Fires a projectile straight from a named emit point on the sender's model, optionally aimed at
 * mForwardTarget. OnInit reads lifetime and per-update speed and requests the effect; the load
 * callback places it at the emit point, and each OnUpdate moves it forward until ExuteTime elapses
 * and the step is removed, after which OnDestroy pools the effect. There is no hit testing; role
 * senders send one targetless report once the effect exists.
 */
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote2 : ISkillStep
{
    private float mCompleteTime;

    //飞行速度
    private float mFlySpeed;

    /// <summary>
    /// Read only when the effect loads: the launch direction points at its position and stays fixed
    /// afterwards.
    /// </summary>
    public IUnitObject mForwardTarget { get; set; }

    //子弹特效
    private GameObject mEffect;

    //发射点Transform
    private Transform mTrans;

    private bool mReported;

    public Common_Skill_Remote2()
    {
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo tmpParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = tmpParamInfo.ExuteTime;
        mFlySpeed = tmpParamInfo.mFlySpeed / Application.targetFrameRate;
        mTrans = Sender.ModelObject.transform.Find(tmpParamInfo.mEmit);
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (null != mEffect && !mReported)
        {
            // The report is sent once, on the first update after the effect exists, with no target or
            // position.
            mReported = true;
            if (Sender is RoleObject)
            {
                ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, ObjID.zero, Vector3.zero, SkillIndex);
            }
        }

        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
        }
        else
        {
            Fly();
        }
    }

    private void Fly()
    {
        if (null != mEffect)
        {
            mEffect.transform.position += mEffect.transform.forward * mFlySpeed;
        }
    }

    private void PlayEffect()
    {
        SkillEffectInfo tmpSkillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (null == tmpSkillEffectInfo)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, true, LoadEffectComplete);
    }

    private void LoadEffectComplete(GameObject go)
    {
        mEffect = go;
        mEffect.transform.position = mTrans.position;
        // The emit point's rotation remains the flight direction when mForwardTarget is null.
        mEffect.transform.rotation = mTrans.rotation;

        if (null != mForwardTarget)
        {
            mEffect.transform.forward = mForwardTarget.Position - mEffect.transform.position;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (null != mEffect)
        {
            PoolManager.Instance.AddPool(mEffect, false);
            mEffect = null;
        }
        mCompleteTime = 0;
        mFlySpeed = 0;
        mForwardTarget = null;
        mTrans = null;
        mReported = false;
    }
}
