/*
 * Drives one projectile skill step from config to removal. OnInit reads the step parameters,
 * records the start point and requests the effect. LoadEffectComplete places and aims the effect
 * and, unless mIsFollow is set, hands it to an IParabola component aimed at mEndPos. Each OnUpdate
 * tests for a hit, then calls Fly, which steers toward mFollowTarget while one is set and moves
 * the effect along its forward axis. The step is removed on a hit, when ExuteTime elapses, past
 * mMaxDistance from the start, or when the parabola ends; OnDestroy pools the effect and clears
 * state.
 */
using System.Collections.Generic;
using SysUtils;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Common_Skill_Parabola : ISkillStep
{
    /// <summary>
    /// Multiplies the configured fly height and X rotation in OnInit, so it must be set before
    /// OnInit; OnDestroy clears it.
    /// </summary>
    public float mDiatancePer { get; set; }

    /// <summary>
    /// Straight-line distance from the sender's position at OnInit beyond which OnUpdate removes
    /// the step.
    /// </summary>
    public float mMaxDistance { get; set; }

    /// <summary>
    /// Landing point for the IParabola flight when mIsFollow is false.
    /// </summary>
    public Vector3 mEndPos { get; set; }

    /// <summary>
    /// Homing target, aimed at on load and again by Fly each update, preferring its HitPoint; mLeft
    /// or mRight clears it at load time.
    /// </summary>
    public IUnitObject mFollowTarget { get; set; }

    /// <summary>
    /// Yaws the launch direction by 10 degrees and drops homing; checked before mRight, so it wins
    /// when both are set.
    /// </summary>
    public bool mLeft { get; set; }

    public bool mRight { get; set; }

    private float mCompleteTime;

    //飞行速度
    private float mFlySpeed;

    //飞行高度
    private float mFlyHeight;

    //绕X轴旋转
    private float mRotateX;

    //碰撞伤害检测距离
    private float mHurtRange;

    //碰撞范围
    private float mHurtRangeW;
    private float mHurtRangeH;

    //子弹特效
    private GameObject mEffect;

    //发射点Transform
    private Transform mEmitTrans;

    //碰撞Transform
    private Transform mHurtTrans;

    //true是追踪
    private bool mIsFollow;

    //开始位置
    private Vector3 mStartPos;

    /// <summary>
    /// These half-extents are replaced by OnInit from the config string.
    /// </summary>
    public Common_Skill_Parabola()
    {
        mHurtRangeW = 2.0f;
        mHurtRangeH = 4.0f;
        mStartPos = Vector3.zero;
    }

    public override void OnInit(IUnitObject sender, long skillId, int step)
    {
        base.OnInit(sender, skillId, step);
        SkillStepParamInfo tmpParamInfo = SkillData.GetSkillStepParamInfo(mStepInfo.mSkillStepParamId);
        mCompleteTime = tmpParamInfo.ExuteTime;
        // Dividing by the target frame rate turns the configured speed into a distance per update,
        // e.g. 30 at a target of 30 fps moves the effect 1 unit per OnUpdate.
        mFlySpeed = tmpParamInfo.mFlySpeed / Application.targetFrameRate;
        mFlyHeight = mDiatancePer * tmpParamInfo.mFlyHeight;
        mRotateX = mDiatancePer * tmpParamInfo.mRotateX;
        // The string needs at least three comma-separated numbers or the indexing throws; the
        // second and third are halved into half-extents, so 5,2,4 gives mHurtRangeW 1 and
        // mHurtRangeH 2.
        string[] tmpHurtArr = tmpParamInfo.mHurtRange.Split(',');
        mHurtRange = GameTools.FloatParse(tmpHurtArr[0]);
        mHurtRangeW = GameTools.FloatParse(tmpHurtArr[1]) / 2;
        mHurtRangeH = GameTools.FloatParse(tmpHurtArr[2]) / 2;
        mIsFollow = tmpParamInfo.mIsFollow;
        mEmitTrans = Sender.WeaponComponent.MainWeapon;
        // Reference point for the mMaxDistance check, not the launch point.
        mStartPos = sender.Position;
        // Until LoadEffectComplete supplies the effect, mEffect is null and OnUpdate can only end
        // the step by time.
        PlayEffect();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        if (mTime >= mCompleteTime)
        {
            EffectManager.Instance.RemoveSkillStep(this);
        }
        else if (null != mEffect)
        {
            if (Vector3.Distance(mEffect.transform.position, mStartPos) >= mMaxDistance)
            {
                EffectManager.Instance.RemoveSkillStep(this);
            }
            else
            {
                // Hit test runs before moving, so a target already touching the effect is hit at
                // its current position.
                CheckRoleHurt();
                Fly();
            }
        }
    }

    private void Fly()
    {
        if (null != mEffect)
        {
            // Re-aiming before every move makes the effect curve after a moving target.
            if (null != mFollowTarget && null != mFollowTarget.Transform)
            {
                if (null != mFollowTarget.HitPoint)
                {
                    // For player senders, coming within 1 unit of the target's hit point ends the
                    // step without a server report.
                    if (Sender is PlayerObject &&
                        Vector3.Distance(mFollowTarget.HitPoint.position, mEffect.transform.position) <= 1f)
                    {
                        EffectManager.Instance.RemoveSkillStep(this);
                        return;
                    }
                    mEffect.transform.forward = mFollowTarget.HitPoint.position - mEffect.transform.position;
                }
                else
                {
                    // Without a HitPoint the error is logged every update and the effect aims at
                    // the target's base position.
                    LogManager.Instance.LogError("Hitpoint没配,怪物id:", mFollowTarget.ConfigId);
                    mEffect.transform.forward = mFollowTarget.Position - mEffect.transform.position;
                }
            }
            mEffect.transform.position += mEffect.transform.forward * mFlySpeed;
        }
    }

    private void CheckRoleHurt()
    {
        var tmpUnit = CheckHurt();
        if (null != tmpUnit)
        {
            // Only the first unit found is reported, and the step ends at once.
            Send2Server(tmpUnit);
            EffectManager.Instance.RemoveSkillStep(this);
        }           
    }

    private void Send2Server(IUnitObject unit)
    {
        if (Sender is RoleObject)
        {
            ClientBattleManager.Instance.SendSpecialSkill2Server(mSkillId, unit.Ident, unit.Position, SkillIndex);
        }
    }

    /// <summary>
    /// Returns the first enemy hit, or null, from units within radius 10 of the effect.
    /// </summary>
    private IUnitObject CheckHurt()
    {
        IUnitObject tmpChooseObject = null;
        if (null != Sender)
        {
            List<IUnitObject> tmpList = null;
            tmpList = UnitObjectManager.Instance.GetEnemysInCircleContrainsEventNpc(Sender, mEffect.transform.position,
                mEffect.transform.forward, 10f, 0);

            for (var i = 0; i < tmpList.Count; i++)
            {
                if (null != tmpList[i] && null != tmpList[i].Transform)
                {
                    // NPCs with a positive configured HitRadius and a HitPoint get a sphere test
                    // from the HurtTrans point and return at once on success; otherwise they still
                    // get the box test below.
                    if (tmpList[i] is NpcObject)
                    {
                        var tmpNpc = NpcData.GetNpcItem(tmpList[i].ConfigId);
                        if (null != tmpNpc && tmpNpc.HitRadius > 0f && null != tmpList[i].HitPoint &&
                            Vector3.Distance(mHurtTrans.transform.position, tmpList[i].HitPoint.position) < tmpNpc.HitRadius)
                        {
                            return tmpList[i];
                        }
                    }
                    var tmpTargetPosition = tmpList[i].Transform.position;
                    var tmpPositionA = tmpTargetPosition;
                    if (null != tmpList[i].HitPoint)
                    {
                        tmpPositionA = tmpList[i].HitPoint.position;
                    }
                    if (GameTools.InSector(Sender.Position, Sender.Transform.forward, 20f, 180, tmpList[i].Transform))
                    {
                        // Offset between the HurtTrans point and the target's hit point, or its
                        // base position without one.
                        Vector3 tmpPosition = mHurtTrans.transform.position - tmpPositionA;
                        // The Vector3 widens to a Vector4 with w 0, so the matrix only rotates and
                        // scales the offset into the effect's local axes, without translation.
                        Vector3 pos = mEffect.transform.worldToLocalMatrix * tmpPosition;

                        // Sideways and vertical offsets must lie within ±mHurtRangeW and the
                        // offset along the flight within ±mHurtRangeH; with 0,2,4 a target 0.5
                        // aside and 1.5 ahead is hit, one 1.2 aside is not.
                        if (pos.x < mHurtRangeW && pos.x > -mHurtRangeW && pos.y < mHurtRangeW && pos.y > -mHurtRangeW &&
                            pos.z < mHurtRangeH && pos.z > -mHurtRangeH)
                        {
                            tmpChooseObject = tmpList[i]; 
                            break;
                        }
                    }
                }
            }
        }
        return tmpChooseObject;
    }

    private void PlayEffect()
    {
        SkillEffectInfo tmpSkillEffectInfo = SkillData.GetSkillEffectInfo(mStepInfo.mSkillEffect);
        if (null == tmpSkillEffectInfo)
        {
            LogManager.Instance.LogError("Common_Skill_Parabola effect null:", mStepInfo.mSkillEffect);
            return;
        }
        EffectManager.Instance.PlayEffect(Sender, mStepInfo.mSkillEffect, true, LoadEffectComplete);
    }

    private void ParabolaEndCallBack()
    {
        EffectManager.Instance.RemoveSkillStep(this);
    }

    private void LoadEffectComplete(GameObject go)
    {
        // A step already back in its pool sends the loaded effect straight to the pool instead of
        // using it.
        if (IsPooled)
        {
            PoolManager.Instance.AddPool(go, false);
        }
        else
        {
            mEffect = go;
            if (null == mEffect)
            {
                return;
            }
            // CheckHurt measures hits from this child point.
            mHurtTrans = mEffect.transform.Find("HurtTrans");
            if (mFollowTarget != null)
            {
                mEffect.transform.position = Sender.EmitTransform.position;
                // A target closer than 1.5 and inside a 2-unit, 180-degree sector of the sender's
                // facing is hit at once, before the effect flies.
                if (Vector3.Distance(Sender.Position, mFollowTarget.Position) < 1.5f)
                {
                    if (GameTools.InSector(Sender.Position, Sender.Transform.forward, 2f, 180, mFollowTarget.Transform))
                    {
                        Send2Server(mFollowTarget);
                        EffectManager.Instance.RemoveSkillStep(this);
                        return;
                    }
                }
            }
            else if (mFollowTarget == null)
            {
                if (mEmitTrans != null)
                {
                    mEffect.transform.position = mEmitTrans.position;
                }
                else
                {
                    // Without a weapon transform, the launch point is one unit ahead of the sender
                    // and 1.4 up.
                    mEffect.transform.position = Sender.Position + Sender.Transform.forward +
                                                 new Vector3(0, 1.4f, 0);
                }
            }

            if (null != mFollowTarget && null != mFollowTarget.Transform)
            {
                if (null != mFollowTarget.HitPoint)
                {
                    mEffect.transform.forward = mFollowTarget.HitPoint.position - mEffect.transform.position;
                }
                else
                {
                    mEffect.transform.forward = mFollowTarget.Position - mEffect.transform.position;
                }
            }
            else
            {
                mEffect.transform.rotation = Sender.Rotation;
            }

            if (mLeft)
            {
                // Clearing the target also stops Fly from re-aiming, so the 10-degree offset is
                // kept.
                mFollowTarget = null;
                mEffect.transform.Rotate(new Vector3(0, 10, 0));
            }
            else if (mRight)
            {
                mFollowTarget = null;
                mEffect.transform.Rotate(new Vector3(0, -10, 0));
            }

            if (mIsFollow)
            {
            }
            else
            {
                // Reuses an IParabola already on the effect if present; its end event removes the
                // step.
                mEffect.transform.forward = mEndPos - mEffect.transform.position;
                IParabola tmpParabola = mEffect.GetComponent<IParabola>();
                if (null == tmpParabola)
                {
                    tmpParabola = mEffect.AddComponent<IParabola>();
                }
                tmpParabola.ParabolaEndEvent = ParabolaEndCallBack;
                tmpParabola.RotateXAxis = mRotateX;
                tmpParabola.ForwardSpeed = mFlySpeed;
                tmpParabola.HeightYAxis = mFlyHeight;
                tmpParabola.Fly(mEffect.transform.position, mEndPos);
            }

            // Tests for a hit at the launch position before the first update.
            CheckRoleHurt();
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
        // Public settings are cleared too, so a reused instance needs mDiatancePer, mLeft and
        // mRight set again before OnInit.
        mDiatancePer = 0;
        mFlySpeed = 0;
        mFlyHeight = 0;
        mRotateX = 0;
        mHurtRange = 0;
        mHurtRangeH = 0;
        mHurtRangeW = 0;
        mEmitTrans = null;
        mHurtTrans = null;
        mIsFollow = false;
        mCompleteTime = 0;
        mStartPos = Vector3.zero;
        mLeft = false;
        mRight = false;
    }
}
