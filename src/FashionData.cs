/*
 * Parses fashion config rows into three shared static collections that every lookup reads:
 * mFashionDic keyed by UnicID, mFashionList holding every row in file order, and mAllFashionItem
 * holding only the first row seen for each Fashion value. Init hands the asset path and
 * LoadFashionDataComplete to LoadAsset unless the loaded flag is already set, and the callback
 * fills all three in one pass. Lookup methods return null or an empty list before that pass has
 * run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class FashionData
{
	public static Dictionary<int, FashionItem> mFashionDic = new Dictionary<int, FashionItem>();
	public static List<FashionItem> mFashionList = new List<FashionItem>();
	public static List<FashionItem> mAllFashionItem = new List<FashionItem>();

	public static void Init()
	{
		// The flag is set only inside the callback, so Init requests the asset again on every call
		// until a callback has actually received a TextAsset.
		if (fashionDataLoaded)
			return;
		
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "fashion", LoadFashionDataComplete);
	}

	public static bool DataLoaded()
	{
		return fashionDataLoaded;
	}

	private static bool fashionDataLoaded = false;

	private static void LoadFashionDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset ta = o as TextAsset;
		if (ta == null)
			return;

		// Set before parsing and only when the asset is a TextAsset; a null or wrong-typed asset
		// leaves the flag false so a later Init can request it again.
		fashionDataLoaded = true;

		// Records which Fashion values were already taken into mAllFashionItem; the int Fashion
		// values are widened to long keys.
		Dictionary<long, bool> tempDic = new Dictionary<long, bool>();

		TbXmlNode docNode = TbXml.Load(ta.bytes).docNode;
		List<TbXmlNode> fashionNodes = docNode.GetNodes("fashions/fashion");

		foreach (TbXmlNode node in fashionNodes)
		{
			int ID = node.GetIntValue("UnicID");

			FashionItem fashion = new FashionItem();
			fashion.ID = ID;
			fashion.Fashion = node.GetIntValue("Fashion");
			fashion.Color = node.GetIntValue("Color");
			fashion.Job = node.GetIntValue("Job");
			fashion.ColorItem = node.GetStringValue("ColorItem");
			fashion.ColorMoney = node.GetStringValue("ColorMoney");
			fashion.ResetItem = node.GetStringValue("ResetItem");
			fashion.ItemID = node.GetLongValue("ItemID");
			fashion.ModelID = node.GetStringValue("ModelID");
			fashion.colorParts = StringParseUntil.ParseStr2IntList(node.GetStringValue("ColorPart"));
			fashion.parts = StringParseUntil.ParseStr2IntList(node.GetStringValue("Part"));
			fashion.FrontV = node.GetFloatValue ("FrontV");
			fashion.RimPower = node.GetFloatValue ("RimPower");
			fashion.RimIntensity = node.GetFloatValue ("RimIntensity");
			fashion.flash = node.GetFloatValue ("flash");
			fashion.FrontVMin = node.GetFloatValue ("FrontVMin");
			// Each ';'-separated group of subId becomes one inner list in file order, so index i
			// in GetSubPartsByIndex means the i-th group.
			fashion.subParts = new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			List<string> subIdList = StringParseUntil.ParseStr2List(node.GetStringValue("subId"), ';');
			for (int i = 0, len = subIdList.Count; i < len; i++) {
				fashion.subParts.Add(StringParseUntil.ParseStr2IntList(subIdList[i]));
			}
			//时装跳跳乐配置
			fashion.JumpColors= new System.Collections.Generic.List<Color>();
			// The first three jump colors are always added and the fourth only when its attribute
			// is non-empty, so JumpColors ends with three or four entries.
			fashion.JumpColors.Add (StringParseUntil.ParseStr2Color (node.GetStringValue ("JumpColor01")));
			fashion.JumpColors.Add (StringParseUntil.ParseStr2Color (node.GetStringValue ("JumpColor02")));
			fashion.JumpColors.Add (StringParseUntil.ParseStr2Color (node.GetStringValue ("JumpColor03")));
			if (!string.IsNullOrEmpty (node.GetStringValue ("JumpColor04"))) {
				fashion.JumpColors.Add(StringParseUntil.ParseStr2Color(node.GetStringValue("JumpColor04")));
			}
			fashion.ColorPath =node.GetStringValue("ColorPath");
			fashion.IsWay = node.GetByteValue ("IsWay");
			//过滤相同名字的时装
			if (!tempDic.ContainsKey(fashion.Fashion))
			{
				// The first row for a Fashion value wins; later rows with the same Fashion but
				// another Color still reach mFashionDic and mFashionList.
				tempDic[fashion.Fashion] = true;
				mAllFashionItem.Add(fashion);
			}

			// The indexer lets a repeated UnicID overwrite the earlier row in the dictionary,
			// while mFashionList keeps both rows.
			mFashionDic[ID] = fashion;
			mFashionList.Add(fashion);
		}

		tempDic.Clear();
	}

	public static FashionItem GetFashionItem(int fashionID)
	{
		FashionItem item = null;
		if (mFashionDic.TryGetValue(fashionID, out item))
			return item;

		return null;
	}

	/// <summary>
	/// Scans the whole dictionary and compares itemID with Fashion, not with ItemID, together with
	/// Color; the first match in enumeration order is returned.
	/// </summary>
	public static FashionItem GetFashionItemByIDAndColor(long itemID, int color)
	{
		foreach (KeyValuePair<int, FashionItem> pair in mFashionDic)
		{
			if (pair.Value.Fashion == itemID && pair.Value.Color == color)
				return pair.Value;
		}
		return null;
	}

	/// <summary>
	/// Returns the shared list itself, so a caller that changes it changes what every later caller
	/// sees.
	/// </summary>
	public static List<FashionItem> GetAllFashionItems()
	{
		return mAllFashionItem;
	}

	/// <summary>
	/// Builds a new list on each call with every row whose Fashion equals fashionID, in file order;
	/// an unknown ID gives an empty list, not null.
	/// </summary>
	public static List<FashionItem> GetFashionAllColors(int fashionID)
	{
		List<FashionItem> array = new List<FashionItem>();
		for (int i = 0, count = mFashionList.Count; i < count; i++)
		{
			if (mFashionList[i].Fashion == fashionID)
				array.Add(mFashionList[i]);
		}
		return array;
	}

	/// <summary>
	/// Returns the item's own list, not a copy, and null when fashionID is not a loaded UnicID.
	/// </summary>
	public static List<int> GetParts(int fashionID)
	{
		FashionItem item = null;
		if (mFashionDic.TryGetValue(fashionID, out item))
		{
			return item.parts;
		}

		return null;
	}

	public static List<int> GetSubPartsByIndex(int fashionID, int index){
		FashionItem item = null;
		if (mFashionDic.TryGetValue(fashionID, out item))
		{
			// Rejects negative and past-the-end indices, so with two subId groups only 0 and 1
			// return a list.
			if(index > -1 && index < item.subParts.Count)
			{
				return item.subParts[index];
			}
		}

		return null;
	}

	public static List<List<int>> GetAllSubParts(int fashionID){
		FashionItem item = null;
		if (mFashionDic.TryGetValue(fashionID, out item))
		{
			return item.subParts;
		}

		return null;
	}

	public static List<int> GetColorPartsByID(int fashionID)
	{
		FashionItem item = null;
		if (mFashionDic.TryGetValue(fashionID, out item))
		{
			return item.colorParts;
		}

		return null;
	}
}
