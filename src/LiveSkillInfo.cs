/// <summary>
/// Holds one living-skill row: its ID, skill type, level and experience value.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LiveSkillInfo
{
    public int ID;

    public int SkillType;

    public int SkillLv;

    public int Exp;

}
