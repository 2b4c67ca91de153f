/*
 * Shows a camera preview while this buff sits on the player's RoleObject and ends it when the buff
 * is destroyed. OnInit reads four integers from the buff's mBlackCamera setting and passes them to
 * CameraManager.ShowPreview. OnDestroy calls EndPreview for any RoleObject owner, even when the
 * setting was empty and no preview was started.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BuffBlackCamera : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        if (owner is RoleObject && !string.IsNullOrEmpty(mBuffInfo.mBlackCamera))
        {
            // The setting needs at least four comma-separated integers: "1,2,3,4" becomes
            // ShowPreview(1,2,3,4), while fewer parts make the strs[...] lookups throw
            // IndexOutOfRangeException.
            string[] strs = mBuffInfo.mBlackCamera.Split(',');

            CameraManager.Instance.ShowPreview(
                    GameTools.IntParse(strs[0]),
                    GameTools.IntParse(strs[1]),
                    GameTools.IntParse(strs[2]),
                    GameTools.IntParse(strs[3]));
        }
    }

    public override void UpdateState()
    {
        base.UpdateState();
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
        if (UnitObject is RoleObject)
        {
            CameraManager.Instance.EndPreview();
        }

        base.OnDestroy();
    }
}
