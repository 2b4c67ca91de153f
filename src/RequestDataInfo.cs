/*
 * Lua-visible data record for one team invitation or application entry, holding the requester's
 * identity and stats plus the request's state flags.
 */
using XLua;


[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RequestDataInfo
{
    public long uid;
    public string fname;
    public int job;
    public int level;
    public int sex;
    public int sword;
    //1是邀请，2是申请
    public int type;
    public string guild;
    public long time;
    //是否已经拒绝
    public bool showDel;
    //是否审批完成
    public bool apply;
    //求组 队伍中该用户需要控制的目标
    public string target;
}
