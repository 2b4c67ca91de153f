/*
 * Loads the convoy lord item table and its tip table from two config assets into static
 * dictionaries, and serves lookups by ID and by circle config. The two callbacks are independent,
 * and each clears only its own map before filling it, so lookups on a map return null until its
 * asset has loaded.
 */
using System;
using XLua;
using System.Collections.Generic;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class ConvoyLordData : IConfigData
{
	/// <summary>
	/// Keyed by the row's ID; a repeated ID is overwritten by the later row.
	/// </summary>
	public static Dictionary<int, ConvoyLordItem> mConvoyLordDataDic = new Dictionary<int, ConvoyLordItem>();
	/// <summary>
	/// Keyed by CircleConfig, not by the tip's own ID, so of two tips with the same CircleConfig
	/// only the last one stays.
	/// </summary>
	public static Dictionary<long, ConvoyLordTipData> mConvoyLordTipDic = new Dictionary<long, ConvoyLordTipData>();

	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "convoy_lord"), LoadDataComplete, null, ".bytes");
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "convoy_lord_tip"), LoadTipDataComplete, null, ".bytes");
	}

	private static void LoadDataComplete(UnityEngine.Object o, System.Object obj)
	{
		var pointTime = o as UnityEngine.TextAsset;
		if (pointTime == null) return;

		mConvoyLordDataDic.Clear();

		TbXml r = TbXml.Load(pointTime.bytes);
		TbXmlNode node = r.docNode;

		List<TbXmlNode> childNodesList = node.GetNodes("Object/Property");
		foreach (var child in childNodesList)
		{
			ConvoyLordItem item = new ConvoyLordItem();
			item.id = child.GetIntValue("ID");
			item.name = child.GetStringValue("Name");
			item.guildCapital = child.GetIntValue("GuildCapital");
			item.billGold = child.GetIntValue("BillGold");

			item.awardLevelDes = child.GetStringValue("AwardLevelDes");
			item.qualityImageName = child.GetStringValue("QualityImageName");
			item.vehicleImageName = child.GetStringValue("VehicleImageName");

			// Both branches give the same result as a plain indexer assignment: the last row for
			// an ID wins.
			if (mConvoyLordDataDic.ContainsKey(item.id))
			{
				mConvoyLordDataDic[item.id] = item;
			}
			else
			{
				mConvoyLordDataDic.Add(item.id, item);
			}
		}
	}

	private static void LoadTipDataComplete(UnityEngine.Object o, System.Object obj)
	{
		var pointTime = o as UnityEngine.TextAsset;
		if (pointTime == null) return;

		mConvoyLordTipDic.Clear();

		TbXml r = TbXml.Load(pointTime.bytes);
		TbXmlNode node = r.docNode;

		List<TbXmlNode> childNodesList = node.GetNodes("Object/Property");
		foreach (var child in childNodesList)
		{
			var tipData = new ConvoyLordTipData();
			tipData.id = child.GetIntValue("ID");
			tipData.circleConfig = child.GetLongValue("CircleConfig");
			tipData.tipBgName = child.GetStringValue("TipBgName");
			tipData.tipImageName = child.GetStringValue("TipImageName");
			tipData.tipString = child.GetStringValue("TipString");
			tipData.tipType = child.GetIntValue("TipType");

			tipData.eventName = child.GetStringValue("EventName");
			if (mConvoyLordTipDic.ContainsKey(tipData.circleConfig))
			{
				mConvoyLordTipDic[tipData.circleConfig] = tipData;
			}
			else
			{
				mConvoyLordTipDic.Add(tipData.circleConfig, tipData);
			}
		}
	}

	public static ConvoyLordItem GetConvoyLordDataById(int id)
	{
		ConvoyLordItem item = null;
		if (mConvoyLordDataDic.TryGetValue(id, out item))
		{
			return item;
		}

		return null;
	}

	public static int GetConvoyLordDataCount()
	{
		// Counts distinct IDs, so duplicate rows in the file are counted once.
		return mConvoyLordDataDic.Count;
	}

	public static ConvoyLordTipData GetConvoyTipDataByConfigId(long config)
	{
		ConvoyLordTipData tipData = null;
		if (mConvoyLordTipDic.TryGetValue(config, out tipData))
		{
			return tipData;
		}
		return null;
	}
}

[LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class ConvoyLordItem
{
	public int id;
	public string name;
	public int guildCapital; //资金
	public int billGold;// 信用

	public string awardLevelDes;//奖励等级描述
	public string qualityImageName;
	public string vehicleImageName;
}

[LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class ConvoyLordTipData
{
	public int id;
	public long circleConfig;
	public string tipBgName;
	public string tipImageName;
	public string tipString;
	public int tipType;
	public string eventName;

	/// <summary>
	/// Starts the two text fields empty; the loader then sets them from the file.
	/// </summary>
	public ConvoyLordTipData()
	{
		tipImageName = string.Empty;
		tipString = string.Empty;
	}
}
