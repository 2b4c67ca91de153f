/*
 * Loads rank_btn_conf into a static two-level map: one RankBtnItem per Type, each holding
 * RankBtnSubItems keyed by SubType. Several rows can share a Type, and the loader folds them
 * together as they arrive. Init only requests the asset, so the map stays as it was until the
 * callback runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RankBtnItem
{
	public int Type;
	public string Decs1;
	public string RecordName;
	public Dictionary<int, RankBtnSubItem> mRankBtnSubItemDic;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RankBtnSubItem
{
	public int SubType;
	public string Decs2;
	public string RecordName;
	public int Job;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class RankBtnData : IConfigData
{
	public static Dictionary<int, RankBtnItem> mRankBtnItemDic = new Dictionary<int, RankBtnItem>();
	
	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "rank_btn_conf"), LoadRank_btn_confComplete, null, ".bytes");
	}
	
	static void LoadRank_btn_confComplete(UnityEngine.Object o, object obj)
	{
		TextAsset ta = o as TextAsset;
		if (ta == null)
		{
			return;
		}
		
		mRankBtnItemDic.Clear();
		
		TbXmlNode root = TbXml.Load(ta.bytes).docNode;
		
		List<TbXmlNode> rank_btn_confs = root.GetNodes("rank_btn_confs/rank_btn_conf");
		foreach (TbXmlNode rank_btn_conf in rank_btn_confs)
		{
			int type = rank_btn_conf.GetIntValue("Type");
			// The first row seen for a Type sets its Decs1 and RecordName. Later rows with that
			// Type only contribute sub-items.
			if (!mRankBtnItemDic.ContainsKey(type))
			{
				mRankBtnItemDic[type] = new RankBtnItem();
				mRankBtnItemDic[type].Type = rank_btn_conf.GetIntValue("Type");
				mRankBtnItemDic[type].Decs1 = rank_btn_conf.GetStringValue("Decs1");
				mRankBtnItemDic[type].RecordName = rank_btn_conf.GetStringValue("RecordName");
				mRankBtnItemDic[type].mRankBtnSubItemDic = new Dictionary<int, RankBtnSubItem>();
			}
			
			RankBtnItem rankBtnItem = mRankBtnItemDic[type];
			
			int subType = rank_btn_conf.GetIntValue("SubType");
			
			// SubType 0 adds no sub-item, and a repeated SubType keeps the first. For rows (Type
			// 1, SubType 0) and (Type 1, SubType 2), item 1 gets Decs1 from the first row and a
			// single sub-item 2.
			if (subType != 0 && !rankBtnItem.mRankBtnSubItemDic.ContainsKey(subType))
			{
				rankBtnItem.mRankBtnSubItemDic[subType] = new RankBtnSubItem();
				rankBtnItem.mRankBtnSubItemDic[subType].Decs2 = rank_btn_conf.GetStringValue("Decs2");
				rankBtnItem.mRankBtnSubItemDic[subType].RecordName = rank_btn_conf.GetStringValue("RecordName");
				rankBtnItem.mRankBtnSubItemDic[subType].SubType = rank_btn_conf.GetIntValue("SubType");
				rankBtnItem.mRankBtnSubItemDic[subType].Job = rank_btn_conf.GetIntValue("Job");
			}
		}
	}
}
