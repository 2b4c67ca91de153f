/// <summary>
/// Every lifecycle override only forwards to IBuff, so this buff's whole behaviour comes from the
/// base class and its buff data.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BuffControl1 : IBuff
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
