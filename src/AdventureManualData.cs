/*
 * Loads five adventure-manual configuration tables from binary XML assets into static lookup
 * dictionaries, and offers static getters over them. Init requests each asset from IResManager
 * with its own completion callback. Each callback parses its rows into item objects and refills
 * one table; the manual asset fills two tables. Because every table is static, all callers share
 * the same data, and a table stays empty, or keeps an earlier load, until its callback has run.
 * Getters return null for a missing key, except the global getter, which returns an empty string.
 */
using System.Collections.Generic;
using UnityEngine;
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AdventureManualData : IConfigData
{
    //主线
    public static Dictionary<long, AdventureManualItem> mConfigDic = new Dictionary<long, AdventureManualItem>();
    //支线
    public static Dictionary<long, AdventureManualItem> mConfigDicJInji = new Dictionary<long, AdventureManualItem>();

    /// <summary>
    /// Keyed by Job, not by ID; see the job-info loader.
    /// </summary>
    public static Dictionary<int, AdventureManualJobInfoItem> mConfigDicAdventureManualJobInfo = new Dictionary<int, AdventureManualJobInfoItem>();

    public static Dictionary<int, AdventureManualNinjaLevelItem> mConfigDicAdventureManualNinjaLevel = new Dictionary<int, AdventureManualNinjaLevelItem>();
    public static Dictionary<string, AdventureManualGlobalItem> mConfigDicAdventureManualNinjaGlobal = new Dictionary<string, AdventureManualGlobalItem>();
    /// <summary>
    /// Keyed by Level, not by ID, so rows that share a Level collapse to the last one read.
    /// </summary>
    public static Dictionary<int, Adventure_book_offer_reward_config> mConfigDicAdventure_book_offer_reward_config = new Dictionary<int, Adventure_book_offer_reward_config>();
    /// <summary>
    /// Each request names its asset by appending a table name to mConfigPath. Each callback fills
    /// only its own dictionaries, so the order in which the callbacks fire does not affect the
    /// parsed result.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "adventure_manual"), LoadConfigAdventure_manualComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "adventure_manual_job_info"), LoadConfigAdventure_manual_job_infoComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "adventure_manual_NinjaLevel"), LoadConfigAdventure_manual_NinjaLevelComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "adventure_manual_global"), LoadConfigAdventure_manual_globalComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "adventure_book_offer_reward_config"), LoadConfigAdventure_book_offer_reward_configComplete);
    }

    void LoadConfigAdventure_book_offer_reward_configComplete(UnityEngine.Object o, object obj)
    {
        // If the asset is missing or is not a TextAsset, the method returns before clearing, so
        // the data from an earlier load stays in place.
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        // Clearing happens only after the asset is confirmed, so a reload replaces the old rows
        // instead of merging with them.
        mConfigDicAdventure_book_offer_reward_config.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
        var nodes = docNode.GetNodes("adventure_book_offer_reward_configs/adventure_book_offer_reward_config");
        foreach (var node in nodes)
        {
            Adventure_book_offer_reward_config item = new Adventure_book_offer_reward_config();
            item.ID = node.GetIntValue("ID");
            item.Level = node.GetIntValue("Level");
            item.MinAmount = node.GetIntValue("MinAmount");
            item.MaxAmount = node.GetIntValue("MaxAmount");
            item.MinCapitalValue = node.GetIntValue("MinCapitalValue");
            item.MaxCapitalValue = node.GetIntValue("MaxCapitalValue");
            // Level is the key, so GetAdventure_book_offer_reward_config expects a level. Rows
            // with Level 3 are found by passing 3 whatever their ID, and a later row with the same
            // Level overwrites an earlier one.
            mConfigDicAdventure_book_offer_reward_config[item.Level] = item;
        }
    }
    void LoadConfigAdventure_manual_globalComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mConfigDicAdventureManualNinjaGlobal.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
        var nodes = docNode.GetNodes("adventure_manual_globals/adventure_manual_global");
        foreach (var node in nodes)
        {
            AdventureManualGlobalItem item = new AdventureManualGlobalItem();
            item.ID = node.GetStringValue("ID");
            item.Value = node.GetStringValue("Value");
            // Indexer assignment means a repeated ID keeps the last row's Value instead of
            // throwing.
            mConfigDicAdventureManualNinjaGlobal[item.ID] = item;
        }
    }
    void LoadConfigAdventure_manual_NinjaLevelComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mConfigDicAdventureManualNinjaLevel.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
        var nodes = docNode.GetNodes("adventure_manual_NinjaLevels/adventure_manual_NinjaLevel");
        foreach (var node in nodes)
        {
            AdventureManualNinjaLevelItem item = new AdventureManualNinjaLevelItem();
            //等级配置ID
            item.ID = node.GetIntValue("ID");
            //名称
            item.Name = node.GetStringValue("Name");
            //称号
            item.Prestige = node.GetIntValue("Prestige");
            //S级任务完成数量
            item.S_task = node.GetIntValue("S_task");
            //A级任务完成数量
            item.A_task = node.GetIntValue("A_task");
            //B级任务完成数量
            item.B_task = node.GetIntValue("B_task");
            //C级任务完成数量
            item.C_task = node.GetIntValue("C_task");
            //D级任务完成数量
            item.D_task = node.GetIntValue("D_task");
            //颜色和难度对应，序号按照难度区分
            item.Color = node.GetIntValue("Color");
            //忍者等级升到下一等级奖励
            item.Prop = node.GetStringValue("Prop");
            //图标
            item.IconName = node.GetStringValue("IconName");
            //村人传闻
            item.Rumors = node.GetStringValue("Rumors");
            //限制任务总数
            item.LimitTask = node.GetIntValue("LimitTask");
            //统计任务类型(1:S,2:A,3:B,4:C,5:D)
            item.LimitTaskType = node.GetIntValue("LimitTaskType");
            //增量奖励提示文字图标名
            item.TitleIconName = node.GetStringValue("TitleIconName");
            // Keyed by ID, the same value that GetAdventureManualNinjaLevelItem looks up.
            mConfigDicAdventureManualNinjaLevel[item.ID] = item;
        }
    }
    void LoadConfigAdventure_manual_job_infoComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mConfigDicAdventureManualJobInfo.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;

        var nodes = docNode.GetNodes("adventure_manual_job_infos/adventure_manual_job_info");
        foreach (var node in nodes)
        {
            AdventureManualJobInfoItem item = new AdventureManualJobInfoItem();
            item.ID = node.GetIntValue("ID");
            item.Job = node.GetIntValue("Job");
            item.Interest = node.GetStringValue("Interest");
            item.Rumors = node.GetStringValue("Rumors");
            item.RoleIcon = node.GetStringValue("RoleIcon");
            // The key is Job, so GetAdventureManualJobInfoItem takes a job number, and rows that
            // share a Job keep only the last one.
            mConfigDicAdventureManualJobInfo[item.Job] = item;
        }
    }
    void LoadConfigAdventure_manualComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mConfigDic.Clear();
        // Both dictionaries come from one asset, so both are cleared together before the rows are
        // split between them.
        mConfigDicJInji.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;

        var nodes = docNode.GetNodes("adventure_manuals/adventure_manual");
        foreach (var node in nodes)
        {
            AdventureManualItem item = new AdventureManualItem();
            // ID is stored on the item but is not the dictionary key; lookups go through ProxyID.
            item.ID = node.GetLongValue("ID");
            item.ProxyID = node.GetIntValue("ProxyID");
            item.Name = node.GetStringValue("Name");
            item.Type = node.GetIntValue("Type");
            item.Level = node.GetIntValue("Level");
            item.Describe = node.GetStringValue("Describe");
            item.Content = node.GetStringValue("Content");
            item.Time = node.GetIntValue("Time");
            item.Principal = node.GetStringValue("Principal");
            item.RewardStr = node.GetStringValue("RewardStr");
            // Type 1 rows go to mConfigDicJInji and every other Type goes to mConfigDic, with the
            // int ProxyID widened to the long key. For example, a Type 1 row with ProxyID 2001
            // lands in mConfigDicJInji under 2001, while a Type 2 row with ProxyID 2001 goes into
            // mConfigDic under the same key without clashing.
            if (item.Type != 1)
            {
                mConfigDic[item.ProxyID] = item;
            }
            else
            {
                mConfigDicJInji[item.ProxyID] = item;
            }
        }
    }

    /// <summary>
    /// Applies the same Type rule as the loader: type 1 searches the branch table and any other
    /// value searches the main table. The id is a ProxyID, and the method returns null when the
    /// chosen table lacks it.
    /// </summary>
    public static AdventureManualItem GetItem(long id, int type)
    {
        AdventureManualItem item = null;
        if (type != 1)
        {
            mConfigDic.TryGetValue(id, out item);
        }
        else
        {
            mConfigDicJInji.TryGetValue(id, out item);
        }
        return item;
    }

    /// <summary>
    /// Checks the main table before the branch table, so when both hold the same ProxyID the main
    /// entry wins. Both tables are keyed by ProxyID, so each scan finds the same entry a key lookup
    /// would; null means neither table has it.
    /// </summary>
    public static AdventureManualItem GetItemByQuestId(long questId)
    {
        AdventureManualItem item = null;
        foreach (var adventure in mConfigDic)
        {
            if (questId == adventure.Value.ProxyID)
            {
                item = adventure.Value;
                break;
            }
        }
        if (item == null)
        {
            foreach (var adventure in mConfigDicJInji)
            {
                if (questId == adventure.Value.ProxyID)
                {
                    item = adventure.Value;
                    break;
                }
            }
        }

        return item;
    }

    public static AdventureManualJobInfoItem GetAdventureManualJobInfoItem(int id)
    {
        AdventureManualJobInfoItem item = null;
        mConfigDicAdventureManualJobInfo.TryGetValue(id, out item);
        return item;
    }

    public static AdventureManualNinjaLevelItem GetAdventureManualNinjaLevelItem(int id)
    {
        AdventureManualNinjaLevelItem item = null;
        mConfigDicAdventureManualNinjaLevel.TryGetValue(id, out item);
        return item;
    }

    /// <summary>
    /// Unlike the other getters, a missing key yields string.Empty rather than null, so callers
    /// cannot tell an absent entry from one whose Value is empty.
    /// </summary>
    public static string GetAdventureManualGlobalValue(string id)
    {
        AdventureManualGlobalItem item = null;
        mConfigDicAdventureManualNinjaGlobal.TryGetValue(id, out item);
        return item != null ? item.Value : string.Empty;
    }

    /// <summary>
    /// id is matched against the Level key set by the loader, not against the row ID.
    /// </summary>
    public static Adventure_book_offer_reward_config GetAdventure_book_offer_reward_config(int id)
    {
        Adventure_book_offer_reward_config item = null;
        mConfigDicAdventure_book_offer_reward_config.TryGetValue(id, out item);
        return item;
    }
}

