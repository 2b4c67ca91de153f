/// <summary>
/// Holds one equipment-position row: four slot types and their parallel limits.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MagatamaPosItem
{
    public int ID;

    public System.Collections.Generic.List<string> Types;

    public System.Collections.Generic.List<int> Limits;

}
