/*
 * Plain data record with public fields and no behaviour.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class NewActivityStarItem
{
	public int ID;
	public int Stars;
	public string RewardID;
}
