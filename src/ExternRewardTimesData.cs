/*
 * Fills a static dictionary of reward-times rows, keyed by ID, from a binary XML config asset and
 * answers lookups by ID. Init passes the asset path and LoadRewardTimesDataComplete as the
 * callback to LoadAsset, and GetInfoByID returns null until that callback has filled the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using XLua;
using TinyBinaryXml;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class ExternRewardTimesData : IConfigData
{
	//key为ID
	public static Dictionary<int, RewardTimesInfo> mRewardTimesDic = new Dictionary<int, RewardTimesInfo>();

	public override void Init()
	{
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "extern_reward_times", LoadRewardTimesDataComplete);
	}
	private void LoadRewardTimesDataComplete(UnityEngine.Object o, object obj)
	{
		UnityEngine.TextAsset ta = o as UnityEngine.TextAsset;
		if (ta == null)
			return;

		// Clearing first makes a reload replace the rows instead of adding to them, and Add then
		// throws if the file repeats an ID.
		mRewardTimesDic.Clear();

		TbXmlNode docNode = TbXml.Load(ta.bytes).docNode;
		List<TbXmlNode> rewardNodes = docNode.GetNodes("extern_reward_timess/extern_reward_times");

		foreach (TbXmlNode node in rewardNodes) 
		{
			RewardTimesInfo info = new RewardTimesInfo ();
			info.ID = node.GetIntValue ("ID");
			info.ActType = node.GetIntValue ("ActType");
			info.Times = node.GetIntValue ("Times");
			info.RewardID = node.GetLongValue ("RewardID");
			mRewardTimesDic.Add (info.ID, info);
		}
	}
	//根据ID查找奖励次数信息
	public static RewardTimesInfo GetInfoByID(int ID)
	{
		RewardTimesInfo info = null;
		// On a miss TryGetValue leaves info null, so the caller gets null rather than an
		// exception.
		mRewardTimesDic.TryGetValue (ID, out info);
		return info;
	}
}
