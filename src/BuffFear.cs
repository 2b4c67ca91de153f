/*
 * Makes a feared unit keep running. On every update, a unit that is idle or fight-idle is forced
 * into the "Run" action, so it can't stand still until the buff ends. Nothing in OnDestroy
 * restores the animation.
 */
using UnityEngine;

/// <summary>
/// 恐惧
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BuffFear : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);
    }

    public override void UpdateState()
    {
        base.UpdateState();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (UnitObject != null && UnitObject.AnimatorComponent != null)
        {
            // Only the idle states are overridden, so other actions play out in full, and Run
            // comes back on the first update after the unit drops to idle.
            if (UnitObject.AnimatorComponent.isIdle || UnitObject.AnimatorComponent.isFightIdle)
            {
                UnitObject.AnimatorComponent.ForcePlayAction("Run");
            }
        }
    }

    public override void Excute()
    {
        base.Excute();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
