/// <summary>
/// 切换场景
/// </summary>
public enum SceneMode
{
    /// <summary>
    /// Values are implicit, so None is 0 and each member's number is its position. Inserting or
    /// reordering a member shifts every later value, including numbers passed in from Lua.
    /// </summary>
    None,
    
    NormalScene,		// 1 普通场景 普通房间
    ChapterScene,		// 2 方便战斗的副本场景 
	CloneScene,			// 3 普通场景 副本内房间
	BattlefieldScene,	// 4 战场
	ArenaScene, 		// 5 竞技场
	
	MultiScene,			// 6 宝冢内心
	TowerScene,         //7 试练之塔
	PVP15Scene,         //8 跨服15场PVP
	PVP15ReadyScene,    //9 跨服15场PVP结果
	TeamPVPReadyScene,  //10 队伍试炼进入
	TeamPVPScene,       //11 队伍试炼内部

	LoveScene,          //12 情缘副本
	MarryScene,        //13情缘婚礼
	TreasureScene,      //14 战胜奇谈录

	KillStartScene,     //15 群雄战场
	GuildScene,//16 公会驻地
	AdventureGroupScene,//17 冒险模式
	PartnerBattleScene,//18 伙伴对战副本关卡
	NarutoBattleScene,//19 忍者对战副本关卡
	SouthBaseArea,//20 大乱斗南方基地进入场景

	NorthBaseArea,//21 大乱斗北方基地进入场景
	SmallBattPre,			// 22 小战斗的动画
	SmallBattReal,		// 23 小战斗的动画 播放完后进入
	JailScene,			// 24 踢出世界的玩家 进入牢房
}
