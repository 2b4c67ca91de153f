/*
 * Every lifecycle override only forwards to IBuff, so this buff adds no logic of its own and works
 * entirely through the base class and its configured buff data.
 */
using UnityEngine;

/// <summary>
/// 生命值增加1
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class BuffHpAdd1 : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);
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
        base.OnDestroy();
    }
}
