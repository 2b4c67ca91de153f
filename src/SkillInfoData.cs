/*
 * Holds the skill configuration tables in static collections and answers lookups against them.
 * Init asks the resource manager for nine config assets and registers a completion callback for
 * each one. Each callback parses its binary XML with TinyBinaryXml and refills one table. The
 * static getters then read those tables, so their results depend on the matching callback having
 * already run. Some getters chain two tables: role groups of skill ids are resolved through the
 * skill info table.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SkillInfoData : IConfigData
{
	/// <summary>
	/// Keyed by the role ID string. Each item holds up to three comma-separated lists of skill ids,
	/// and a group is left null when its column is empty.
	/// </summary>
	public static Dictionary<string, SkillRoleLibraryItem> mSkillRoleLibraryDic = new Dictionary<string, SkillRoleLibraryItem>();

	/// <summary>
	/// Two levels of keys, Job and then GenreIndex. The loader keeps only the first row for each
	/// pair.
	/// </summary>
	public static Dictionary<int, Dictionary<int, SkillAnger>> mSkillAngerDic = new Dictionary<int, Dictionary<int, SkillAnger>>();

	/// <summary>
	/// Keyed by the ID column, which the loader stores as SkillAngerLevel.Level.
	/// </summary>
	public static Dictionary<int, SkillAngerLevel> mSkillAngerLevelDic = new Dictionary<int, SkillAngerLevel>();

	/// <summary>
	/// Keyed by the ID column, which the loader stores as SkillEquipItem.Index.
	/// </summary>
	public static Dictionary<int, SkillEquipItem> mSkillEquipDic = new Dictionary<int, SkillEquipItem>();

	/// <summary>
	/// Keyed by the numeric skill ID. Repeated IDs are logged and the first row is kept.
	/// </summary>
	public static Dictionary<long, SkillInfoDataItem> mSkillInfoDataDic = new Dictionary<long, SkillInfoDataItem>();

	/// <summary>
	/// Keyed by Job and then GenreIndex. A repeated pair is logged and skipped.
	/// </summary>
	public static Dictionary<int, Dictionary<int, SkillGenreInfoItem>> mSkillGenreInfoDic = new Dictionary<int, Dictionary<int, SkillGenreInfoItem>>();

	/// <summary>
	/// Kept as a list in file order rather than a dictionary, so trick lookups scan it linearly and
	/// take the first match.
	/// </summary>
	public static List<SkillTrickInfo> mSkillTrickInfoDataList = new List<SkillTrickInfo>();

	/// <summary>
	/// Keyed by skill ID. A repeated ID is logged and the first row is kept.
	/// </summary>
	public static Dictionary<long, SkillLevelDataItem> mSkillLevelDataDic = new Dictionary<long, SkillLevelDataItem>();

	/// <summary>
	/// Keyed by the string ID column.
	/// </summary>
	public static Dictionary<string, SkillViadoDataItem> mSkillViadoDataItemDic = new Dictionary<string, SkillViadoDataItem>();

	public SkillInfoData()
	{
	}

	/// <summary>
	/// Each request names one asset under the config path and the callback that parses it. No
	/// ordering between the callbacks is enforced here. The skill_level callback is an instance
	/// method, so that delegate is bound to this object, while the others are static.
	/// </summary>
	public override void Init()
	{
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_role_library", new LoadComplete(SkillInfoData.LoadSkillRoleLibraryComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skillequip", new LoadComplete(SkillInfoData.LoadSkillEquipComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_genre", new LoadComplete(SkillInfoData.LoadSkillGenreInfoDataComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_info", new LoadComplete(SkillInfoData.LoadSkillInfoDataComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_level", new LoadComplete(LoadAddLevelDataComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skillviedopath", new LoadComplete(SkillInfoData.LoadSkillViadoDataComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_trick", new LoadComplete(SkillInfoData.LoadSkillTricksInfoDataComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_anger", new LoadComplete(SkillInfoData.LoadSkillAngerComplete), null, ".bytes", false);
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "skill_anger_cost", new LoadComplete(SkillInfoData.LoadSkillAngerLevelComplete), null, ".bytes", false);
	}

	private static void LoadSkillRoleLibraryComplete(UnityEngine.Object o, object obj)
	{
		// If the loaded object is not a TextAsset, the method returns before Clear, so any
		// previously loaded table stays intact.
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// The table is cleared before refilling, so a second load replaces the data instead of
		// merging with it.
		SkillInfoData.mSkillRoleLibraryDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_role_librarys/skill_role_library");
		foreach (TbXmlNode current in nodes)
		{
			SkillRoleLibraryItem skillRoleLibraryItem = new SkillRoleLibraryItem();
			skillRoleLibraryItem.Id = current.GetStringValue("ID", string.Empty);
			// An empty SkillGroup column leaves the list null rather than empty. The getters below
			// treat null as zero skills.
			if (current.GetStringValue("SkillGroup1", string.Empty) != string.Empty)
			{
				skillRoleLibraryItem.SkillGroup1 = new List<long>();
				// The column is a comma-separated id list. For example, "101,102" becomes two
				// longs, each parsed by GameTools.LongParse.
				string[] array = current.GetStringValue("SkillGroup1", string.Empty).Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					string s = array[i];
					skillRoleLibraryItem.SkillGroup1.Add(GameTools.LongParse(s));
				}
			}
			if (current.GetStringValue("SkillGroup2", string.Empty) != string.Empty)
			{
				skillRoleLibraryItem.SkillGroup2 = new List<long>();
				string[] array2 = current.GetStringValue("SkillGroup2", string.Empty).Split(new char[]
				{
					','
				});
				for (int j = 0; j < array2.Length; j++)
				{
					string s2 = array2[j];
					skillRoleLibraryItem.SkillGroup2.Add(GameTools.LongParse(s2));
				}
			}
			if (current.GetStringValue("SkillGroup3", string.Empty) != string.Empty)
			{
				skillRoleLibraryItem.SkillGroup3 = new List<long>();
				string[] array3 = current.GetStringValue("SkillGroup3", string.Empty).Split(new char[]
				{
					','
				});
				for (int k = 0; k < array3.Length; k++)
				{
					string s3 = array3[k];
					skillRoleLibraryItem.SkillGroup3.Add(GameTools.LongParse(s3));
				}
			}
			// Assignment by indexer, so a repeated role ID silently overwrites the earlier row.
			SkillInfoData.mSkillRoleLibraryDic[skillRoleLibraryItem.Id] = skillRoleLibraryItem;
		}
	}

	/// <summary>
	/// Returns null for a null or empty role id without touching the dictionary, and also returns
	/// null for an unknown id.
	/// </summary>
	public static SkillRoleLibraryItem GetSkillRoleSkillLibrary(string roleid)
	{
		if (string.IsNullOrEmpty(roleid))
		{
			return null;
		}
		SkillRoleLibraryItem result = null;
		SkillInfoData.mSkillRoleLibraryDic.TryGetValue(roleid, out result);
		return result;
	}

	/// <summary>
	/// Types 1 to 3 select SkillGroup1 to SkillGroup3. The return value is -1 when the role is
	/// unknown. It is 0 when the type is outside 1 to 3 (which also logs an error) or when the
	/// chosen group is null. Otherwise it is the number of ids in the group.
	/// </summary>
	public static int GetSkillRoleSkillCountByType(string roleid, int type)
	{
		SkillRoleLibraryItem skillRoleSkillLibrary = SkillInfoData.GetSkillRoleSkillLibrary(roleid);
		if (skillRoleSkillLibrary == null)
		{
			return -1;
		}
		List<long> list = null;
		if (type == 1)
		{
			list = skillRoleSkillLibrary.SkillGroup1;
		}
		else if (type == 2)
		{
			list = skillRoleSkillLibrary.SkillGroup2;
		}
		else if (type == 3)
		{
			list = skillRoleSkillLibrary.SkillGroup3;
		}
		else
		{
			LogManager.Instance.LogError(new object[]
			{
				"Error GetType OverRange ",
				type
			});
		}
		if (list == null)
		{
			return 0;
		}
		return list.Count;
	}

	/// <summary>
	/// Uses the same type-to-group mapping as the count method. It returns null only for an unknown
	/// role, and an empty list for a bad type or a missing group.
	/// </summary>
	public static List<SkillInfoDataItem> GetSkillRoleSkillsByType(string roleid, int type)
	{
		SkillRoleLibraryItem skillRoleSkillLibrary = SkillInfoData.GetSkillRoleSkillLibrary(roleid);
		if (skillRoleSkillLibrary == null)
		{
			return null;
		}
		List<SkillInfoDataItem> list = new List<SkillInfoDataItem>();
		List<long> skillIds = null;
		if (type == 1)
		{
			skillIds = skillRoleSkillLibrary.SkillGroup1;
		}
		else if (type == 2)
		{
			skillIds = skillRoleSkillLibrary.SkillGroup2;
		}
		else if (type == 3)
		{
			skillIds = skillRoleSkillLibrary.SkillGroup3;
		}
		else
		{
			LogManager.Instance.LogError(new object[]
			{
				"Error GetType OverRange ",
				type
			});
		}
		if (skillIds == null)
		{
			return list;
		}
		for (int i = 0; i < skillIds.Count; i++)
		{
			// Each id is resolved through the skill info table. An id missing from that table is
			// logged, but its null is still added. The result therefore has one entry per id, in
			// group order, and callers must handle null entries.
			SkillInfoDataItem skillInfo = SkillInfoData.GetSkillInfo(skillIds[i]);
			if (skillInfo == null)
			{
				LogManager.Instance.LogError(new object[]
				{
					"skill is null :",
					skillIds[i]
				});
			}
			list.Add(skillInfo);
		}
		return list;
	}

	private static void LoadSkillEquipComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Clearing first means a reload replaces the table. Dictionary.Add throws if two rows
		// share an ID, unlike the tables below that log and skip.
		SkillInfoData.mSkillEquipDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skillequips/skillequip");
		foreach (TbXmlNode current in nodes)
		{
			SkillEquipItem skillEquipItem = new SkillEquipItem();
			skillEquipItem.Index = GameTools.IntParse(current.GetStringValue("ID", string.Empty));
			skillEquipItem.Type = GameTools.IntParse(current.GetStringValue("Type", string.Empty));
			skillEquipItem.UnLocalLevel = GameTools.IntParse(current.GetStringValue("UnLocalLevel", string.Empty));
			// When Pos is missing it defaults to "0,0,0", which gives Vector3.zero. Each part is
			// read with int.Parse and then widened to float, so "1,2,3" becomes (1, 2, 3).
			string[] array = current.GetStringValue("Pos", "0,0,0").Split(new char[]
			{
				','
			});
			skillEquipItem.Pos = new Vector3((float)int.Parse(array[0]), (float)int.Parse(array[1]), (float)int.Parse(array[2]));
			SkillInfoData.mSkillEquipDic.Add(skillEquipItem.Index, skillEquipItem);
		}
	}

	/// <summary>
	/// Returns null when no row has this index.
	/// </summary>
	public static SkillEquipItem GetSkillEquipData(int index)
	{
		SkillEquipItem result = null;
		SkillInfoData.mSkillEquipDic.TryGetValue(index, out result);
		return result;
	}

	private static void LoadSkillInfoDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		SkillInfoData.mSkillInfoDataDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_infos/skill_info");
		foreach (TbXmlNode current in nodes)
		{
			SkillInfoDataItem skillInfoDataItem = new SkillInfoDataItem();
			// long.Parse gets an empty string when the ID attribute is absent, and then throws a
			// FormatException.
			skillInfoDataItem.Id = long.Parse(current.GetStringValue("ID", string.Empty));
			skillInfoDataItem.OriLevel = current.GetIntValue("OriLevel", 0);
			skillInfoDataItem.MaxLevel = current.GetIntValue("MaxLevel", 0);
			skillInfoDataItem.Job = current.GetIntValue("Job", 0);
			skillInfoDataItem.Department = current.GetIntValue("Department", 0);
			skillInfoDataItem.Type = current.GetIntValue("SkillType", 0);
			// Splitting an empty string still yields one empty element. A row without LevelUpNRL
			// therefore adds one value, whatever GameTools.IntParse returns for an empty string.
			// The same holds for PreSkillLevel and ConsumeSkillPoint below.
			string stringValue = current.GetStringValue("LevelUpNRL", string.Empty);
			string[] array = stringValue.Split(new char[]
			{
				','
			});
			for (int i = 0; i < array.Length; i++)
			{
				string val = array[i];
				skillInfoDataItem.LevelUpNRL.Add(GameTools.IntParse(val));
			}
			// PreSkillId and NextSkillId default to 0 when absent. The list queries below read 0
			// or less as having no predecessor.
			skillInfoDataItem.PreSkillId = current.GetLongValue("PreSkillId", 0L);
			skillInfoDataItem.NextSkillId = current.GetLongValue("NextSkillId", 0L);
			string stringValue2 = current.GetStringValue("PreSkillLevel", string.Empty);
			string[] array2 = stringValue2.Split(new char[]
			{
				','
			});
			for (int j = 0; j < array2.Length; j++)
			{
				string val2 = array2[j];
				skillInfoDataItem.PreSkillLevel.Add(GameTools.IntParse(val2));
			}
			string stringValue3 = current.GetStringValue("ConsumeSkillPoint", string.Empty);
			string[] array3 = stringValue3.Split(new char[]
			{
				','
			});
			for (int k = 0; k < array3.Length; k++)
			{
				string val3 = array3[k];
				skillInfoDataItem.ConsumeSkillPoint.Add(GameTools.IntParse(val3));
			}
			skillInfoDataItem.ConsumeSkillItem = current.GetStringValue("ConsumeSkillItem", string.Empty);
			skillInfoDataItem.UnlockLevel = GameTools.IntParse(current.GetStringValue("UnlockLevel", string.Empty));
			skillInfoDataItem.IconPath = current.GetStringValue("IconPath", string.Empty);
			skillInfoDataItem.SkillInfoId = current.GetStringValue("SkillInfo", string.Empty);
			skillInfoDataItem.RankUpSkillInfo = current.GetStringValue("RankUpSkillInfo", string.Empty);
			skillInfoDataItem.SkillVideoPathId = current.GetStringValue("SkillVideoPathId", string.Empty);
			skillInfoDataItem.SkillVideoPhotoPath = current.GetStringValue("SkillVideoPhotoPath", string.Empty);
			string stringValue4 = current.GetStringValue("SkillInfoGuide", string.Empty);
			// Unlike the numeric lists above, this one is only split when it is non-empty, so an
			// absent column leaves SkillInfoGuide empty.
			if (!string.IsNullOrEmpty(stringValue4))
			{
				string[] array4 = stringValue4.Split(new char[]
				{
					','
				});
				for (int l = 0; l < array4.Length; l++)
				{
					string item = array4[l];
					skillInfoDataItem.SkillInfoGuide.Add(item);
				}
			}
			skillInfoDataItem.Open = current.GetIntValue("Open", 0);
			// The BigRecruit column is stored as Ultimate.
			skillInfoDataItem.Ultimate = current.GetIntValue("BigRecruit", 0);
			skillInfoDataItem.Index = current.GetIntValue("Index", 0);
			skillInfoDataItem.Name = current.GetStringValue("Name", string.Empty);
			skillInfoDataItem.UnlockLevel2 = GameTools.IntParse(current.GetStringValue("UnlockLevel2", string.Empty));
			skillInfoDataItem.SkillCostId = current.GetStringValue("SkillCostId", string.Empty);
			skillInfoDataItem.UnLockPSInfoId = current.GetStringValue("UnLockPSInfoId", string.Empty);
			skillInfoDataItem.RankUpLevel = GameTools.IntParse(current.GetStringValue("RankUpLevel", string.Empty));
			skillInfoDataItem.RankUpSkillid = current.GetStringValue("RankUpSkillid", string.Empty);
			skillInfoDataItem.PSEffectId = current.GetStringValue("PSEffectId", string.Empty);
			skillInfoDataItem.skillRangeType = current.GetIntValue("SkillRangeType", 0);
			// Duplicate IDs are logged with the offending ID and the first row wins.
			if (SkillInfoData.mSkillInfoDataDic.ContainsKey(skillInfoDataItem.Id))
			{
				LogManager.Instance.LogError(new object[]
				{
					"skill_info.xml里有重复ID，ID：",
					skillInfoDataItem.Id
				});
			}
			else
			{
				SkillInfoData.mSkillInfoDataDic.Add(skillInfoDataItem.Id, skillInfoDataItem);
			}
		}
	}

	private static void LoadSkillTricksInfoDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Rows are appended in file order, and lookups rely on that order for the first match.
		SkillInfoData.mSkillTrickInfoDataList.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_tricks/skill_trick");
		foreach (TbXmlNode current in nodes)
		{
			SkillTrickInfo skillTrickInfo = new SkillTrickInfo();
			skillTrickInfo.Job = current.GetIntValue("Job", 0);
			skillTrickInfo.GenreIndex = current.GetIntValue("GenreIndex", 0);
			skillTrickInfo.Trick = current.GetIntValue("Trick", 0);
			skillTrickInfo.Skills = new List<long>();
			string stringValue = current.GetStringValue("Skill", string.Empty);
			// Skill is a comma-separated id list. TrickCanUse checks this list unless the trick is
			// marked custom.
			string[] array = stringValue.Split(new char[]
			{
				','
			});
			for (int i = 0; i < array.Length; i++)
			{
				string val = array[i];
				skillTrickInfo.Skills.Add(GameTools.LongParse(val));
			}
			// PrtnerInfo is split on semicolons, not commas, and kept as a string array.
			skillTrickInfo.PrtnerInfo = current.GetStringValue("PrtnerInfo", string.Empty).Split(new char[]
			{
				';'
			});
			skillTrickInfo.Name = current.GetStringValue("Name", string.Empty);
			skillTrickInfo.Desc = current.GetStringValue("Desc", string.Empty);
			skillTrickInfo.Level = current.GetIntValue("Level", 0);
			skillTrickInfo.IsCustom = current.GetIntValue("IsCustom", 0);
			SkillInfoData.mSkillTrickInfoDataList.Add(skillTrickInfo);
		}
	}

	private static void LoadSkillAngerComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		SkillInfoData.mSkillAngerDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_angers/skill_anger");
		foreach (TbXmlNode current in nodes)
		{
			SkillAnger skillAnger = new SkillAnger();
			skillAnger.Job = current.GetIntValue("Job", 0);
			skillAnger.GenreIndex = current.GetIntValue("GenreIndex", 0);
			skillAnger.SkillID = current.GetLongValue("Skill", 0L);
			skillAnger.UnLockLevel = current.GetIntValue("UnlockLevel", 0);
			// The first row for a Job creates its inner dictionary. Later rows add only genre
			// indexes not yet present, so repeated Job and GenreIndex pairs are dropped without a
			// log.
			if (!SkillInfoData.mSkillAngerDic.ContainsKey(skillAnger.Job))
			{
				Dictionary<int, SkillAnger> dictionary = new Dictionary<int, SkillAnger>();
				dictionary.Add(skillAnger.GenreIndex, skillAnger);
				SkillInfoData.mSkillAngerDic.Add(skillAnger.Job, dictionary);
			}
			else if (!SkillInfoData.mSkillAngerDic[skillAnger.Job].ContainsKey(skillAnger.GenreIndex))
			{
				SkillInfoData.mSkillAngerDic[skillAnger.Job].Add(skillAnger.GenreIndex, skillAnger);
			}
		}
	}

	private static void LoadSkillAngerLevelComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		SkillInfoData.mSkillAngerLevelDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_anger_costs/skill_anger_cost");
		foreach (TbXmlNode current in nodes)
		{
			SkillAngerLevel skillAngerLevel = new SkillAngerLevel();
			skillAngerLevel.Level = current.GetIntValue("ID", 0);
			skillAngerLevel.NeedLevel = current.GetIntValue("Level", 0);
			// The two lists are filled in step, so index i of CostItemId pairs with index i of
			// CostItemCount.
			skillAngerLevel.CostItemId = new List<long>();
			skillAngerLevel.CostItemCount = new List<int>();
			string stringValue = current.GetStringValue("CostItem", string.Empty);
			// CostItem holds comma-separated "id:count" pairs. For example, "1001:5,1002:2" gives
			// ids [1001, 1002] and counts [5, 2]. A part without exactly one colon, including the
			// empty part from an empty column, is skipped, so both lists stay the same length.
			string[] array = stringValue.Split(new char[]
			{
				','
			});
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				string[] array2 = text.Split(new char[]
				{
					':'
				});
				if (array2.Length == 2)
				{
					skillAngerLevel.CostItemId.Add(GameTools.LongParse(array2[0]));
					skillAngerLevel.CostItemCount.Add(GameTools.IntParse(array2[1]));
				}
			}
			string stringValue2 = current.GetStringValue("CostCapital", string.Empty);
			// CostCapital is a single "type:count" pair. Anything else leaves CostCapitalType and
			// CostCapitalCount at their defaults.
			string[] array3 = stringValue2.Split(new char[]
			{
				':'
			});
			if (array3.Length == 2)
			{
				skillAngerLevel.CostCapitalType = GameTools.IntParse(array3[0]);
				skillAngerLevel.CostCapitalCount = GameTools.IntParse(array3[1]);
			}
			// Add throws if two rows share an ID.
			SkillInfoData.mSkillAngerLevelDic.Add(skillAngerLevel.Level, skillAngerLevel);
		}
	}

	/// <summary>
	/// Returns false when no trick matches job, genre and trick. A trick with IsCustom equal to 1
	/// accepts any skill id. Otherwise the skill id must appear in the trick's Skills list.
	/// </summary>
	public static bool TrickCanUse(int job, int genre, int trick, long skillID)
	{
		SkillTrickInfo trickInfo = SkillInfoData.GetTrickInfo(job, genre, trick);
		if (trickInfo == null)
		{
			return false;
		}
		if (trickInfo.IsCustom == 1)
		{
			return true;
		}
		if (trickInfo.Skills.Contains(skillID))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// A linear scan that returns every trick for the job and genre in file order. The result is an
	/// empty list, never null, when nothing matches.
	/// </summary>
	public static List<SkillTrickInfo> GetOneGenreTricks(int job, int genre)
	{
		List<SkillTrickInfo> list = new List<SkillTrickInfo>();
		for (int i = 0; i < SkillInfoData.mSkillTrickInfoDataList.Count; i++)
		{
			SkillTrickInfo skillTrickInfo = SkillInfoData.mSkillTrickInfoDataList[i];
			if (skillTrickInfo != null)
			{
				if (skillTrickInfo.Job == job && skillTrickInfo.GenreIndex == genre)
				{
					list.Add(skillTrickInfo);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the first trick in file order whose job, genre and trick number all match, or null
	/// if none does.
	/// </summary>
	public static SkillTrickInfo GetTrickInfo(int job, int genre, int trick)
	{
		for (int i = 0; i < SkillInfoData.mSkillTrickInfoDataList.Count; i++)
		{
			SkillTrickInfo skillTrickInfo = SkillInfoData.mSkillTrickInfoDataList[i];
			if (skillTrickInfo != null)
			{
				if (skillTrickInfo.Job == job && skillTrickInfo.GenreIndex == genre && skillTrickInfo.Trick == trick)
				{
					return skillTrickInfo;
				}
			}
		}
		return null;
	}

	private static void LoadSkillGenreInfoDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		SkillInfoData.mSkillGenreInfoDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_genres/skill_genre");
		foreach (TbXmlNode current in nodes)
		{
			SkillGenreInfoItem skillGenreInfoItem = new SkillGenreInfoItem();
			skillGenreInfoItem.Job = current.GetIntValue("Job", 0);
			skillGenreInfoItem.GenreIndex = current.GetIntValue("GenreIndex", 0);
			skillGenreInfoItem.GenreName = current.GetStringValue("GenreName", string.Empty);
			skillGenreInfoItem.GenreDesc = current.GetStringValue("GenreDesc", string.Empty);
			skillGenreInfoItem.UnlockLevel = current.GetIntValue("UnlockLevel", 0);
			skillGenreInfoItem.GenreIcon = current.GetStringValue("GenreIcon", string.Empty);
			skillGenreInfoItem.GenreNameIcon = current.GetStringValue("GenreNameIcon", string.Empty);
			// The first GenreIndex for a Job is added through the else branch, which creates the
			// inner dictionary. A later repeated pair is logged and skipped by the continue.
			if (SkillInfoData.mSkillGenreInfoDic.ContainsKey(skillGenreInfoItem.Job))
			{
				if (SkillInfoData.mSkillGenreInfoDic[skillGenreInfoItem.Job].ContainsKey(skillGenreInfoItem.GenreIndex))
				{
					LogManager.Instance.LogError(new object[]
					{
						"skill_genre key repeat!"
					});
					continue;
				}
				SkillInfoData.mSkillGenreInfoDic[skillGenreInfoItem.Job].Add(skillGenreInfoItem.GenreIndex, skillGenreInfoItem);
			}
			else
			{
				Dictionary<int, SkillGenreInfoItem> dictionary = new Dictionary<int, SkillGenreInfoItem>();
				dictionary.Add(skillGenreInfoItem.GenreIndex, skillGenreInfoItem);
				SkillInfoData.mSkillGenreInfoDic.Add(skillGenreInfoItem.Job, dictionary);
			}
		}
	}

	/// <summary>
	/// Returns null when either the job or the genre index is absent.
	/// </summary>
	public static SkillGenreInfoItem GetSkillGenreInfo(int job, int index)
	{
		if (SkillInfoData.mSkillGenreInfoDic.ContainsKey(job) && SkillInfoData.mSkillGenreInfoDic[job].ContainsKey(index))
		{
			return SkillInfoData.mSkillGenreInfoDic[job][index];
		}
		return null;
	}

	/// <summary>
	/// Ids of 0 or less return null without a lookup, which covers the 0 default used for absent
	/// PreSkillId and NextSkillId.
	/// </summary>
	public static SkillInfoDataItem GetSkillInfo(long skillId)
	{
		if (skillId <= 0L)
		{
			return null;
		}
		SkillInfoDataItem result = null;
		SkillInfoData.mSkillInfoDataDic.TryGetValue(skillId, out result);
		return result;
	}

	/// <summary>
	/// Keeps only skills that have no predecessor (PreSkillId of 0 or less) among those matching
	/// job, department and type. The result follows dictionary enumeration order and is not sorted.
	/// </summary>
	public static List<SkillInfoDataItem> GetSkillListByJobDepartment(int job, int department, int type)
	{
		List<SkillInfoDataItem> list = new List<SkillInfoDataItem>();
		foreach (KeyValuePair<long, SkillInfoDataItem> current in SkillInfoData.mSkillInfoDataDic)
		{
			SkillInfoDataItem value = current.Value;
			if (value.Job == job && value.Department == department && value.PreSkillId <= 0L && value.Type == type)
			{
				list.Add(value);
			}
		}
		return list;
	}

	/// <summary>
	/// Matches job, type and department like the method above, but keeps skills that have a
	/// predecessor too.
	/// </summary>
	public static List<SkillInfoDataItem> GetSkillListByJobAndType(int job, int department, int type)
	{
		List<SkillInfoDataItem> list = new List<SkillInfoDataItem>();
		foreach (KeyValuePair<long, SkillInfoDataItem> current in SkillInfoData.mSkillInfoDataDic)
		{
			SkillInfoDataItem value = current.Value;
			if (value.Job == job && value.Type == type && value.Department == department)
			{
				list.Add(value);
			}
		}
		// Sorted by Index; skills with equal Index values are ordered by Id.
		list.Sort((SkillInfoDataItem info1, SkillInfoDataItem info2) => (info1.Index != info2.Index) ? info1.Index.CompareTo(info2.Index) : info1.Id.CompareTo(info2.Id));
		return list;
	}

	/// <summary>
	/// Ignores department and predecessor. The result is in dictionary enumeration order and is not
	/// sorted.
	/// </summary>
	public static List<SkillInfoDataItem> GetSkillListByJobAndTypeNotDepartment(int job, int type)
	{
		List<SkillInfoDataItem> list = new List<SkillInfoDataItem>();
		foreach (KeyValuePair<long, SkillInfoDataItem> current in SkillInfoData.mSkillInfoDataDic)
		{
			SkillInfoDataItem value = current.Value;
			if (value.Job == job && value.Type == type)
			{
				list.Add(value);
			}
		}
		return list;
	}

	private void LoadAddLevelDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// This callback is an instance method but still writes the shared static table, so a
		// reload replaces it.
		SkillInfoData.mSkillLevelDataDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skill_levels/skill_level");
		foreach (TbXmlNode current in nodes)
		{
			SkillLevelDataItem skillLevelDataItem = new SkillLevelDataItem();
			skillLevelDataItem.SkillId = current.GetLongValue("ID", 0L);
			// Reads numbered column pairs, starting at Parameter1 with ParameterLevel1, until
			// either column of a pair is empty. If Parameter2 exists but ParameterLevel2 does not,
			// only one parameter is kept, and any later pairs are ignored.
			int i = 1;
			while (true)
			{
				string stringValue = current.GetStringValue("Parameter" + i, string.Empty);
				string stringValue2 = current.GetStringValue("ParameterLevel" + i, string.Empty);
				if (string.IsNullOrEmpty(stringValue) || string.IsNullOrEmpty(stringValue2))
				{
					break;
				}
				SkillDescParameter skillDescParameter = new SkillDescParameter();
				skillDescParameter.Param = GameTools.FloatParse(stringValue);
				skillDescParameter.LevelParam = GameTools.FloatParse(stringValue2);
				skillLevelDataItem.Params.Add(skillDescParameter);
				i++;
			}
			string stringValue3 = current.GetStringValue("Formula", string.Empty);
			// Formula is a comma-separated list, and empty parts are dropped, so "a,,b" yields two
			// formulas and an empty column yields none.
			string[] array = stringValue3.Split(new char[]
			{
				','
			});
			for (int j = 0; j < array.Length; j++)
			{
				if (!string.IsNullOrEmpty(array[j]))
				{
					skillLevelDataItem.Formulas.Add(array[j]);
				}
			}
			// A repeated skill ID is logged and the first row is kept.
			if (!SkillInfoData.mSkillLevelDataDic.ContainsKey(skillLevelDataItem.SkillId))
			{
				SkillInfoData.mSkillLevelDataDic.Add(skillLevelDataItem.SkillId, skillLevelDataItem);
			}
			else
			{
				LogManager.Instance.LogError(new object[]
				{
					"skill_level.xml repeat ID:",
					skillLevelDataItem.SkillId
				});
			}
		}
	}

	/// <summary>
	/// Ids of 0 or less return null without a lookup. An unknown id also returns null.
	/// </summary>
	public static SkillLevelDataItem GetSkillLevel(long skillId)
	{
		if (skillId <= 0L)
		{
			return null;
		}
		SkillLevelDataItem result = null;
		SkillInfoData.mSkillLevelDataDic.TryGetValue(skillId, out result);
		return result;
	}

	private static void LoadSkillViadoDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
		{
			return;
		}
		// Clearing first means a reload replaces the table. Add throws if two rows share an ID.
		SkillInfoData.mSkillViadoDataItemDic.Clear();
		TbXmlDocNode docNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("skillviedopaths/skillviedopath");
		foreach (TbXmlNode current in nodes)
		{
			SkillViadoDataItem skillViadoDataItem = new SkillViadoDataItem();
			skillViadoDataItem.Id = current.GetStringValue("ID", string.Empty);
			skillViadoDataItem.Path1 = current.GetStringValue("Path1", string.Empty);
			skillViadoDataItem.Path2 = current.GetStringValue("Path2", string.Empty);
			skillViadoDataItem.Path3 = current.GetStringValue("Path3", string.Empty);
			SkillInfoData.mSkillViadoDataItemDic.Add(skillViadoDataItem.Id, skillViadoDataItem);
		}
	}

	/// <summary>
	/// Returns null for a null or empty id, and also for an id with no row.
	/// </summary>
	public static SkillViadoDataItem GetSkillViadoData(string skillId)
	{
		if (string.IsNullOrEmpty(skillId))
		{
			return null;
		}
		SkillViadoDataItem result = null;
		SkillInfoData.mSkillViadoDataItemDic.TryGetValue(skillId, out result);
		return result;
	}

	/// <summary>
	/// Two-step lookup through Job and then GenreIndex. It returns null if either key is missing.
	/// </summary>
	public static SkillAnger GetSkillAngerInfo(int Job, int GenreIndex)
	{
		Dictionary<int, SkillAnger> dictionary;
		if (!SkillInfoData.mSkillAngerDic.TryGetValue(Job, out dictionary))
		{
			return null;
		}
		SkillAnger result;
		if (!dictionary.TryGetValue(GenreIndex, out result))
		{
			return null;
		}
		return result;
	}

	/// <summary>
	/// Looks up by the ID column that the anger cost loader stores as Level, and returns null when
	/// it is absent.
	/// </summary>
	public static SkillAngerLevel GetSkillAngerLevelInfo(int Level)
	{
		SkillAngerLevel result;
		if (!SkillInfoData.mSkillAngerLevelDic.TryGetValue(Level, out result))
		{
			return null;
		}
		return result;
	}
}
