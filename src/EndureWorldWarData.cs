/*
 * Loads three world war tables into separate static dictionaries: territories, defence positions
 * and the general config. Init issues three independent asset requests. Each has its own callback
 * that clears and refills only its own dictionary, so no callback depends on another having run.
 * The static getters wrap TryGetValue and return null for unknown keys.
 */
using XLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;

[Hotfix]
[LuaCallCSharp]
public class EndureWorldWarData : IConfigData 
{
	public override void Init()
	{
		IResManager.Instance.LoadAsset (GameTools.StringBuilder(ResourcesDefine.mConfigPath,"world_war_territory_config"),LoadEndureWorldMapComplete,null,".bytes");
		IResManager.Instance.LoadAsset (GameTools.StringBuilder(ResourcesDefine.mConfigPath,"world_war_defences_config"),Loadworld_war_defences_configComplete,null,".bytes");
		IResManager.Instance.LoadAsset (GameTools.StringBuilder(ResourcesDefine.mConfigPath,"world_war_config"),Loadworld_war_configComplete,null,".bytes");
	}
        
	/// <summary>
	/// Rows are keyed by ID through the indexer, so a repeated ID keeps the last row.
	/// </summary>
	void Loadworld_war_configComplete (UnityEngine.Object o, object obj){

		UnityEngine.TextAsset mTextAsset = o as UnityEngine.TextAsset;
		if (mTextAsset == null)
			return;
		mWorldWarConfigDic.Clear ();
		var xmlDoc = TbXml.Load(mTextAsset.bytes);
		var docNode = xmlDoc.docNode;			
		var nodes = docNode.GetNodes("world_war_configs/world_war_config");
		foreach (var node in nodes)
		{
			WorldWarConfig mWorldWarConfig = new WorldWarConfig ();
			mWorldWarConfig.ID = node.GetIntValue("ID", 0);
			mWorldWarConfig.OpenLevel = node.GetIntValue ("OpenLevel", 0);			
			mWorldWarConfig.MaxDeclareCount = node.GetIntValue ("MaxDeclareCount", 0);
			mWorldWarConfig.OneTowerCost = node.GetIntValue ("OneTowerCost", 0);
			mWorldWarConfig.TrapCost = node.GetIntValue ("TrapCost", 0);
			mWorldWarConfigDic [mWorldWarConfig.ID] = mWorldWarConfig;
		}
	}

	/// <summary>
	/// Defence rows are keyed by PosID, not ID. Only rows with a UIPos string are kept, and the
	/// first row for a PosID wins.
	/// </summary>
	void Loadworld_war_defences_configComplete(UnityEngine.Object o,object obj)
	{
		UnityEngine.TextAsset mTextAsset = o as UnityEngine.TextAsset;
		if (mTextAsset == null)
			return;
		mEndureWorldDefencesMapItemDic.Clear ();
		var xmlDoc = TbXml.Load(mTextAsset.bytes);
		var docNode = xmlDoc.docNode;			
		var nodes = docNode.GetNodes("world_war_defences_configs/world_war_defences_config");
		foreach (var node in nodes)
		{
			EndureWorldDefencesMapItem mEndureWorldDefencesMapItem = new EndureWorldDefencesMapItem ();
			mEndureWorldDefencesMapItem.ID = node.GetIntValue("ID", 0);
			mEndureWorldDefencesMapItem.PosID = node.GetIntValue ("PosID", 0);			
			mEndureWorldDefencesMapItem.DefenceType = node.GetIntValue ("DefenceType", 0);
			// An empty UIPos skips parsing; such a row is also left out of the dictionary by the
			// check below.
			string mUIPosStr = node.GetStringValue("UIPos", string.Empty);
			if (!string.IsNullOrEmpty (mUIPosStr)) {
				mEndureWorldDefencesMapItem.UIPos = StringParseUntil.ParseStr2Vec3 (mUIPosStr);
			}
			mEndureWorldDefencesMapItem.IconName = node.GetStringValue("IconName", string.Empty);
			// Example: rows (PosID 5, UIPos set), (PosID 5, UIPos set) and (PosID 6, no UIPos)
			// leave one entry, the first PosID 5 row.
			if (!mEndureWorldDefencesMapItemDic.ContainsKey (mEndureWorldDefencesMapItem.PosID) && !string.IsNullOrEmpty (mUIPosStr))
				mEndureWorldDefencesMapItemDic [mEndureWorldDefencesMapItem.PosID] = mEndureWorldDefencesMapItem;
		}
	}

