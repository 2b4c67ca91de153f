/*
 * Loads the multi_scene config table and indexes every parsed MultiDataItem three ways: by ID in
 * mDataDic, by its scene value in mTargetScenceDoor, and by FuncNpcID in npcID2CopyIDDic. Init
 * requests the asset through IResManager and names LoadRandomNameComplete as the callback. The
 * lookup methods read the dictionaries that this callback fills. The three indexes hold references
 * to the same item objects, so a change made to an item through one index shows in the others.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MultiDataItem
{
	public Int32 ID;
	/// <summary>
	/// Holds only the second value of each comma-separated pair in the SceneID attribute.
	/// </summary>
	public List<Int64> SceneID;
	public Int32 BonusTime;
	public Int32 Time;
	public List<Vector3> Path;
	public Int32 LeaveTime;
	public Int32 scene;
	/// <summary>
	/// Built from a 2D config value placed on the XZ plane with y set to 0.
	/// </summary>
	public Vector3 location;
	public Int64 FuncNpcID;
	public int MinPlayer;
	public int MaxPlayer;
	public bool TeamWith;
	public byte TipStatus;
	public bool TempPartnerBattle;
	public string Name;
	public string Photo;
	public string BattleInfo;
	public Int64 PartnerID;
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class MultiSceneData : IConfigData
{
	/// <summary>
	/// Keyed by the row's ID, so each key equals its item's ID field.
	/// </summary>
	public static Dictionary<Int64,MultiDataItem>		mDataDic = new Dictionary<Int64, MultiDataItem>();
	
	//目标场景中对于的所有传送门（每个副本会有两个传送门，一个在主城，一个在副本内）	//<目标场景ID，具有相同scene的多人副本列表>
	public static Dictionary<Int32,List<MultiDataItem>> mTargetScenceDoor = new Dictionary<Int32, List<MultiDataItem>>();
	
	//通过NPCid获取副本
	public static Dictionary<Int64, List<MultiDataItem>> npcID2CopyIDDic = new Dictionary<Int64, List<MultiDataItem>>();
	
	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"multi_scene"),
			LoadRandomNameComplete, null, ".bytes", false);
	}

	/// <summary>
	/// Asset callback: ignores anything that is not a TextAsset, then parses every
	/// multi_scenes/multi_scene node into an item and adds it to all three indexes.
	/// </summary>
	static void LoadRandomNameComplete(UnityEngine.Object o, object obj)
	{
		TextAsset txt = o as TextAsset;
		if (txt == null)
			return;

		mDataDic.Clear();
		TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
		List<TinyBinaryXml.TbXmlNode> xmlNodeData = xmlNodeRoot.GetNodes("multi_scenes/multi_scene");
		foreach (TinyBinaryXml.TbXmlNode xmlNode in xmlNodeData)
		{
			Int32 id = xmlNode.GetIntValue("ID", 0);
			MultiDataItem item = new MultiDataItem();

			item.ID = id;
			List<Int64> sceneID = new List<long>();
			string tempSceneID = xmlNode.GetStringValue("SceneID",string.Empty);
			string[] tempSceneIDArray = tempSceneID.Split(',');
			// Steps over pairs and keeps the second element of each, e.g. "1,101,2,102" gives 101
			// and 102. An odd trailing element such as the 2 in "1,101,2" has no partner and is
			// dropped, and an empty attribute gives an empty list.
			for (int i = 0; i+1 < tempSceneIDArray.Length; i+=2)
			{
				sceneID.Add(GameTools.LongParse(tempSceneIDArray[i + 1]));
			}
			item.SceneID = sceneID;
			item.BonusTime = xmlNode.GetIntValue("BonusTime", 0);
			item.Time = xmlNode.GetIntValue("Time", 0);
			item.Name = xmlNode.GetStringValue("Name", string.Empty);
			item.Photo = xmlNode.GetStringValue("Photo", string.Empty);
			item.BattleInfo = xmlNode.GetStringValue("BattleInfo", string.Empty);
			item.PartnerID = xmlNode.GetLongValue("Partner", 0);
			item.MinPlayer = xmlNode.GetIntValue("MinPlayer", 0);
			item.MaxPlayer = xmlNode.GetIntValue("MaxPlayer", 0);
			// True only when the attribute is exactly 1; 0, 2 or a missing attribute all give
			// false. Temp below follows the same rule.
			item.TeamWith = 1 == xmlNode.GetIntValue("TeamWith", 0);
			item.TipStatus = xmlNode.GetByteValue("TipStatus", 0);
			item.TempPartnerBattle = 1 == xmlNode.GetIntValue("Temp", 0);
			List<Vector3> vec3s = new List<Vector3>();
			string tempPath = xmlNode.GetStringValue("AutoPath", string.Empty);
			// Points are separated by ';' and each piece is parsed as a Vector3, so an empty
			// AutoPath still adds one parsed entry.
			string[] tempPathArray = tempPath.Split(';');
			for (int i = 0; i < tempPathArray.Length; i++)
			{
				vec3s.Add(StringParseUntil.ParseStr2Vec3(tempPathArray[i]));
			}
			item.Path = vec3s;
			item.LeaveTime = xmlNode.GetIntValue("LeaveTime",0);
			Vector2 vec2 = StringParseUntil.ParseStr2Vec2(xmlNode.GetStringValue("location",string.Empty));
			item.location = new Vector3(vec2.x,0f,vec2.y);

			// A repeated ID replaces the earlier item in mDataDic, but both items are still
			// appended to the scene and NPC lists below.
			mDataDic[id] = item;
			item.scene = xmlNode.GetIntValue("scene",0);
			item.FuncNpcID = xmlNode.GetLongValue("FuncNpcID",0);

			// Creates the group list on first use; rows missing scene or FuncNpcID fall into the
			// group for key 0.
			if(!mTargetScenceDoor.ContainsKey(item.scene))
				mTargetScenceDoor[item.scene] = new List<MultiDataItem>();
			if(!npcID2CopyIDDic.ContainsKey(item.FuncNpcID))
				npcID2CopyIDDic[item.FuncNpcID] = new List<MultiDataItem>();
				
			npcID2CopyIDDic[item.FuncNpcID].Add(item);
			
			mTargetScenceDoor[item.scene].Add(item);
		}
	}

	/// <summary>
	/// Returns the stored list itself rather than a copy, so changes a caller makes to it alter the
	/// index; returns null for an NPC with no rows.
	/// </summary>
	public static List<MultiDataItem> GetMultiIDsByNPC(Int64 npcID)
	{
		if (npcID2CopyIDDic.ContainsKey(npcID))
			return npcID2CopyIDDic[npcID];
		return null;
	}

	/// <summary>
	/// Direct key lookup in mDataDic; copyId is widened from int to the Int64 key type.
	/// </summary>
	public static MultiDataItem GetFuncNpcOpen(int copyId)
	{
        if (mDataDic.ContainsKey(copyId))
            return mDataDic[copyId];
        return null;
	}

	/// <summary>
	/// Linear scan that returns the first item, in dictionary enumeration order, whose SceneID list
	/// contains sceneID; sceneID is widened to Int64 for the Contains check.
	/// </summary>
	public static MultiDataItem GetItemBySceneID(Int32 sceneID)
	{
		foreach (KeyValuePair<Int64, MultiDataItem> currentData in MultiSceneData.mDataDic)
		{
			if (currentData.Value.SceneID.Contains(sceneID))
				return currentData.Value;
		}
		return null;
	}
    
    /// <summary>
    /// Scans every item comparing its ID field, which gives the same result as a key lookup because
    /// keys equal IDs.
    /// </summary>
    public static MultiDataItem GetItemByID(Int64 id)
    {
        foreach (KeyValuePair<Int64,MultiDataItem> currentData in MultiSceneData.mDataDic)
        {
            if (currentData.Value.ID == id)
                return currentData.Value;
        }
		return null;
    }

    public static List<MultiDataItem> GetSceneDoors(int sceneId)
    {
        List<MultiDataItem> result = null;
        // TryGetValue leaves result null when the scene has no entry, so callers get null rather
        // than an empty list.
        mTargetScenceDoor.TryGetValue(sceneId,out result);
        return result;
    }

	/// <summary>
	/// Returns true as soon as any item in chapterIDs has an ID that is a key in mDataDic; an empty
	/// list gives false.
	/// </summary>
	public static bool HasCopyBy(List<MultiDataItem> chapterIDs)
	{
		if (chapterIDs.Count > 0)
		{
			foreach (MultiDataItem ID in chapterIDs)
			{	
				foreach (KeyValuePair<Int64,MultiDataItem> item in mDataDic)
				{
					if (item.Key == ID.ID)
					{
						return true;
					}
				}
			}	
		}
		return false;
	}
}
