/// <summary>
/// Holds one magatama_compose row: level, cost type, coin and count costs, and required role level.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MagatamaCostItem
{
    public string ID;

    public int Level;

    public int CostType;

    public int CostCoin;

    public int CostMaNum;

    public int RoleLevel;

}
