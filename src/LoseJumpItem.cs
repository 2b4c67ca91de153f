/// <summary>
/// Holds one losejump row: id, type, description, required level and photo.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LoseJumpItem
{
    public int id;

    public string type;

    public string des;

    public int limitlv;

    public string photo;

}
