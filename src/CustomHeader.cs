/*
 * Holds the integer header numbers for custom messages between client and server as int constants,
 * grouped loosely by region, with no state and no methods. The numbers do not follow file order,
 * and two names share the value 226. A nested enum at the end numbers its three entries 0, 1 and
 * 2.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class CustomHeader
{
    /// <summary>
    /// Each number is const, so it is compiled into the code that uses it, and a change means
    /// rebuilding that code as well.
    /// </summary>
    public const int CLIENT_CUSTOMMSG_HEART_BEAT = 4;
    public const int CLIENT_CUSTOMMSG_GUIDE_FIGHT = 9;
    public const int CLIENT_CUSTOMMSG_GM = 100;

    #region 战斗相关
    public const int CLIENT_CUSTOMMSG_USE_SKILL = 200;
    public const int CLIENT_CUSTOMMSG_INTERRUPT_CURRENT_SKILL = 201;
    public const int CLIENT_CUSTOMMSG_SKILL_HIT_TARGET = 202;
    public const int CLIENT_CUSTOMMSG_SKILL_SYCSTATE = 203;
    public const int CLIENT_CUSTOMMSG_SELECT_TARGET = 204;
    #endregion

    public const int SERVER_CUSTOMMSG_SERVER_TIME = 355;
    /// <summary>
    /// 354 is listed after 355; a field's position in the class has no effect on any value.
    /// </summary>
    public const int SERVER_CUSTOMMSG_ITEM_DROP = 354;
    public const int CLIENT_CUSTOMMSG_CHECKED_SELECTROLE = 360;
    public const int CLIENT_CUSTOMMSG_GAMETIME = 363;
    public const int SERVER_CUSTOMMSG_GAMETIME = 365;
    public const int SERVER_CUSTOMMSG_WEATHER = 366;

    #region 组队
    public const int MSG_CLIENT_CUSTOMMSG_TEAM = 400;
    #endregion

    public const int CLIENT_CUSTOMMSG_NPC_CREATED = 404;
    public const int CLIENT_CUSTOMMSG_AUTO_FIGHT_STATE = 405;
    public const int CLIENT_CUSTOMMSG_AUTO_FINDPATH_STATE = 406;
    public const int CLIENT_CUSTOMMSG_PAYMENT = 462;
    public const int CLIENT_CUSTOMMSG_GLOBAL_EVENT_NPC = 467;
    public const int CLIENT_CUSTOMMSG_WEATHER = 482;
    public const int CLIENT_CUSTOMMSG_ANSWER = 501;

    #region 好友 师徒 伙伴
    public const int CLIENT_CUSTOMMSG_PARTNER = 510;
    public const int CLIENT_CUSTOMMSG_FRIEND = 511;
    #endregion

    #region 时间 地图物品操作
    public const int CLIENT_CUSTOMMSG_GET_SERVERTIME = 521;
    public const int CLIENT_CUSTOMMSG_PICK_UP_DROP_ITEM = 522;
    public const int CLIENT_CUSTOMMSG_TRIGGER_EVENT = 523;
    public const int CLIENT_CUSTOMMSG_TRAP_EVENT = 525;
    #endregion

    #region 移动
    public const int CLIENT_CUSTOMMSG_REQUEST_MOVE = 301; //移动相关。
    public const int CLIENT_CUSTOMMSG_ASSIST_NPC_MOVE = 302; //辅助NPC移动相关。
    public const int CLIENT_CUSTOMMSG_REQUEST_FASTRUN = 303;
    #endregion

    public const int CLIENT_CUSTOMMSG_APPRENTICE = 892;

    #region 物品
    public const int CLIENT_CUSTOMMSG_USEMED = 516;
    #endregion

    public const int CLIENT_CUSTOMMSG_PLAY_ACTION = 553;
    public const int CLIENT_SERVER_TEAM_ADDEX_MESSAGE = 556;
    public const int CLIENT_CUSTOMMSG_BUFF = 558;
    public const int CLIENT_CUSTOMMSG_SKILL = 514;
    public const int CLIENT_CUSTOMMSG_SYNC_IK = 205; //同步角色的IK目标消息
    public const int CLIENT_CUSTOMMSG_QUEST_FLOW = 469;
    public const int CLIENT_CUSTOMMSG_ACTION_BROADCAST = 11;

    /// <summary>
    /// 副本中怪物的仇恨值发生变化
    /// </summary>
    public const int CLIENT_CSTOMMSG_NPC_HATE = 226;

    /// <summary>
    /// This shares 226 with CLIENT_CSTOMMSG_NPC_HATE above. A switch using both as case labels will
    /// not compile, and a receiver seeing 226 cannot tell from the number alone which name was
    /// meant.
    /// </summary>
    public const int SERVER_CSTOMMSG_NPC_HATE = 226;

    public const int CLIENT_CUSTOMMSG_SET_DOWNLOAD_STATE = 12;

    /// <summary>
    /// Within the range 880–890 from the trailing comment, CHECKINFO_CLIENT_TITLE_MSG at 885 falls
    /// inside it. CLIENT_CUSTOMMSG_APPRENTICE at 892 and CLIENT_CUSTOMMSG_COMRADE_MSG at 897 fall
    /// outside.
    /// </summary>
    public const int CLIENT_CUSTOMMSG_QUEST = 880; //任务协议头[880-890]
    public const int CHECKINFO_CLIENT_TITLE_MSG = 885;
    public const int CLIENT_CUSTOMMSG_COMRADE_MSG = 897;//战友值
    public const int CLIENT_CUSTOMMSG_SEND_TIMESCALE = 206; //两个客户端之间游戏进度协调 
    public const int CLIENT_CUSTOMMSG_CARRIER_MSG = 483; //载体消息

    public const int CLIENT_CUSTOMMSG_SMALL_FIGHT = 487; 

    /// <summary>
    /// 多人对战（原小规模单人对战）
    /// </summary>
    public enum SALL_FIGHT_MODE
    {
        /// <summary>
        /// Only this entry has an explicit value; the next two take 1 and 2. Inserting an entry
        /// between them shifts the numbers of every entry after it.
        /// </summary>
        C2S_SMALL_FIGHT_APPLY_FIGHT = 0,				//请求开始比武
        C2S_SMALL_FIGHT_EXIT,						//请求退出
        C2S_SMALL_FIGHT_USE_SKILL,					//请求使用技能

    };
}
