/*
 * Loads the chapter config asset, turns each chapter node into a CopyItem and indexes the same
 * objects in four static dictionaries: by ID, by group (ID rounded down to a thousand), by target
 * scene, and from NPC to chapter IDs. Init starts the load, and LoadchapterDataComplete fills the
 * maps when the asset arrives, so the static getters find nothing until that callback has run.
 * Every map holds the same CopyItem instances, so a change made through one lookup shows in the
 * others.
 */
using System;
using XLua;
using UnityEngine;
using System.Collections.Generic;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class ChapterData : IConfigData
{
	/// <summary>
	/// Groups chapters under their ID with the last three digits zeroed; GetCopyLevelList and
	/// GetCopyLevelCount take that group key, not a chapter ID.
	/// </summary>
	public static Dictionary<long, List<CopyItem>> mCopyDic = new Dictionary<long, List<CopyItem>>();
	/// <summary>
	/// One entry per chapter ID; a repeated ID keeps the later row here, while the list maps hold
	/// both rows.
	/// </summary>
	public static Dictionary<long, CopyItem> mCopyItemDic = new Dictionary<long, CopyItem>();
	/// <summary>
	/// Keyed by each row's scene attribute (stored as TargetScene), not by its SceneId.
	/// </summary>
	public static Dictionary<int, List<CopyItem>> mTargetScenceDoor = new Dictionary<int, List<CopyItem>>();
	/// <summary>
	/// Maps FuncNpcID to the IDs of every chapter that carries it, in file order; HasCopyBy and
	/// GetChapterIDsByNPC read it.
	/// </summary>
	public static Dictionary<long, List<long>> npcID2CopyIDDic = new Dictionary<long, List<long>>();

	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "chapter"),
			LoadchapterDataComplete, null, ".bytes");
	}

	private void LoadchapterDataComplete(UnityEngine.Object o, System.Object obj)
	{
		var pointTime = o as TextAsset;
		// Anything other than a TextAsset returns before clearing, so the existing maps stay as
		// they were.
		if (pointTime == null) return;

		mCopyDic.Clear();
		mCopyItemDic.Clear();
		mTargetScenceDoor.Clear();

		TbXml r = TbXml.Load(pointTime.bytes);
		TbXmlNode node = r.docNode;

		List<TbXmlNode> childNodesList = node.GetNodes("chapters/chapter");
		foreach (var child in childNodesList)
		{
			var id = child.GetLongValue("ID");
			// Integer division truncates, so ID 30105012 gives group 30105000, and every ID from
			// 30105000 to 30105999 shares that group.
			var dung = id / 1000 * 1000;

			if (!mCopyDic.ContainsKey(dung))
				mCopyDic[dung] = new List<CopyItem>();

			var newItem = new CopyItem();
			newItem.Id = child.GetLongValue("ID");
			newItem.Name = child.GetStringValue("Name");

			newItem.Num = child.GetStringValue("Num");
			newItem.BeginStoryId = child.GetIntValue("BeginStoryId");
			newItem.EndStoryId = child.GetIntValue("EndStoryId");
			newItem.Unlocklevel = child.GetStringValue("Unlocklevel");
			newItem.LevelLimit = child.GetIntValue("LevelLimit");
			newItem.SceneId = child.GetIntValue("SceneId");
			newItem.DropIcons = child.GetStringValue("DropIcons");
			newItem.LimitCount = child.GetIntValue("LimitCount");
			newItem.StarCond1 = child.GetStringValue("StarShow1");
			newItem.StarCond2 = child.GetStringValue("StarShow2");
			newItem.RecoFightVal = child.GetIntValue("RecoFightVal");
			newItem.Level = child.GetIntValue("Level");
			newItem.Time = child.GetIntValue("Time", 150);
			newItem.TargetScene = child.GetIntValue("scene");
			newItem.FuncNpcID = child.GetLongValue("FuncNpcID");
			newItem.BattleInfo = child.GetStringValue("BattleInfo");
			newItem.BattlePhoto = child.GetStringValue("Photo");
			newItem.PartnerID = child.GetLongValue("Partner");
			newItem.FirstDropIcons = child.GetStringValue("FirstDropIcons");
			// Only the value 1 turns this on; 0, 2 or any other number leaves it false.
			newItem.TempPartnerBattle = child.GetIntValue("Temp") == 1;
			newItem.Difficult = child.GetIntValue("Difficult");

			string location = child.GetStringValue("location");
			string[] locList = location.Split(',');
			// Two comma-separated parts are read as ground coordinates, so "12,34" becomes (12, 0,
			// 34); any other count goes to the three-component parser unchanged.
			if (locList.Length == 2)
			{
				var pos = StringParseUntil.ParseStr2Vec2(location);
				newItem.pos = new Vector3(pos.x, 0, pos.y);
			}
			else
			{
				var pos = StringParseUntil.ParseStr2Vec3(location);
				newItem.pos = pos;
			}

			var autoPath = new List<Vector3>();
			var tmpStr = child.GetStringValue("AutoPath");
			// Split always returns at least one element, so even an empty AutoPath adds one entry
			// to Path, whatever ParseStr2Vec3 gives for an empty string.
			var tmpList = tmpStr.Split(';');
			for (var i = 0; i < tmpList.Length; i++)
			{
				autoPath.Add(StringParseUntil.ParseStr2Vec3(tmpList[i]));
			}
			newItem.Path = autoPath;

			mCopyItemDic[id] = newItem;

			mCopyDic[dung].Add(newItem);

			if (!mTargetScenceDoor.ContainsKey(newItem.TargetScene))
				mTargetScenceDoor[newItem.TargetScene] = new List<CopyItem>();

			if (!npcID2CopyIDDic.ContainsKey(newItem.FuncNpcID))
				npcID2CopyIDDic[newItem.FuncNpcID] = new List<long>();

			npcID2CopyIDDic[newItem.FuncNpcID].Add(newItem.Id);

			mTargetScenceDoor[newItem.TargetScene].Add(newItem);
		}
	}

	/// <summary>
	/// 人形库是否拥有关卡
	/// </summary>
	/// <param name="npcID"></param>
	/// <returns></returns>
	public static bool HasCopyBy(long npcID, bool simple)
	{
		// Returns true as soon as any chapter of the NPC passes the test: with simple, an ID below
		// 70201001; without, an ID of 70201001 or more. For IDs [70101002, 70201003] both modes
		// return true; for [70201003] only simple=false does. An unknown NPC or an empty list
		// gives false.
		if (npcID2CopyIDDic.ContainsKey(npcID))
		{
			var chapterIDs = npcID2CopyIDDic[npcID];
			if (chapterIDs.Count > 0)
			{
				foreach (var chapterID in chapterIDs)
				{
					if (simple)
					{
						if (chapterID < 70201001)
							return true;
					}
					else
					{
						if (chapterID >= 70201001)
							return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 有这些关卡
	/// </summary>
	/// <param name="chapterIDs"></param>
	/// <returns></returns>
	public static bool HasCopyBy(List<long> chapterIDs, bool simple = true)
	{
		// Same threshold test as the NPC overload, applied to a list the caller supplies, with
		// simple defaulting to true.
		var chapterIds = chapterIDs;
		if (chapterIds.Count > 0)
		{
			foreach (var chapterID in chapterIds)
			{
				if (simple)
				{
					if (chapterID < 70201001)
						return true;
				}
				else
				{
					if (chapterID >= 70201001)
						return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 获取关卡
	/// </summary>
	/// <param name="npcID"></param>
	/// <returns></returns>
	public static List<long> GetChapterIDsByNPC(long npcID)
	{
		if (npcID2CopyIDDic.ContainsKey(npcID))
		{
			// Returns the stored list itself, so adding or removing through it changes what
			// HasCopyBy later sees for that NPC.
			return npcID2CopyIDDic[npcID];
		}
		return null;
	}

    /// <summary>
    /// Expects a group key as built in the loader; a raw chapter ID matches only if it already ends
    /// in 000.
    /// </summary>
    public static List<CopyItem> GetCopyLevelList(long id)
	{
		List<CopyItem> temp = null;
		if (mCopyDic.TryGetValue(id, out temp))
		{
			return temp;
		}

		return null;
	}

	/// <summary>
	/// Zero for an unknown group key.
	/// </summary>
	public static int GetCopyLevelCount(long id)
	{
		List<CopyItem> temp = null;
		if (mCopyDic.TryGetValue(id, out temp))
		{
			return temp.Count;
		}

		return 0;
	}

	public static CopyItem GetCopyDataByID(long id)
	{
		if (mCopyItemDic.ContainsKey(id))
		{
			return mCopyItemDic[id];
		}

		return null;
	}

	public static CopyItem GetCopyDataBySceneID(int sceneID)
	{
		// Linear scan over all chapters; when several share a SceneId, which one comes back
		// depends on dictionary enumeration order.
		foreach (var pair in mCopyItemDic)
		{
			if (pair.Value.SceneId == sceneID)
			{
				return pair.Value;
			}
		}

		return null;
	}

	public static bool IsDifficult(long id)
	{
		if (mCopyItemDic.ContainsKey(id))
		{
			// Only Difficult equal to 1 counts; unknown IDs are treated as not difficult.
			return mCopyItemDic[id].Difficult == 1;
		}
		return false;
	}

	public static List<CopyItem> GetTargetScenes(int sceneId)
	{
		List<CopyItem> list = null;
		// TryGetValue leaves list null for a scene with no entries, so callers get null rather
		// than an empty list.
		mTargetScenceDoor.TryGetValue(sceneId, out list);
		return list;
	}
}
