/*
 * Plain data record with public fields and no behaviour, carrying XLua attributes.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class NewActivityRewardItem
{
	public int ID;
	public int Day;
	public int TaskIndex;
	public string TaskName;
	public int GetStar;
	public string Condition;
	public string AwardItem;
	public int linkID;
}
