/// <summary>
/// Holds one magatama row. NextID names the next row in its chain as walked by MagatamaData, and -1
/// ends the chain.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MagatamaItem
{
    public long ID;

    public int SubType;

    public string IconPath;

    public long NextID;

    public int EquipLimitLevel;

    public int Level;

    public string NameId;

    public string PropId;

    public string Desc;

}
