/*
 * A skill step that, on initialization, reads its duration from the step parameter table, plays
 * the step audio, may force the dash animation, and plays the configured effect. Each update
 * compares the elapsed time kept by the base step against that duration and asks the effect
 * manager to remove the step once it is exceeded. OnDestroy zeroes the duration before the base
 * teardown runs.
 */
using XLua;


[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class Common_Attak_Dash : ISkillStep
{
    float mCompleteTime;

    public Common_Attak_Dash()
    {
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);

        mCompleteTime = skillParamInfo.ExuteTime;

        PlayAudio();
        //处理Auto表现
        if (sender is PlayerObject ||
            (sender is RoleObject && sender.BuffComponent.HasBuff(BuffType.BuffType_11) != -1))
        {
            // The dash animation is forced only for a PlayerObject, or for a RoleObject whose buff
            // component returns anything other than -1 for BuffType_11. Other casters still get
            // the audio and the effect.
            PlayAction();
        }
        PlayEffect();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();

        if (mTime > mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
            return;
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
        Sender.AnimatorComponent.ForcePlayAction(ActionDefine.Dash, true, false);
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
        mCompleteTime = 0;
        base.OnDestroy();
    }
}
