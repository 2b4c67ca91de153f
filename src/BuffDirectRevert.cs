/// <summary>
/// Reverses the player's movement direction by setting the shared mDirectionRevert flag on
/// RoleControlManager, but only when the owner is a RoleObject.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BuffDirectRevert : IBuff
{
    public override void OnInit(long unitId, long buffId, IUnitObject owner)
    {
        base.OnInit(unitId, buffId, owner);

        if (owner is RoleObject)
        {
            SetBuffEffect();
        }
    }

    private void SetBuffEffect()
    {
        RoleControlManager.Instance.mDirectionRevert = true;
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

        // Clears the flag whatever the owner type is, and since the flag is one shared value it is
        // cleared even while another buff still expects it.
        RoleControlManager.Instance.mDirectionRevert = false;
    }
}
