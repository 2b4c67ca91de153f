/*
 * Fires a projectile that flies straight from a named emit point on the sender's model. OnInit
 * reads lifetime and per-update speed and requests the effect; the load callback places it at the
 * emit point with the sender's rotation, and each OnUpdate moves it forward until ExuteTime
 * elapses and the step is removed. OnDestroy then pools the effect. There is no hit testing; role
 * senders send one targetless report to the server.
 */
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote1 : ISkillStep
{
    public int mIndex { get; set; }

    private float mCompleteTime;

    //飞行速度
    private float mFlySpeed;

    //子弹特效
    private GameObject mEffect;

    //发射点Transform
    private Transform mTrans;

    private bool mSkillReported;

    public Common_Skill_Remote1()
    {
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo tmpParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = tmpParamInfo.ExuteTime;
        // Configured speed divided by the target frame rate gives distance per update, e.g. 20 at
        // 20 fps moves 1 unit each update.
        mFlySpeed = tmpParamInfo.mFlySpeed / Application.targetFrameRate;
        // Emit child found by the name in the step parameters; the effect is placed there on load.
        mTrans = Sender.ModelObject.transform.Find(tmpParamInfo.mEmit);
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // The skill-use report carries no target or position and is sent once, on the first update
        // after the effect exists.
        if (null != mEffect && !mSkillReported)
        {
            // Only RoleObject senders set the flag, so for others this check repeats each update
            // and sends nothing.
            if (Sender is RoleObject)
            {
                mSkillReported = true;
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
        mEffect.transform.rotation = Sender.Rotation;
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
        mIndex = 0;
        mTrans = null;
        mSkillReported = false;
    }
}
