/*
 * Buff type with no behaviour of its own: each override only forwards to IBuff, so any effect lies
 * in the base class or its callers.
 */
using XLua;

[LuaCallCSharp]
[Hotfix]
public class BuffSpeedDel : IBuff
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
