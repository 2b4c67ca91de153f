/*
 * One reward-times row, built by ExternRewardTimesData and stored under its ID.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class RewardTimesInfo
{
	public int ID;
	public int ActType;
	public int Times;
	public long RewardID;
}
