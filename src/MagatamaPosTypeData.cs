/// <summary>
/// Holds one position-type row: the raw Select text and its parsed integer list.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MagatamaPosTypeData
{
    public long ID;

    public string Select;

    public System.Collections.Generic.List<int> SelectList;

}
