/*
 * Runs one remote skill step as a homing projectile. OnInit reads the step parameters, starts the
 * caster's action and requests the first effect. Effects arrive through load callbacks that store
 * them in mEffect. Once mTime passes mNextStepTime, that effect is pooled and a second one is
 * requested, placed at the emit point and aimed at mFollowTarget. Fly moves whatever mEffect holds
 * each update. The step ends on a hit within mRange or at mCompleteTime, playing the shake, a
 * server report for RoleObject senders and an impact effect.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Remote3 : ISkillStep
{
    private float mCompleteTime;

    private float mFlySpeed;

    private float mNextStepTime;

    private int mShakeId;

    private bool mShakePlayed;

    public IUnitObject mFollowTarget { get; set; }

    private int mRange;

    private GameObject mEffect;

    private GameObject mEffect1;

    private Transform mTrans;

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo skillStepParamInfo = SkillData.GetSkillStepParamInfo(base.mStepInfo.mSkillStepParamId);
        this.mRange = GameTools.IntParse(skillStepParamInfo.RangeParam);
        this.mCompleteTime = skillStepParamInfo.ExuteTime;
        // Turns speed per second into distance per update call, dividing by the target frame rate;
        // for example, a speed of 30 at a rate of 30 gives 1 unit each call.
        this.mFlySpeed = skillStepParamInfo.mFlySpeed / (float)Application.targetFrameRate;
        // Looks up the emit point by path under the sender's model; if it is not found, mTrans
        // stays null and LoadEffectComplete1 leaves the second effect where it loaded.
        this.mTrans = base.Sender.ModelObject.transform.Find(skillStepParamInfo.mEmit);
        this.mNextStepTime = skillStepParamInfo.NextStepTime;
        // ShakeCamera is a comma list, where "0" or empty means no shake. Only the second field is
        // read, as the shake id, so at least two fields are required. Non-RoleObject senders keep
        // mShakeId 0.
        if (sender is RoleObject && skillStepParamInfo.ShakeCamera != "0" && skillStepParamInfo.ShakeCamera != string.Empty)
        {
            string[] array = skillStepParamInfo.ShakeCamera.Split(new char[]
            {
                ','
            });
            this.mShakeId = GameTools.IntParse(array[1]);
        }
        this.PlayAction();
        this.PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // mNextPlayed makes this switch run once. The first effect is pooled before the second is
        // requested because both are tracked in the same mEffect field.
        if (!this.mNextPlayed && this.mTime > this.mNextStepTime)
        {
            this.mNextPlayed = true;
            if (this.mEffect != null)
            {
                PoolManager.Instance.AddPool(this.mEffect, false);
                this.mEffect = null;
            }
            this.PlayEffect1();
        }
        // On timeout, unlike a hit in Fly, the server report and the impact effect happen only if
        // an effect is currently loaded.
        if (this.mTime >= this.mCompleteTime)
        {
            this.PlayShake();
            if (this.mEffect != null)
            {
                if (base.Sender != null && base.Sender is RoleObject)
                {
                    ClientBattleManager.Instance.SendSpecialSkill2Server(base.mSkillId, SysUtils.ObjID.zero, Vector3.zero, this.SkillIndex);
                }
                this.PlayEffect2(this.mEffect.transform.position);
            }
            EffectManager.Instance.RemoveSkillStep(this);
            return;
        }
        this.Fly();
    }

    private void PlayShake()
    {
        if (!this.mShakePlayed)
        {
            this.mShakePlayed = true;
            base.Shake(this.mShakeId);
        }
    }

    private void Fly()
    {
        if (this.mEffect != null)
        {
            if (this.mFollowTarget != null && this.mFollowTarget.Transform != null)
            {
                // The hit test is inclusive: with mRange 2, a distance of 1.5 or exactly 2 ends
                // the step.
                float num = Vector3.Distance(this.mEffect.transform.position, this.mFollowTarget.Position);
                if (num <= (float)this.mRange)
                {
                    this.PlayShake();
                    if (base.Sender != null && base.Sender is RoleObject)
                    {
                        ClientBattleManager.Instance.SendSpecialSkill2Server(base.mSkillId, SysUtils.ObjID.zero, Vector3.zero, this.SkillIndex);
                    }
                    this.PlayEffect2(this.mEffect.transform.position);
                    EffectManager.Instance.RemoveSkillStep(this);
                    return;
                }
                // Re-aims every update, so each move heads for the target's current position.
                // Without a target, the projectile keeps its heading.
                this.mEffect.transform.forward = this.mFollowTarget.Position - this.mEffect.transform.position;
            }
            this.mEffect.transform.position += this.mEffect.transform.forward * this.mFlySpeed;
        }
    }

    public void PlayAction()
    {
        if (base.Sender.AnimatorComponent == null)
        {
            return;
        }
        base.Sender.AnimatorComponent.ForcePlayAction(base.mStepInfo.mSkillAction, true, false, 0);
    }

    private void PlayEffect()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(base.mStepInfo.mSkillEffect);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(base.Sender, base.mStepInfo.mSkillEffect, true, new GameObjectDelegate(this.LoadEffectComplete));
    }

    private void LoadEffectComplete(GameObject go)
    {
        this.mEffect = go;
    }

    private void PlayEffect1()
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(base.mStepInfo.mSkillEffect1);
        if (skillEffectInfo == null)
        {
            return;
        }
        EffectManager.Instance.PlayEffect(base.Sender, base.mStepInfo.mSkillEffect1, true, new GameObjectDelegate(this.LoadEffectComplete1));
    }

    /// <summary>
    /// The second effect is moved to the emit point with its rotation, then pointed at the target
    /// so the first Fly step goes toward it.
    /// </summary>
    private void LoadEffectComplete1(GameObject go)
    {
        this.mEffect = go;
        if (this.mTrans == null)
        {
            return;
        }
        this.mEffect.transform.position = this.mTrans.position;
        this.mEffect.transform.rotation = this.mTrans.rotation;
        if (this.mFollowTarget != null)
        {
            this.mEffect.transform.forward = this.mFollowTarget.Position - this.mEffect.transform.position;
        }
    }

    private void PlayEffect2(Vector3 pos)
    {
        SkillEffectInfo skillEffectInfo = SkillData.GetSkillEffectInfo(base.mStepInfo.mSkillEffect2);
        if (skillEffectInfo == null)
        {
            return;
        }
        // Played at a position with no callback, so this step holds no reference to the impact
        // effect.
        EffectManager.Instance.PlayEffect(base.Sender, pos, base.mStepInfo.mSkillEffect2, null);
    }

    /// <summary>
    /// Pools any held effects and zeroes every field this class set, so a later OnInit starts from
    /// clean values.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (this.mEffect != null)
        {
            PoolManager.Instance.AddPool(this.mEffect, false);
            this.mEffect = null;
        }
        if (this.mEffect1 != null)
        {
            PoolManager.Instance.AddPool(this.mEffect1, false);
            this.mEffect1 = null;
        }
        this.mCompleteTime = 0f;
        this.mFlySpeed = 0f;
        this.mNextStepTime = 0f;
        this.mShakeId = 0;
        this.mShakePlayed = false;
        this.mFollowTarget = null;
        this.mRange = 0;
        this.mTrans = null;
    }
}
