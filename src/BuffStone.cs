/*
 * Buff that scales the owner's animation speed to its current run speed each update and turns on a
 * stone effect once that speed drops to 0.1 or below; destroy restores speed and material.
 */
using XLua;

[LuaCallCSharp]
[Hotfix]
public class BuffStone : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);
    }

    public override void UpdateState()
    {
        base.UpdateState();
    }

    /// <summary>
    /// Ensures SetEffectStone(true) runs at most once per application; OnDestroy clears it.
    /// </summary>
    private bool mStonePlayed = false;

    public override void OnUpdate()
    {
        base.OnUpdate();
        // Skips the whole frame when any needed component is missing, leaving animator speed
        // unchanged.
        if (UnitObject == null || UnitObject.AnimatorComponent == null || UnitObject.AnimatorComponent.mAnimator == null || UnitObject.FightComponent == null)
        {
            return;
        }
        var mApd = UnitObject.DataObject.QueryPropFloat("RunSpeed");
        var mApdRate = UnitObject.DataObject.QueryPropFloat("RunSpeedAdd");
        // Example: RunSpeed 5 plus RunSpeedAdd -4.95 gives 0.05, which triggers the stone effect.
        if (!mStonePlayed && mApd + mApdRate <= 0.1f)
        {
            mStonePlayed = true;
            UnitObject.FightComponent.SetEffectStone(true);
        }

        // Effective speed over base speed: RunSpeed 5 with RunSpeedAdd -2.5 gives 2.5 / 5 = 0.5,
        // half-speed animation.
        UnitObject.AnimatorComponent.mAnimator.speed = (mApd + mApdRate) / mApd;
    }

    public override void Excute()
    {
        base.Excute();
    }

    public override void OnDestroy()
    {
        mStonePlayed = false;
        if (UnitObject != null && UnitObject.AnimatorComponent != null && UnitObject.AnimatorComponent.mAnimator != null)
        {
            UnitObject.AnimatorComponent.mAnimator.speed = 1;
        }
        // Needs a Transform, unlike the animator reset above.
        if (UnitObject != null && UnitObject.Transform != null && UnitObject.FightComponent != null)
        {
            UnitObject.FightComponent.ResetMat();
        }
        base.OnDestroy();
    }
}
