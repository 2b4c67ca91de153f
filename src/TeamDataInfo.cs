/*
 * Lua-visible data record for one team member slot, holding identity, level, online state,
 * location and follow target, plus flags for leader, non-player entries, slot index and team
 * membership.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TeamDataInfo
{
    public long rguid;
    public string memName;
    //  1男 2女
    public int sex;
    public int level;
    public int fightVal;
    //1 在线  2离线
    public int lineState;
    public int sceneId;
    public int job;
    public int vipLv;

    public int mainScene;
    //下线时间
    public long offlineTime;
    //跟随对象guid，0为没有跟随
    public long followTarget;
    public int skillGenre;
    //时装ID，如果是0则表示取职业的默认时装
    public string fashion;
    public int ready;

    //"0",--是否队长
    public bool isLeader;
    //"1",--是否非玩家数据 
    public bool noPlayer;
    //"2",--位置索引1for 4  
    public int index;
    //"3",--是否有在队伍中
    public bool hasTeam;
}
