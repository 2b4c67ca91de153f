/*
 * Plays the dizzy animation as a start–end pair: "FerretStart" when the buff is applied and
 * "FerretDown" when it is destroyed.
 */
using UnityEngine;

/// <summary>
/// 头晕
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BuffFerret : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        if (UnitObject.AnimatorComponent != null)
        {
            UnitObject.AnimatorComponent.ForcePlayAction("FerretStart");
        }
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void Excute()
    {
        base.Excute();
    }

    public override void OnDestroy()
    {
        // At teardown the unit may already be gone, so both the unit and its animator are checked
        // before the closing action plays.
        if (UnitObject != null && UnitObject.AnimatorComponent != null)
        {
            UnitObject.AnimatorComponent.ForcePlayAction("FerretDown");
        }
        base.OnDestroy();
    }
}
