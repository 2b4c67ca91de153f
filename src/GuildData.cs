/*
 * Loads guild configuration tables from binary XML assets into static dictionaries and answers
 * lookups from them. Init asks the resource manager for each table and passes one callback per
 * table. Each callback parses the TextAsset bytes with TbXml, builds one record per row node, and
 * stores it by a key column. Training and building rows are instead grouped by type into
 * containers indexed by level. Getters read the static dictionaries, return null for unknown keys
 * and build fresh lists for collections, so they only see tables whose callbacks have already run.
 */
using TinyBinaryXml;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
/// <summary>
/// XLua attributes make this class callable from Lua and mark it for hotfix injection, so Lua
/// scripts can call or patch its methods.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GuildData : IConfigData
{
    /// <summary>
    /// Requests every guild table at ResourcesDefine.mConfigPath plus the table name, with the
    /// .bytes extension, and names the loader callback that fills its dictionary. Until a table's
    /// loader has run, the getters for it return null or an empty list, so callers depend on the
    /// matching load having finished.
    /// </summary>
    public override void Init()
    {
        //加载配置
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_flag"), LoadFlagDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_position"), LoadGuidPositionDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_main"), LoadGuidMainItemDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_task"), LoadGuidTaskDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_task_base"), LoadGuidTaskBaseDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_training"), LoadGuidTrainDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_training_property"), LoadGuidTrainPropDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_welfare"), LoadGuidWelfareItemDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_build"), LoadGuidBuildDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_setting"), LoadGuidSettingDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_active_redpack"), LoadGuildActiveRedpackDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_redpack"), LoadGuildRedpackDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_fast_answer"), LoadGuildFastAnswerDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_big_wage"), LoadGuildBigWageDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_wage"), LoadGuildWageDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_gather"), LoadGuildGatherDataComplete, null, ".bytes",true);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_welcome"), LoadGuildWelcomeDataComplete, null, ".bytes",true);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "guild_donate"), LoadGuildDonateDataComplete, null, ".bytes",true);
    }

    /// <summary>
    /// Rebuilds mGuildDonateDataDic from the guild_donate rows. The as-cast gives null for a failed
    /// or non-text result, and the early return then leaves the previous contents in place because
    /// Clear has not run yet. Dictionary.Add throws on a repeated ID, and rows read before the
    /// throw stay stored.
    /// </summary>
    private void LoadGuildDonateDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mGuildDonateDataDic.Clear();

        // TbXml.Load parses the binary XML, and GetNodes with a "parent/child" path returns each
        // row node under the root element, in the same way in every loader below.
        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_donates/guild_donate");
        foreach (var node in lst)
        {
            var data = new GuildDonateData();
            data.ID = node.GetIntValue("ID");
            data.NumTime = node.GetIntValue("NumTime");
            data.DonateCapitalType = node.GetIntValue("DonateCapitalType");
            data.DonateCapitalValue = node.GetIntValue("DonateCapitalValue");
            data.GuildCapital = node.GetIntValue("GuildCapital");
            // RewardCapital holds "type,count": "3,500" gives RewardCapitalType 3 and
            // RewardCapitalNum 500. A value without a comma throws IndexOutOfRangeException at
            // index 1.
            data.RewardCapitalType = GameTools.IntParse(node.GetStringValue("RewardCapital").Split(',') [0]);
            data.RewardCapitalNum = GameTools.IntParse(node.GetStringValue("RewardCapital").Split(',')[1]);
            mGuildDonateDataDic.Add(data.ID, data);
        }
    }

    /// <summary>
    /// Fills mGuildWelcomeItemDic by ID. The int ID widens to the dictionary's long key, and a
    /// repeated ID makes Add throw.
    /// </summary>
    private void LoadGuildWelcomeDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mGuildWelcomeItemDic.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_welcomes/guild_welcome");
        foreach (var node in lst)
        {
            var data = new GuildWelcomeItemData();
            data.ID = node.GetIntValue("ID");
            data.Type = node.GetIntValue("Type");
            data.Text = node.GetStringValue("Text");
            mGuildWelcomeItemDic.Add(data.ID, data);
        }
    }

    /// <summary>
    /// Rebuilds mPositionList keyed by the Position column, not an ID, so each position value may
    /// occur only once. A repeat makes Add throw.
    /// </summary>
    private void LoadGuidPositionDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mPositionList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_positions/guild_position");
        foreach (var node in lst)
        {
            var data = new GuildPositionData();
            data.Position = node.GetIntValue("Position");
            data.Ratify = node.GetIntValue("Ratify");
            data.CanAdjustPosition = node.GetIntValue("CanAdjustPosition");
            data.Fire = node.GetIntValue("Fire");
            data.Promotion = node.GetIntValue("Promotion");
            data.Demotion = node.GetIntValue("Demotion");
            data.Announcement = node.GetIntValue("Announcement");
            data.RedPacke = node.GetIntValue("RedPacke");
            data.Boss = node.GetIntValue("Boss");
            data.Build = node.GetIntValue("Build");
            // This column is read under the lowercase name "training", unlike its capitalized
            // neighbours, so the table column must keep that spelling.
            data.Training = node.GetIntValue("training");
            data.ReName = node.GetIntValue("ReName");

            // Stored as a fraction: a table value of 25 becomes 0.25f. Dividing by 100f keeps the
            // result floating point, whereas an integer division by 100 would give 0.
            data.ManageWagesRotate = node.GetIntValue("ManageWagesRotate")/100f;

            data.Amalgamate = node.GetIntValue("Amalgamate");
           
            mPositionList.Add(data.Position, data);
        }
    }

    /// <summary>
    /// Widens pos to the long key and returns null for a position that was never loaded.
    /// </summary>
    public static GuildPositionData GetGuildPositionData(int pos)
    {
        if (mPositionList.TryGetValue(pos, out var data))
        {
            return data;
        }

        return null;
    }

    public static List<GuildPositionData> GetGuildPositionList()
    {
        List<GuildPositionData> lst = new List<GuildPositionData>();
        // The foreach casts each long key to int. The keys came from the int Position column, so
        // they fit. Each key is looked up again, so the list follows the dictionary's enumeration
        // order.
        foreach (int value in mPositionList.Keys)
        {
            lst.Add(GetGuildPositionData(value));
        }

        return lst;
    }

    /// <summary>
    /// Rebuilds mFlagList. The ID is read as text and parsed with long.Parse, which throws
    /// FormatException on empty or non-numeric text and stops the loop with the earlier rows kept.
    /// </summary>
    private static void LoadFlagDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset=o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mFlagList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_flags/guild_flag");
        foreach (var node in lst)
        {
            var data = new GuildFlagData();
            var id = long.Parse(node.GetStringValue("ID"));
            var iconPath = node.GetStringValue("IconPath");
            data.ID = id;
            data.IconPath = iconPath;
            mFlagList.Add(id, data);
        }
    }

    /// <summary>
    /// Copies the values into a new list on each call. Changing the list doesn't alter mFlagList,
    /// but the GuildFlagData objects themselves are shared.
    /// </summary>
    public static List<GuildFlagData> GetFlagList()
    {
        var lst = new List<GuildFlagData>();

        foreach (var value in mFlagList.Values)
        {
            lst.Add(value);
        }

        return lst;
    }

    public static GuildFlagData GetFlagData(long id)
    {
        if (mFlagList.TryGetValue(id, out var data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// Rebuilds mMainItemList by ID. Both ID and Count go through long.Parse or int.Parse on the
    /// string value, so bad text throws partway through the table.
    /// </summary>
    private static void LoadGuidMainItemDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mMainItemList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_mains/guild_main");
        foreach (var node in lst)
        {
            var data = new GuildMainData();
            data.ID = long.Parse(node.GetStringValue("ID"));
            data.Count = int.Parse(node.GetStringValue("Count"));
            data.Name = node.GetStringValue("Name");
            data.Script = node.GetStringValue("Script");
            data.IconPath = node.GetStringValue("IconPath");
            data.BtnLabel = node.GetStringValue("BtnLabel");
            data.Time = node.GetStringValue("Time");
            mMainItemList.Add(data.ID, data);
           
        }
    }

    /// <summary>
    /// Returns a new list holding the stored GuildMainData objects in enumeration order.
    /// </summary>
    public static List<GuildMainData> GetMainItemList()
    {
        var list = new List<GuildMainData>();

        foreach (var value in mMainItemList.Values)
        {
            list.Add(value);
        }

        return list;
    }

    /// <summary>
    /// Rebuilds mTaskItemList. Column names here are lowercase ("id", "taskstar", "guildmoney")
    /// apart from TaskGroup.
    /// </summary>
    private static void LoadGuidTaskDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mTaskItemList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_tasks/guild_task");
        foreach (var node in lst)
        {
            var data = new GuildTaskData();
            data.ID = long.Parse(node.GetStringValue("id"));
            data.Star = node.GetIntValue("taskstar");
            data.Name = node.GetStringValue("name");
            data.GuildMoney = node.GetIntValue("guildmoney");
            data.Bonus = node.GetIntValue("bonus");
            data.TaskIds = new List<long>();
            // TaskGroup lists member task IDs separated by commas: "1001,1002" gives TaskIds
            // [1001, 1002]. Every part must parse as a long, so an empty value or a trailing comma
            // throws FormatException.
            var taskstr = node.GetStringValue("TaskGroup");
            var strs = taskstr.Split(',');
            for (var i = 0; i < strs.Length; i++)
            {
                var taskid = long.Parse(strs[i]);
                data.TaskIds.Add(taskid);
            }
           
            mTaskItemList.Add(data.ID, data);
        }
    }

    /// <summary>
    /// Scans every group and returns the first one, in enumeration order, whose CheckTaskInData(id)
    /// is true, or null when none matches. The cost grows with the number of groups.
    /// </summary>
    public static GuildTaskData GetGuildTaskDataByTaskId(long id)
    {
        foreach (var value in mTaskItemList.Values)
        {
            if (value.CheckTaskInData(id))
            {
                return value;
            }
        }

        return null;
    }

    /// <summary>
    /// Direct lookup by the group's own id column, not by a member task ID.
    /// </summary>
    public static GuildTaskData GetGuildTaskData(long id)
    {
        if (mTaskItemList.TryGetValue(id, out var data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// Rebuilds mTaskBaseItemList by the lowercase id column. Add throws on a repeated id.
    /// </summary>
    private static void LoadGuidTaskBaseDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mTaskBaseItemList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_task_bases/guild_task_base");
        foreach (var node in lst)
        {
            var data = new GuildTaskBaseData();
            data.ID = long.Parse(node.GetStringValue("id"));
            data.Step = node.GetIntValue("step");
            data.StepNum = node.GetIntValue("stepnum");
            data.ExtraDrop = node.GetIntValue("extradrop");
            data.BoxPath = node.GetStringValue("boxpath");
            mTaskBaseItemList.Add(data.ID, data);
           
        }
    }
    /// <summary>
    /// pos widens to the long key and is matched against the id column; an unknown value gives
    /// null.
    /// </summary>
    public static GuildTaskBaseData GetGuildTaskBaseData(int pos)
    {
        if (mTaskBaseItemList.TryGetValue(pos, out var data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// Rebuilds mTrainsList. Rows are not stored by ID: SetInTrainData groups each one under its
    /// Type and indexes it by Level.
    /// </summary>
    private static void LoadGuidTrainDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mTrainsList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_trainings/guild_training");
        foreach (var node in lst)
        {
            var data = new GuildTrainData();
            data.ID = long.Parse(node.GetStringValue("ID"));
            data.Name = node.GetStringValue("Name");
            data.Icon = node.GetStringValue("Icon");
            // Type, Level and PropertyID use the byte, short and ushort getters. The grouping
            // dictionaries they later key are int-keyed.
            data.Type = node.GetByteValue("Type");
            data.Level = node.GetShortValue("Level");
            data.PropId = node.GetUShortValue("PropertyID");
            data.NeedRoleLv = node.GetShortValue("NeedRoleLv");
            data.NeedGuildLv = node.GetShortValue("NeedGuildLv");
            data.CostGuildMoney = node.GetIntValue("CostGuildMoney");
            data.CostExp = node.GetIntValue("CostExp");
           
            SetInTrainData(data);
        }
    }

    /// <summary>
    /// Rebuilds mTrainPropsList with indexer assignment, so a repeated ID keeps the last row
    /// instead of throwing.
    /// </summary>
    private static void LoadGuidTrainPropDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mTrainPropsList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_training_propertys/guild_training_property");
        foreach (var node in lst)
        {
            var data = new GuildTrainPropData();
            data.ID = long.Parse(node.GetStringValue("ID"));
            data.PropName = node.GetStringValue("PropName");
            // PropValue is read as float and cast to int, which truncates toward zero: 12.9
            // becomes 12 and -1.5 becomes -1.
            data.PropValue = (int)node.GetFloatValue("PropValue");

            mTrainPropsList[data.ID] = data;
        }
    }

    /// <summary>
    /// Groups a training row under its Type. Inside a group, TrainList maps Level to the row, so a
    /// later row with the same Type and Level replaces the earlier one. levelDic maps NeedRoleLv to
    /// a list that gets that same NeedRoleLv appended once per row: two rows needing role level 30
    /// give levelDic[30] = [30, 30].
    /// </summary>
    private static void SetInTrainData(GuildTrainData data)
    {
        if (mTrainsList.TryGetValue(data.Type, out var train))
        {
            train.TrainList[data.Level] = data;
            if (train.levelDic.TryGetValue(data.NeedRoleLv, out var lst))
            {
                lst.Add(data.NeedRoleLv);
            }
            else
            {
                lst = new List<int>();
                lst.Add(data.NeedRoleLv);
                train.levelDic.Add(data.NeedRoleLv, lst);
            }
        }
        else
        {
            // The first row of a new Type creates the group with both dictionaries before storing
            // it, so later rows of that Type take the branch above.
            train = new GuildTrainsData();
            train.TrainList = new Dictionary<int, GuildTrainData>();
            train.levelDic = new Dictionary<int, List<int>>();
            var lst1 = new List<int>();
            lst1.Add(data.NeedRoleLv);
            train.levelDic.Add(data.NeedRoleLv, lst1);
            train.Type = data.Type;
            train.TrainList[data.Level] = data;

            mTrainsList[train.Type] = train;
        }
    }

    public static int GetCanTrainLevel(int roleLevel)
    {
        return 0;
    }

    /// <summary>
    /// Returns the whole group for a type, with its rows keyed by level, or null when that type has
    /// no rows.
    /// </summary>
    public static GuildTrainsData GetGuildTrainData(int type)
    {
        if (mTrainsList.TryGetValue(type, out var data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// The int id widens to the long key of mTrainPropsList.
    /// </summary>
    public static GuildTrainPropData GetGuildTrainPropData(int id)
    {
        if (mTrainPropsList.TryGetValue(id, out var data))
        {
            return data;
        }

        return null;
    }
    /// <summary>
    /// Returns a new list with one group per loaded training type.
    /// </summary>
    public static List<GuildTrainsData> GetGuildTrainList()
    {
        var lst = new List<GuildTrainsData>();

        foreach (var value in mTrainsList.Values)
        {
            lst.Add(value);
        }

        return lst;
    }

    /// <summary>
    /// Rebuilds mWelfaresList by ID. The Des column feeds Desc, and Add throws on a repeated ID.
    /// </summary>
    private static void LoadGuidWelfareItemDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mWelfaresList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_welfares/guild_welfare");
        foreach (var node in lst)
        {
            var data = new GuildWelfareData();
            data.ID = long.Parse(node.GetStringValue("ID"));
            data.Name = node.GetStringValue("Name");
            data.Desc = node.GetStringValue("Des");
            data.Type = node.GetIntValue("Type");
            data.IconPath = node.GetStringValue("IconPath");
            data.BtnLabel = node.GetStringValue("BtnLabel");
            data.Script = node.GetStringValue("Script");
            mWelfaresList.Add(data.ID, data);
        }
    }

    public static List<GuildWelfareData> GetWelfareItemList()
    {
        var list = new List<GuildWelfareData>();

        foreach (var value in mWelfaresList.Values)
        {
            list.Add(value);
        }

        return list;
    }
    /// <summary>
    /// Rebuilds mBuildsList. CeateData picks the record class from the Type column, and the common
    /// columns are filled first. The is-checks then read only the columns that the chosen subclass
    /// has. A class matching none of the four checks keeps only the common fields.
    /// </summary>
    private static void LoadGuidBuildDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mBuildsList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_builds/guild_build");
        foreach (var node in lst)
        {
            var type = node.GetIntValue("Type");
            var data = GuildBuildBaseData.CeateData(type);
            data.ID = long.Parse(node.GetStringValue("ID"));
            data.Name = node.GetStringValue("Name");
            data.Desc = node.GetStringValue("Des");
            data.IconPath = node.GetStringValue("Icon");
            data.Level = node.GetIntValue("Level");
            data.NeedMoney = node.GetIntValue("NeedMoney");
            data.NeedLevel = node.GetIntValue("NeedLevel");
            data.NeedType = node.GetIntValue("NeedType");
            data.NeedTime = node.GetIntValue("NeedTime");
            if (data is GuildBuildType0Data)
            {
                var datalist = data as GuildBuildType0Data;
                // This column is read under the lowercase name "maintenance".
                datalist.Maintenance = node.GetIntValue("maintenance");
            }
            else if (data is GuildBuildType1Data)
            {
                var datalist = data as GuildBuildType1Data;
                datalist.MaxMember = node.GetIntValue("MaxMember");
                datalist.DeputyLeader = node.GetIntValue("DeputyLeader");
                datalist.Elder = node.GetIntValue("Elder");
                datalist.EliteMember = node.GetIntValue("EliteMember");
            }
            else if (data is GuildBuildType2Data)
            {
                var datalist = data as GuildBuildType2Data;
                datalist.Discount = node.GetIntValue("Discount");
            }
            else if (data is GuildBuildType3Data)
            {
                var datalist = data as GuildBuildType3Data;
                datalist.MaxMoney = node.GetIntValue("MaxMoney");
            }
            // The grouping uses data.Type, which this loop never assigns, so it is whatever value
            // the object got from CeateData.
            SetInBuildData(data);
        }
    }

    /// <summary>
    /// Works like SetInTrainData without levelDic: one GuildBuildsData per Type, with BuildList
    /// keyed by Level. A later row with the same Type and Level replaces the earlier one.
    /// </summary>
    private static void SetInBuildData(GuildBuildBaseData data)
    {
        if (mBuildsList.TryGetValue(data.Type, out var train))
        {
            train.BuildList[data.Level] = data;
        }
        else
        {
            train = new GuildBuildsData();
            train.BuildList = new Dictionary<int, GuildBuildBaseData>();
            train.Type = data.Type;
            train.BuildList[data.Level] = data;

            mBuildsList[train.Type] = train;
        }
    }

    /// <summary>
    /// Two-step lookup that returns null when either the type or the level is missing.
    /// </summary>
    public static GuildBuildBaseData GetGuildBuildData(int type, int level)
    {
        if (mBuildsList.TryGetValue(type, out var data))
        {
            if (data.BuildList.TryGetValue(level, out var typeData))
            {
                return typeData;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the largest Level key in the group, starting from 0: levels {1, 2, 5} give 5. An
    /// unknown type, or a group whose levels are all 0 or below, gives 0.
    /// </summary>
    public static int GetGuildBuildMaxLevel(int type)
    {
        int level = 0;
        if (mBuildsList.TryGetValue(type, out var data))
        {
            foreach (var value in data.BuildList.Keys)
            {
                if (level<value)
                {
                    level = value;
                }
            }
        }

        return level;
    }

    /// <summary>
    /// Returns one entry per loaded building type, in enumeration order.
    /// </summary>
    public static List<int> GetGuildBuildTypesData()
    {
        List<int> list = new List<int>();
        foreach (var value in mBuildsList.Values)
        {
            list.Add(value.Type);
        }

        return list;
    }

    /// <summary>
    /// Rebuilds mGuildSettingList keyed by the Level column, not ID. Rows sharing a Level overwrite
    /// each other, and the last one wins.
    /// </summary>
    private static void LoadGuidSettingDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mGuildSettingList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_settings/guild_setting");
        foreach (var node in lst)
        {
            var data = new GuildSettingData();
            data.ID = long.Parse(node.GetStringValue("ID"));
            data.CostType = node.GetIntValue("CostType");
            data.CostNum = node.GetIntValue("CostNum");
            data.JoinGuildCd = node.GetIntValue("JoinGuildCd");
            data.MissionMaxStep = node.GetIntValue("MissionMaxStep");
            data.RedPackShowTime = node.GetIntValue("RedPackShowTime");
            data.RedPackActiveTime = node.GetIntValue("RedPackActiveTime");
            data.RedPackCountLimit = node.GetIntValue("RedPackCountLimit");
            data.ManageWagesBase = node.GetIntValue("ManageWagesBase");
            data.PartyInviteCost= node.GetIntValue("PartyInviteCost");
            data.PartyInviteExp = node.GetIntValue("PartyInviteExp");
            data.PartyInviteExpMax = node.GetIntValue("PartyInviteExpMax");
            data.PartyInviteCoin = node.GetIntValue("PartyInviteCoin");
            data.PartyInvateCount = node.GetIntValue("PartyInvateCount");
            data.GuildPartyQuestionStartTime = node.GetIntValue("GuildPartyQuestionStartTime");
            data.GuildPartyDrinkTime = node.GetIntValue("GuildPartyDrinkTime");
            data.GuildPartyAllTime = node.GetIntValue("GuildPartyAllTime");
             data.Level = node.GetIntValue("Level");
            mGuildSettingList[data.Level] = data;
        }
    }

    /// <summary>
    /// Only returns the row whose Level is 1, or null when no such row was loaded. Rows for other
    /// levels stay stored but are not returned here.
    /// </summary>
    public static GuildSettingData GetGuildSetting()
    {
        if (mGuildSettingList.TryGetValue(1, out var data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// No Clear runs before reading. Indexer assignment replaces rows that have the same ID and
    /// leaves every other existing entry in place.
    /// </summary>
    public static void LoadGuildActiveRedpackDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_active_redpacks/guild_active_redpack");
        foreach (var node in lst)
        {
            var data = new GuildActiveRedpackData();
            data.ID = node.GetLongValue("ID");
            data.Active = node.GetIntValue("Active");
            data.TimeMin = node.GetIntValue("TimeMin");
            data.TimeMax = node.GetIntValue("TimeMax");
            data.ConfigId = node.GetLongValue("ConfigId");
            mGuildActiveRedpackDataList[data.ID] = data;
        }
    }

    public static GuildActiveRedpackData GetGuildRedPackActiveData(long id)
    {
        if (mGuildActiveRedpackDataList.TryGetValue(id, out var data))
        {
            return data;
        }

        return null;
    }

    /// <summary>
    /// Scans the keys from 0 to find the largest ID and returns its row: IDs {1, 3, 7} give the row
    /// for 7. With no key above 0, it looks up ID 0, which gives null unless a row has that ID.
    /// </summary>
    public static GuildActiveRedpackData GetGuildMaxRedPackData()
    {
        long index = 0;
        foreach (long id in mGuildActiveRedpackDataList.Keys)
        {
            if (index<id)
            {
                index = id;
            }
        }

        return GetGuildRedPackActiveData(index);
    }

    /// <summary>
    /// Returns a new list of all active red-pack rows in enumeration order.
    /// </summary>
    public static List<GuildActiveRedpackData> GetGuildRedPackDataList()
    {
        var lst = new List<GuildActiveRedpackData>();
        foreach (var value in mGuildActiveRedpackDataList.Values)
        {
            lst.Add(value);
        }

        return lst;
    }
    
    
    
    /// <summary>
    /// Fills mGuildRedpackDataList by ID without clearing it first. A repeated ID keeps the last
    /// row.
    /// </summary>
    public static void LoadGuildRedpackDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_redpacks/guild_redpack");
        foreach (var node in lst)
        {
            var data = new GuildRedpackData();
            data.ID = node.GetLongValue("ID");
            data.Name = node.GetStringValue("Name");
            data.Type = node.GetIntValue("Type");
            data.Money = node.GetIntValue("Money");
            data.Amount = node.GetIntValue("Amount");
            mGuildRedpackDataList[data.ID] = data;
        }
    }

    public static GuildRedpackData GetGuildRedPackData(long id)
    {
        if (mGuildRedpackDataList.TryGetValue(id, out var data))
        {
            return data;
        }

        return null;
    }
    /// <summary>
    /// Fills mGuildFastAnswerDataList by ID without clearing it first. TextId is kept as a string.
    /// </summary>
    public static void LoadGuildFastAnswerDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_fast_answers/guild_fast_answer");
        foreach (var node in lst)
        {
            var data = new GuildFastAnswerData();
            data.ID = node.GetLongValue("ID");
            data.TextId = node.GetStringValue("TextId");
          
            mGuildFastAnswerDataList[data.ID] = data;
        }
    }
    
    /// <summary>
    /// Returns a new list of all answer rows in enumeration order.
    /// </summary>
    public static List<GuildFastAnswerData> GetGuildFastAnswerList()
    {
        var lst = new List<GuildFastAnswerData>();
        foreach (var value in mGuildFastAnswerDataList.Values)
        {
            lst.Add(value);
        }

        return lst;
    }

    
    
    /// <summary>
    /// Each guild_big_wage node carries guild_big_wage_item child nodes. These are stored in the
    /// parent's GuildBigWageItemDataList by item ID, so a repeated item ID inside one parent keeps
    /// the last. Parents go into mGuildBigWageDataList by ID without a Clear first.
    /// </summary>
    public static void LoadGuildBigWageDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_big_wages/guild_big_wage");
        foreach (var node in lst)
        {
            var data = new GuildBigWageData();
            data.ID = node.GetLongValue("ID");
            data.NameId = node.GetStringValue("NameId");
            // Called on the row node itself, so only children of this parent are read.
            var lst2 = node.GetNodes("guild_big_wage_item");
            foreach (var node2 in lst2)
            {
                var data2 = new GuildBigWageItemData();
                data2.ID = node2.GetLongValue("ID");
                data2.NameId = node2.GetStringValue("NameId");
                data2.StarNum = node2.GetIntValue("StarNum");
                data2.Type = node2.GetIntValue("Type");
                data2.HintTextId = node2.GetStringValue("HintTextId");
                data2.Money = node2.GetIntValue("Money");
                data2.MaxCount = node2.GetIntValue("MaxCount");
                data.GuildBigWageItemDataList[data2.ID] = data2;
            }
            mGuildBigWageDataList[data.ID] = data;
           
        }
    }
    
    /// <summary>
    /// Returns the parent records, each still holding its item dictionary.
    /// </summary>
    public static List<GuildBigWageData> GetGuildWageItemList()
    {
        var lst = new List<GuildBigWageData>();
        foreach (var value in mGuildBigWageDataList.Values)
        {
            lst.Add(value);
        }

        return lst;
    }

    /// <summary>
    /// The int id widens to the long key and gives null when it is unknown.
    /// </summary>
    public static GuildBigWageData GetGuildWage(int id)
    {
        if (mGuildBigWageDataList.TryGetValue(id, out var data))
        {
            return data;
        }

        return null;
    }
    
    /// <summary>
    /// Logs the item count and copies the items into a new list. An unknown id gives null, not an
    /// empty list, so callers must check for null.
    /// </summary>
    public static List<GuildBigWageItemData> GetGuildWageList(int id)
    {
        var data = GetGuildWage(id);
        if (data!=null)
        {
            LogManager.Instance.Log(" id "+id +" data list "+data.GuildBigWageItemDataList.Values.Count);
            List<GuildBigWageItemData> lst=new List<GuildBigWageItemData>();
            foreach (var data2 in data.GuildBigWageItemDataList.Values)
            {
                lst.Add(data2);
            }

            return lst;
        }

        return null;
    }
    
    /// <summary>
    /// Rebuilds mGuildWageDataList keyed by the Wages_Id column rather than ID. Rows sharing a
    /// Wages_Id overwrite each other, and the last one wins.
    /// </summary>
    public static void LoadGuildWageDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        mGuildWageDataList.Clear();

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_wages/guild_wage");
        foreach (var node in lst)
        {
            var data = new GuildWageData();
            data.ID = node.GetLongValue("ID");
            data.NameId = node.GetStringValue("NameId");
            data.Money = node.GetIntValue("Money");
            data.MaxCount = node.GetIntValue("MaxCount");
            data.DescId = node.GetStringValue("DescId");
            data.Type = node.GetIntValue("Type");
            data.Wages_id = node.GetIntValue("Wages_Id");
            data.IconPath = node.GetStringValue("IconPath");
            mGuildWageDataList[data.Wages_id] = data;
           
        }
    }
    
    public static List<GuildWageData> GetGuildMyWageList()
    {
        var lst = new List<GuildWageData>();
        foreach (var value in mGuildWageDataList.Values)
        {
            lst.Add(value);
        }

        return lst;
    }

    /// <summary>
    /// Matches id against Wages_id, not against the row's ID column.
    /// </summary>
    public static GuildWageData GetGuildMyWage( int id)
    {
         if (mGuildWageDataList.TryGetValue(id,out var data))
         {
             return data;
         }

        return null;
    }

    /// <summary>
    /// Fills mGuildGatherDataList by ID without clearing it first. Each guild_gather node holds
    /// guild_item children with an ItemId, a position and a rotation, stored by item ID in that
    /// record's GuildItemDataList.
    /// </summary>
    public static void LoadGuildGatherDataComplete(UnityEngine.Object o, object obj)
    {
        var textAsset = o as UnityEngine.TextAsset;
        if (textAsset == null)
        {
            return;
        }

        var doc = TbXml.Load(textAsset.bytes).docNode;
        var lst = doc.GetNodes("guild_gathers/guild_gather");
        foreach (var node in lst)
        {
            var data = new GuildGatherData();
            data.ID = node.GetLongValue("ID");
            data.NpcId = node.GetFloatValue("NpcId");
            var lst2 = node.GetNodes("guild_item");
            foreach (var node2 in lst2)
            {
                var data2 = new GuildItemData();
                data2.ID = node2.GetLongValue("ID");
                data2.ItemId = node2.GetLongValue("ItemId");
                // Pos and Rotate must each hold three comma-separated numbers, as in "1.5,0,-2".
                // Fewer parts throw. float.Parse uses the invariant culture, so '.' is the
                // decimal separator on every device.
                var posstr = node2.GetStringValue("Pos").Split(',');
                data2.Pos = new Vector3(float.Parse(posstr[0], CultureInfo.InvariantCulture), float.Parse(posstr[1], CultureInfo.InvariantCulture), float.Parse(posstr[2], CultureInfo.InvariantCulture));
                var rotatestr = node2.GetStringValue("Rotate").Split(',');
                data2.Rotate = new Vector3(float.Parse(rotatestr[0], CultureInfo.InvariantCulture), float.Parse(rotatestr[1], CultureInfo.InvariantCulture), float.Parse(rotatestr[2], CultureInfo.InvariantCulture));
                data.GuildItemDataList[data2.ID] = data2;
            }
            mGuildGatherDataList[data.ID] = data;
           
        }
    }

    /// <summary>
    /// Returns the gather record with its item dictionary, or null for an unknown ID.
    /// </summary>
    public static GuildGatherData GetGatherData(long id)
    {
       if (mGuildGatherDataList.TryGetValue(id,out var data))
       {
           return data;
       }

        return null;
    }

    /// <summary>
    /// Lookup by donate ID, which gives null when that row was not loaded.
    /// </summary>
    public static GuildDonateData GetGuildDonateData(int id)
    {
        if (mGuildDonateDataDic.TryGetValue(id,out var data))
        {
            return data;
        }

        return null;
    }

    //旗帜库
    public static Dictionary<long, GuildFlagData> mFlagList = new Dictionary<long, GuildFlagData>();
    //职位库
    public static Dictionary<long, GuildPositionData> mPositionList = new Dictionary<long, GuildPositionData>();
    //主殿规则库
    public static Dictionary<long, GuildMainData> mMainItemList = new Dictionary<long, GuildMainData>();
    //讨伐项目库
    public static Dictionary<long, GuildTaskData> mTaskItemList = new Dictionary<long, GuildTaskData>();
    //讨伐项目奖励库
    public static Dictionary<long, GuildTaskBaseData> mTaskBaseItemList = new Dictionary<long, GuildTaskBaseData>();
    //训练库
    public static Dictionary<int, GuildTrainsData> mTrainsList = new Dictionary<int, GuildTrainsData>();
    //训练属性
    public static Dictionary<long, GuildTrainPropData> mTrainPropsList = new Dictionary<long, GuildTrainPropData>();
    //福利库
    public static Dictionary<long, GuildWelfareData> mWelfaresList = new Dictionary<long, GuildWelfareData>();
    //建筑库
    public static Dictionary<int, GuildBuildsData> mBuildsList = new Dictionary<int, GuildBuildsData>();
    //行会设置库
    public static Dictionary<int, GuildSettingData> mGuildSettingList = new Dictionary<int, GuildSettingData>();
    //行会红包库
    public static Dictionary<long, GuildActiveRedpackData> mGuildActiveRedpackDataList = new Dictionary<long, GuildActiveRedpackData>();
    //行会红包类型
    public static Dictionary<long, GuildRedpackData> mGuildRedpackDataList = new Dictionary<long, GuildRedpackData>();
    //宴会题库数据
    public static Dictionary<long, GuildFastAnswerData> mGuildFastAnswerDataList = new Dictionary<long, GuildFastAnswerData>();
    //招募宴会数据
    public static Dictionary<long,GuildBigWageData> mGuildBigWageDataList = new Dictionary<long, GuildBigWageData>();
    //我的宴会数据
    public static Dictionary<long,GuildWageData> mGuildWageDataList = new Dictionary<long,GuildWageData>();
    //行会采集数据
    public static Dictionary<long,GuildGatherData> mGuildGatherDataList = new Dictionary<long,GuildGatherData>();
    //行会欢迎词库
    public static Dictionary<long, GuildWelcomeItemData> mGuildWelcomeItemDic = new Dictionary<long, GuildWelcomeItemData>();
    //行会捐赠库
    public static Dictionary<int, GuildDonateData> mGuildDonateDataDic = new Dictionary<int, GuildDonateData>();
}
