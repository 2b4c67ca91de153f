/*
 * First step of a two-part dash: initialization reads optional camera-shake settings, then plays
 * audio, the action and the effect. Each update watches the caster's animator. Once the state
 * skill2_2 is active, the step gets a Common_Skill_Dash_Step_2 from the effect manager or creates
 * one. It initializes that step with the next step number and the same skill index, registers it
 * and removes itself. Until then, it fires the camera shake once after the configured delay.
 */
using XLua;
using UnityEngine;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Skill_Dash_Step_1 : ISkillStep
{
    float mShakeTime;
    int mShakeId;
    bool mShakePlayed;

    public Common_Skill_Dash_Step_1()
    {
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        //相机震动参数
        if (skillParamInfo.ShakeCamera != "0")
        {
            // ShakeCamera is either "0" or "time,id". For example, "0.4,12" shakes with id 12 once
            // 0.4 seconds have elapsed.
            string[] ss = skillParamInfo.ShakeCamera.Split(',');
            mShakeTime = GameTools.FloatParse(ss[0]);
            mShakeId = GameTools.IntParse(ss[1]);
        }

        PlayAudio();
        PlayAction();
        PlayEffect();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (Sender.AnimatorComponent == null)
        {
            return;
        }

        AnimatorStateInfo info = Sender.AnimatorComponent.GetAnimatorStateInfo();
        if (info.IsName(ActionDefine.skill2_2))
        {
            // mNextPlayed ensures this instance creates and registers step 2 at most once.
            if (!mNextPlayed)
            {
                Common_Skill_Dash_Step_2 skill = null;
                System.Type type = typeof(Common_Skill_Dash_Step_2);
                // An instance of that type held by the manager is reused; otherwise a new one is
                // made.
                if (EffectManager.Instance.HasSkillStep(type))
                {
                    skill = EffectManager.Instance.GetSkillStep(type) as Common_Skill_Dash_Step_2;
                }
                else
                {
                    skill = new Common_Skill_Dash_Step_2();
                }
                // SkillIndex is set before OnInit so it is already in place while step 2
                // initializes.
                skill.SkillIndex = SkillIndex;
                skill.OnInit(Sender, mSkillId, mStep + 1);
                EffectManager.Instance.AddSkillStep(skill);

                mNextPlayed = true;
                EffectManager.Instance.RemoveSkillStep(this);
            }
        }
        else
        {
            // The shake is checked only while skill2_2 is not playing. A mShakeTime of 0 disables
            // it.
            if (mShakeTime > 0 && mTime >= mShakeTime && !mShakePlayed)
            {
                mShakePlayed = true;
                Shake(mShakeId);
            }
        }
    }
    /// <summary>
    /// 播放动作
    /// </summary>
    void PlayAction()
    {
        if (Sender.AnimatorComponent == null)
        {
            return;
        }
        Sender.AnimatorComponent.ForcePlayAction(mStepInfo.mSkillAction, true, false);
    }
    /// <summary>
    /// 播放特效
    /// </summary>
    void PlayEffect()
    {
        SkillEffectInfo skillInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);

        if (skillInfo == null)
        {
            LogManager.Instance.LogError("PlayEffect null:" + mStepInfo.mSkillEffect);
            return;
        }

        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        mShakeTime = 0;
        mShakeId = 0;
        mShakePlayed = false;
    }
}
