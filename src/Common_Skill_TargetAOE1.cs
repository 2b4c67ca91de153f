/*
 * Runs an AOE skill step. After the base setup it sets mPos to the unit stored in the sender's
 * "LastObject" property, or, if that unit is not found, to a point mForward ahead of the sender.
 * It then drops mTargetPos onto the ground and plays the action, the audio, one effect on the
 * sender and a second effect at mTargetPos.
 */
using UnityEngine;
using SysUtils;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class Common_Skill_TargetAOE1 : Common_Skill_AOE1
{
    public Vector3 mTargetPos
    {
        get;
        set;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);

        SysUtils.ObjID ident = sender.DataObject.QueryPropObject("LastObject");
        var iu = UnitObjectManager.Instance.FindUnitObject(ident);

        if (iu == null)
        {
            mPos = sender.Position + mForward * Sender.Transform.forward;
        }
        else
        {
            mPos = iu.Position;
        }

        var v = mTargetPos;
        // Only y changes: x and z of mTargetPos are kept, and the height is taken from the navmesh
        // ground at that spot.
        v.y = NavMeshDataManager.Instance.GetGroundHeight(mTargetPos, 0.5f);
        mTargetPos = v;

        this.PlayAction();
        this.PlayAudio();
        this.PlayEffect();
        this.PlayEffect1();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }
    public override void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(this.Sender, mStepInfo.mSkillEffect, 0f, null);
    }
    public override void PlayEffect1()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect1);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(this.Sender, mTargetPos, mStepInfo.mSkillEffect1, null);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
