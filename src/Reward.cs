/*
 * Loads the reward config into a static map from ID to RewardItem, keeping every amount and item
 * list as the raw string. Init only requests the asset, so GetItem returns null until the callback
 * fills the map, and also when an ID is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RewardItem
{
	public long ID;
	public string Copper;
	public string Silver;
	public string BindGold;
	public string Gold;
	public string Exp;
	public string PartnerExp;
	public string Items;
	public string ViewItems;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RewardData : IConfigData
{
	public static Dictionary<long, RewardItem> mConfigDic= new Dictionary<long, RewardItem>();	

    public override void Init()
    {
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "reward"), LoadConfigComplete, null, ".bytes");
    }

	static void LoadConfigComplete(UnityEngine.Object o, object obj)
	{
		TextAsset ta = o as TextAsset;
		if (ta == null)
		{
			return;
		}
		// Cleared only after a valid asset arrives.
		mConfigDic.Clear();
		
		TbXmlNode root = TbXml.Load(ta.bytes).docNode;
		
		List<TbXmlNode> rewards = root.GetNodes("rewards/reward");
		foreach (TbXmlNode reward in rewards)
		{
			long id = reward.GetLongValue("ID");
			
			RewardItem item = new RewardItem();
			item.ID = id;
			item.Copper= reward.GetStringValue("Copper");
			item.Silver= reward.GetStringValue("Silver");
			item.BindGold= reward.GetStringValue("BindGold");
			item.Gold= reward.GetStringValue("Gold");
			item.Exp= reward.GetStringValue("Exp");
			item.PartnerExp= reward.GetStringValue("PartnerExp");
			// Items and ViewItems come from the DefaultItemList and ViewItemList columns, not from
			// columns of the same name.
			item.Items= reward.GetStringValue("DefaultItemList");
			item.ViewItems = reward.GetStringValue("ViewItemList");
			
			// Stored with the indexer, so a repeated ID replaces the earlier row.
			mConfigDic[id] = item;
		}
	}
	
	public static RewardItem GetItem(long id)
	{
		if (mConfigDic.ContainsKey(id))
		{
			RewardItem item = mConfigDic[id];
			
			return item;
		}
		return null;
	}
}
