/*
 * Two static string fields that, being neither const nor readonly, can be reassigned at runtime.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class TableDefine
{
    public static string GUILDLIST = "Game.GuildRec";
    public static string DropTable = "item_drop_record";
}
