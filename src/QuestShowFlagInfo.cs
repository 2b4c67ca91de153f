/*
 * Plain record tying a quest type and state to an icon and weight.
 */
using XLua;

/// <summary>
/// 任务状态类型
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestShowFlagInfo
{
    public int QuestType;
    public int QuestState;
    public string FlagIcon;
    public int Weight;
}
