/*
 * Loads three binary XML config tables into static lookup structures that every instance shares.
 * The three tables are a time table of strings by type, award rows by activity value, and
 * delegation rows. Delegation rows are grouped by activity type and then ID, and rows that have a
 * schedule also go into a separate list. Init starts one LoadAsset per table, each with its own
 * completion callback. Each callback clears and refills only its own structures, so the result
 * does not depend on the order in which the loads complete. The static getters read those
 * structures and return null or an empty string when a key is absent or its table has not loaded
 * yet.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
internal class NinjaDelegaData : IConfigData
{
	/// <summary>
	/// Outer key is ActivityType and inner key is the row ID (ActID, or ID as fallback). Only rows
	/// with IsNotShowDaily == 0 are stored.
	/// </summary>
	public static Dictionary<int, Dictionary<int, NinjaDelegaItem>> mDailyDic = new Dictionary<int, Dictionary<int, NinjaDelegaItem>>();

	/// <summary>
	/// Maps time table Type to its Time string. When a Type repeats, the first row is kept.
	/// </summary>
	public static Dictionary<int, string> mTimeTableDic = new Dictionary<int, string>();

	/// <summary>
	/// Keyed by ActivityValue rather than by the award row's ID, so a lookup needs the exact
	/// activity value.
	/// </summary>
	public static Dictionary<int, NinjaDelegaAwardItem> mAwardItemDic = new Dictionary<int, NinjaDelegaAwardItem>();

	/// <summary>
	/// Holds rows with a non-empty TimeType attribute, in file order. These are the same objects
	/// that may also sit in mDailyDic.
	/// </summary>
	public static List<NinjaDelegaItem> mTimeTableItmeList = new List<NinjaDelegaItem>();

	/// <summary>
	/// Init does no clearing itself. Each completion callback clears the structures it owns before
	/// refilling them.
	/// </summary>
	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "time_table_base"), LoadTimeTableDataComplete, null, ".bytes", false);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "ninja_delega_award"), LoadAwardDataComplete, null, ".bytes", false);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "ninja_delega"), LoadNinjaDelegaDataComplete, null, ".bytes", false);
	}

	private void LoadAwardDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		// A missing asset, or one that is not a TextAsset, leaves the previously loaded data in
		// place.
		if (!(textAsset == null))
		{
			mAwardItemDic.Clear();
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("ninja_delega_awards/ninja_delega_award");
			foreach (TbXmlNode item in nodes)
			{
				NinjaDelegaAwardItem ninjaDelegaAwardItem = new NinjaDelegaAwardItem();
				ninjaDelegaAwardItem.ID = item.GetIntValue("ID", 0);
				ninjaDelegaAwardItem.ActivityValue = item.GetIntValue("ActivityValue", 0);
				ninjaDelegaAwardItem.ItemList = item.GetStringValue("ItemList", string.Empty);
				// A later row with an already seen ActivityValue is dropped without any log.
				if (!mAwardItemDic.ContainsKey(ninjaDelegaAwardItem.ActivityValue))
				{
					mAwardItemDic.Add(ninjaDelegaAwardItem.ActivityValue, ninjaDelegaAwardItem);
				}
			}
		}
	}

	private void LoadTimeTableDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			mTimeTableDic.Clear();
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("time_table_bases/time_table_base");
			foreach (TbXmlNode item in nodes)
			{
				int type = item.GetIntValue("Type", 0);
				string time = item.GetStringValue("Time", string.Empty);
				// Duplicate Types are skipped silently, so the first Time string for a Type is
				// kept.
				if (!mTimeTableDic.ContainsKey(type))
				{
					mTimeTableDic.Add(type, time);
				}
			}
		}
	}

	private void LoadNinjaDelegaDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			// Both the timetable list and mDailyDic are cleared here, so a reload replaces
			// entries from an earlier load.
			mTimeTableItmeList.Clear();
			mDailyDic.Clear();
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("ninja_delegas/ninja_delega");
			foreach (TbXmlNode item in nodes)
			{
				int id = item.GetIntValue("ActID", 0);
				// ActID takes precedence over ID. For example, a row with no ActID reads 0, which
				// is <= 0, so its ID attribute is used instead.
				if (id <= 0)
				{
					id = item.GetIntValue("ID", 0);
				}
				int activityType = item.GetIntValue("ActivityType", 0);
				NinjaDelegaItem ninjaDelegaItem = new NinjaDelegaItem();
				ninjaDelegaItem.ID = id;
				ninjaDelegaItem.ActivityName = item.GetStringValue("ActivityName", string.Empty);
				ninjaDelegaItem.ActivityDesc = item.GetStringValue("ActivityDesc", string.Empty);
				ninjaDelegaItem.ActivityType = activityType;
				ninjaDelegaItem.FunctionSwitch = item.GetIntValue("FunctionSwitch", 0);
				ninjaDelegaItem.ActivityTip = new List<int>();
				string tipStr = item.GetStringValue("ActivityTip", string.Empty);
				// Split on an empty attribute still yields one empty element, so ActivityTip
				// always gets at least one entry.
				string[] tips = tipStr.Split(',');
				for (int i = 0; i < tips.Length; i++)
				{
					ninjaDelegaItem.ActivityTip.Add(GameTools.IntParse(tips[i]));
				}
				ninjaDelegaItem.OnceActivityValue = item.GetIntValue("OnceActivityValue", 0);
				ninjaDelegaItem.Index = item.GetIntValue("Index", 0);
				ninjaDelegaItem.Team = item.GetIntValue("Team", 0);
				ninjaDelegaItem.TimeDesc = item.GetStringValue("TimeDesc", string.Empty);
				ninjaDelegaItem.ActivityIcon = item.GetStringValue("ActivityIcon", string.Empty);
				ninjaDelegaItem.ActivityTimeIcon = item.GetStringValue("ActivityTimeIcon", string.Empty);
				ninjaDelegaItem.LimitLevel = item.GetIntValue("LimitLevel", 0);
				ninjaDelegaItem.DoWay = item.GetIntValue("DoWay", 0);
				ninjaDelegaItem.MaxActivityValue = item.GetIntValue("MaxActivityValue", 0);
				ninjaDelegaItem.IsNotShowDaily = item.GetIntValue("IsNotShowDaily", 0);
				ninjaDelegaItem.GoType = item.GetIntValue("GoType", 0);
				ninjaDelegaItem.PanelName = item.GetStringValue("PanelId", string.Empty);
				ninjaDelegaItem.SceneID = item.GetIntValue("SceneId", 0);
				ninjaDelegaItem.NpcId = item.GetLongValue("NpcId", 0L);
				ninjaDelegaItem.Pos = StringParseUntil.ParseStr2Vec3(item.GetStringValue("Pos", string.Empty));
				// When the attribute is absent, the button falls back to this default key.
				ninjaDelegaItem.ButtonName = item.GetStringValue("ButtonName", "UINinjaDelega_12");
				ninjaDelegaItem.CustomType = item.GetStringValue("CustomType", string.Empty);
				ninjaDelegaItem.Recommend = item.GetIntValue("Recommend", 0);
				ninjaDelegaItem.Mark = item.GetStringValue("Mark", string.Empty);
				ninjaDelegaItem.RequireNum = item.GetIntValue("RequireNum", 0);
				ninjaDelegaItem.GotoImgName = item.GetStringValue("GotoImgName", string.Empty);
				ninjaDelegaItem.OtherNum = item.GetIntValue("OtherNum", 0);
				// An empty attribute gives a one-element array holding an empty string, never
				// null.
				ninjaDelegaItem.ItemIds = item.GetStringValue("ItemIds", string.Empty).Split(',');
				ninjaDelegaItem.RecommendFriend = item.GetIntValue("RecommendFriend", 0);
				ninjaDelegaItem.ComplateCountChange = item.GetIntValue("ComplateCountChange", 0);
				// NeedTeam reads the same "Team" attribute as Team, so the two fields always hold
				// equal values.
				ninjaDelegaItem.NeedTeam = item.GetIntValue("Team", 0);
				ninjaDelegaItem.ExtraRewardTime = item.GetIntValue("ExtraRewardTime", 0);
				ninjaDelegaItem.ExtraReward = item.GetStringValue("ExtraReward", string.Empty);
				string awardStr = item.GetStringValue("Award", string.Empty);
				ninjaDelegaItem.HideWhenClose = item.GetIntValue("HideWhenClose", 0);
				// AwardList is filled only when Award is non-empty. Unlike ActivityTip, an absent
				// attribute therefore leaves the list empty.
				if (!string.IsNullOrEmpty(awardStr))
				{
					string[] awards = awardStr.Split(',');
					foreach (string award in awards)
					{
						long awardId = GameTools.LongParse(award);
						ninjaDelegaItem.AwardList.Add(awardId);
					}
				}
				// TimeType format: groups are separated by ';' and each group is "weeks|times",
				// where both parts are comma lists. Every week in a group maps to every time in
				// it. For example, "1,3|2,5;6|1" gives {1:[2,5], 3:[2,5], 6:[1]}.
				string timeTypeStr = item.GetStringValue("TimeType", string.Empty);
				char[] separator = new char[1]
				{
					';'
				};
				string[] timeGroups = timeTypeStr.Split(separator);
				foreach (string timeGroup in timeGroups)
				{
					char[] separator2 = new char[1]
					{
						'|'
					};
					string[] parts = timeGroup.Split(separator2);
					// Groups without exactly one '|' are skipped. This covers the empty string
					// produced by an empty attribute or by a trailing ';'.
					if (parts.Length != 2)
					{
						continue;
					}
					string weekStr = parts[0];
					string timeStr = parts[1];
					char[] separator3 = new char[1]
					{
						','
					};
					string[] weeks = weekStr.Split(separator3);
					string[] times = timeStr.Split(',');
					for (int j = 0; j < weeks.Length; j++)
					{
						int week = GameTools.IntParse(weeks[j]);
						for (int k = 0; k < times.Length; k++)
						{
							int time = GameTools.IntParse(times[k]);
							// Times accumulate per week across groups, and a repeated time is
							// added again rather than deduplicated.
							if (ninjaDelegaItem.TimeType.ContainsKey(week))
							{
								ninjaDelegaItem.TimeType[week].Add(time);
								continue;
							}
							List<int> timeList = new List<int>();
							timeList.Add(time);
							ninjaDelegaItem.TimeType.Add(week, timeList);
						}
					}
				}
				ninjaDelegaItem.Info = item.GetStringValue("Info", string.Empty);
				// A non-zero IsNotShowDaily keeps the row out of every mDailyDic-based getter. The
				// row can still reach mTimeTableItmeList.
				if (ninjaDelegaItem.IsNotShowDaily == 0)
				{
					if (mDailyDic.ContainsKey(activityType))
					{
						// Dictionary.Add throws when the same id appears twice within one activity
						// type. Unlike the other tables, that case is not skipped here.
						mDailyDic[activityType].Add(id, ninjaDelegaItem);
					}
					else
					{
						Dictionary<int, NinjaDelegaItem> typeDic = new Dictionary<int, NinjaDelegaItem>();
						typeDic.Add(id, ninjaDelegaItem);
						mDailyDic.Add(activityType, typeDic);
					}
				}
				// Membership depends on the raw string, not on the parsed groups. A row whose
				// groups were all skipped is still listed, with an empty TimeType dictionary.
				if (!string.IsNullOrEmpty(timeTypeStr))
				{
					mTimeTableItmeList.Add(ninjaDelegaItem);
				}
			}
		}
	}

	/// <summary>
	/// Returns the live inner dictionary, not a copy, so changes made by the caller alter the
	/// shared data. Returns null for an unknown type.
	/// </summary>
	public Dictionary<int, NinjaDelegaItem> GetOneTypeDailyItem(int type)
	{
		if (!mDailyDic.ContainsKey(type))
		{
			return null;
		}
		return mDailyDic[type];
	}

	/// <summary>
	/// Two-level lookup that returns null when either the type or the id is missing.
	/// </summary>
	public static NinjaDelegaItem GetDailyItem(int type, int id)
	{
		if (!mDailyDic.ContainsKey(type))
		{
			return null;
		}
		if (!mDailyDic[type].ContainsKey(id))
		{
			return null;
		}
		return mDailyDic[type][id];
	}

	/// <summary>
	/// Linear scan over every type. If the same id exists under several types, the one returned
	/// depends on dictionary enumeration order.
	/// </summary>
	public static NinjaDelegaItem GetDailyItemByID(int id)
	{
		foreach (Dictionary<int, NinjaDelegaItem> typeDic in mDailyDic.Values)
		{
			foreach (NinjaDelegaItem dailyItem in typeDic.Values)
			{
				if (dailyItem.ID == id)
				{
					return dailyItem;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Searches only rows that have a schedule, in file order, and returns the first match or null.
	/// </summary>
	public static NinjaDelegaItem GetTimeTableItemByID(int id)
	{
		int count = mTimeTableItmeList.Count;
		for (int i = 0; i < count; i++)
		{
			NinjaDelegaItem ninjaDelegaItem = mTimeTableItmeList[i];
			if (ninjaDelegaItem != null && ninjaDelegaItem.ID == id)
			{
				return ninjaDelegaItem;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first scheduled row, in file order, whose week lists timeType. For example, with
	/// TimeType {1:[2,5]}, (1,5) matches but (3,5) does not.
	/// </summary>
	public static NinjaDelegaItem GetDailyItemByWeekAndTime(int week, int timeType)
	{
		int count = mTimeTableItmeList.Count;
		for (int i = 0; i < count; i++)
		{
			NinjaDelegaItem ninjaDelegaItem = mTimeTableItmeList[i];
			if (ninjaDelegaItem != null && ninjaDelegaItem.TimeType.ContainsKey(week))
			{
				List<int> list = ninjaDelegaItem.TimeType[week];
				if (list.Contains(timeType))
				{
					return ninjaDelegaItem;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// The count of distinct Types, because duplicate Types were skipped during load.
	/// </summary>
	public static int GetTimeTypeCount()
	{
		return mTimeTableDic.Count;
	}

	/// <summary>
	/// Returns an empty string rather than null when the type is unknown.
	/// </summary>
	public static string GetTimeStrByType(int type)
	{
		if (!mTimeTableDic.ContainsKey(type))
		{
			return string.Empty;
		}
		return mTimeTableDic[type];
	}

	/// <summary>
	/// Only an exact activity value matches; there is no nearest or threshold lookup.
	/// </summary>
	public static NinjaDelegaAwardItem GetAwardItemByValue(int value)
	{
		if (!mAwardItemDic.ContainsKey(value))
		{
			return null;
		}
		return mAwardItemDic[value];
	}

	/// <summary>
	/// Builds a new list on each call. It includes only rows from mDailyDic, so rows with
	/// IsNotShowDaily set are excluded even when they have an NpcId.
	/// </summary>
	public static List<NinjaDelegaItem> GetNinJaNpcs()
	{
		List<NinjaDelegaItem> list = new List<NinjaDelegaItem>();
		foreach (KeyValuePair<int, Dictionary<int, NinjaDelegaItem>> typePair in mDailyDic)
		{
			foreach (KeyValuePair<int, NinjaDelegaItem> itemPair in typePair.Value)
			{
				if (itemPair.Value.NpcId > 0)
				{
					list.Add(itemPair.Value);
				}
			}
		}
		return list;
	}
}