/// <summary>
/// One adventure-manual row; ProxyID is its key in whichever table its Type selects.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AdventureManualItem
{
    public long ID;
    public int ProxyID;
    public string Name;
    public int Type;
    public int Level;
    public string Describe;
    public string Content;
    public int Time;
    public string Principal;
    public string RewardStr;
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AdventureManualJobInfoItem
{
    public int ID;
    public int Job;
    public string Interest;
    public string Rumors;
    public string RoleIcon;
}
/// <summary>
/// Ninja-level row, stored under its ID in mConfigDicAdventureManualNinjaLevel.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class AdventureManualNinjaLevelItem
{ 
    //等级配置ID
    public int ID;
    //名称
    public string Name;
    //称号
    public int Prestige;
    //S级任务完成数量
    public int S_task;
    //A级任务完成数量
    public int A_task;
    //B级任务完成数量
    public int B_task;
    //C级任务完成数量
    public int C_task;
    //D级任务完成数量
    public int D_task;
    //颜色和难度对应，序号按照难度区分
    public int Color;
    //忍者等级升到下一等级奖励
    public string Prop;
    //图标
    public string IconName;
    //村人传闻
    public string Rumors;
    //限制任务总数
    public int LimitTask;
    //统计任务类型(1:S,2:A,3:B,4:C,5:D)
    public int LimitTaskType;
    //增量奖励提示文字图标名
    public string TitleIconName;

}
/// <summary>
/// String key and value pair; GetAdventureManualGlobalValue returns Value by ID.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class AdventureManualGlobalItem
{
    public string ID;
    public string Value;
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Adventure_book_offer_reward_config
{
    /// <summary>
    /// Stored on the item but not used as its key; Level is the key.
    /// </summary>
    public int ID;
    //境界
    public int Level;
    //冒险书物品类型数量最小值（0）
    public int MinAmount;
    //冒险书物品类型数量最大值（0）
    public int MaxAmount;
    //冒险书物品类型总价值数量最小值（0）
    public int MinCapitalValue;
    //冒险书物品类型总价值数量最大值（0）
    public int MaxCapitalValue;
}
