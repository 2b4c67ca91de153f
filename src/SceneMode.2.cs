/// <summary>
/// Scene kinds that Lua can read, with xLua hotfix support in stateless mode. None is 0, and the
/// values run to 26.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum SceneMode
{
    None = 0,
    NormalScene = 1,
    ChapterScene = 2,
    CloneScene = 3,
    BattlefieldScene = 4,
    ArenaScene = 5,
    MultiScene = 6,
    TowerScene = 7,
    PVP15Scene = 8,
    PVP15ReadyScene = 9,
    TeamPVPReadyScene = 10,
    TeamPVPScene = 11,
    /// <summary>
    /// 12 and 13 have no member, so casting those values gives a SceneMode without a name.
    /// </summary>
    LoveScene = 14,
    MarryScene = 15,
    TreasureScene = 16,
    KillStartScene = 17,
    GuildScene = 18,
    AdventureGroupScene = 19,
    PartnerBattleScene = 20,
    NarutoBattleScene = 21,
    SouthBaseArea = 22,
    NorthBaseArea = 23,
    SmallBattPre = 24,
    SmallBattReal = 25,
    JailScene = 26,
}
