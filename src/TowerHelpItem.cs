/*
 * One tower_help config row, filled by TowerHelpData and looked up there by Floor.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class TowerHelpItem
{
    public int ID;
    public int Floor;
    public int SkipNeed;
    public int HelpType;
    public int SkipLimit;
    public long HelpNpc;
    public string HelpNpcPic;
    public string HelpNpcDes;

    public TowerHelpItem()
    {
    }
}