	/// <summary>
	/// Territory rows are keyed by TerritoryID. When two rows share one, the earlier row is kept
	/// and later ones are dropped.
	/// </summary>
	void LoadEndureWorldMapComplete(UnityEngine.Object o,object obj)
	{
		UnityEngine.TextAsset mTextAsset = o as UnityEngine.TextAsset;
		if (mTextAsset == null)
			return;
		mEndureWorldMapDic.Clear ();
		var xmlDoc = TbXml.Load(mTextAsset.bytes);
		var docNode = xmlDoc.docNode;			
		var nodes = docNode.GetNodes("world_war_territory_configs/world_war_territory_config");
		foreach (var node in nodes)
		{
			EndureWorldMap mEndureWorldMap = new EndureWorldMap ();
			mEndureWorldMap.ID = node.GetIntValue("ID", 0);
			mEndureWorldMap.TerritoryID = node.GetIntValue ("TerritoryID", 0);
			mEndureWorldMap.TerritoryName = node.GetStringValue ("TerritoryName", string.Empty);
			mEndureWorldMap.MapType = node.GetIntValue ("MapType", 0);
			mEndureWorldMap.CanGetItemDec = node.GetStringValue ("CanGetItemDec", string.Empty);
			mEndureWorldMap.Icon = node.GetStringValue ("Icon", string.Empty);
			// Position is parsed without an emptiness check, so a missing attribute passes
			// string.Empty to ParseStr2Vec3.
			mEndureWorldMap.Position = StringParseUntil.ParseStr2Vec3 (node.GetStringValue ("Position", string.Empty));
			// MinAuctionCapital is kept as the raw string and is not converted to a number.
			mEndureWorldMap.MinAuctionCapital = node.GetStringValue ("MinAuctionCapital", string.Empty);
			if (!mEndureWorldMapDic.ContainsKey (mEndureWorldMap.TerritoryID))
				mEndureWorldMapDic [mEndureWorldMap.TerritoryID] = mEndureWorldMap;
		}
	}
	//TerritoryID
	public static Dictionary<int, EndureWorldMap> mEndureWorldMapDic = new Dictionary<int, EndureWorldMap>();
	/// <summary>
	/// Keyed by PosID as filled in the defences callback, not by the row ID.
	/// </summary>
	public static Dictionary<int, EndureWorldDefencesMapItem> mEndureWorldDefencesMapItemDic = new Dictionary<int, EndureWorldDefencesMapItem>();
	/// <summary>
	/// Keyed by ID; the getter below returns null until the world_war_config callback has filled
	/// it.
	/// </summary>
	public static Dictionary<int, WorldWarConfig> mWorldWarConfigDic = new Dictionary<int, WorldWarConfig>();
	public static EndureWorldMap GetEndureWorldMapItem(int TerritoryID)
	{
		EndureWorldMap mEndureWorldMap = null;
		if (mEndureWorldMapDic.TryGetValue (TerritoryID, out mEndureWorldMap))
			return mEndureWorldMap;
		return null;
	}

	public static EndureWorldDefencesMapItem GetEndureWorldDefencesMapItem(int PosID)
	{
		EndureWorldDefencesMapItem mEndureWorldDefencesMapItem = null;
		if (mEndureWorldDefencesMapItemDic.TryGetValue (PosID, out mEndureWorldDefencesMapItem))
			return mEndureWorldDefencesMapItem;
		return null;
	}

	/// <summary>
	/// Callers must null-check the result, since both a missing row and a table not yet filled give
	/// null.
	/// </summary>
	public static WorldWarConfig GetWorldWarConfigItem(int ID=1)
	{
		WorldWarConfig mWorldWarConfig = null;
		if (mWorldWarConfigDic.TryGetValue (ID, out mWorldWarConfig))
			return mWorldWarConfig;
		return null;
	}
}

[LuaCallCSharp]
[Hotfix]
public class EndureWorldMap
{
	public int ID;
	public int TerritoryID;
	public string TerritoryName;
	public int MapType;
	public string CanGetItemDec;
	public string Icon;
	/// <summary>
	/// Parsed from the Position attribute by StringParseUntil.ParseStr2Vec3.
	/// </summary>
	public Vector3 Position;
	public string MinAuctionCapital;
}

[LuaCallCSharp]
[Hotfix]
public class EndureWorldDefencesMapItem
{
	public int ID;
	public int PosID;
	public int DefenceType;
	/// <summary>
	/// Stays Vector3.zero when UIPos is empty, though such rows never reach the dictionary.
	/// </summary>
	public Vector3 UIPos;
	public string IconName;
}

[LuaCallCSharp]
[Hotfix]
public class WorldWarConfig
{
	public int ID;
	public int OpenLevel;
	public int MaxDeclareCount;
	public int OneTowerCost;
	public int TrapCost;
}
