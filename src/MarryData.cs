/*
 * Loads six marriage config tables from binary XML assets into static lookup tables, and answers
 * lookups on them. Init starts one asset load per table, and each load has its own callback. Each
 * callback parses the TextAsset bytes with TbXml, clears its own table and refills it from one
 * node path, so calling Init again replaces the data instead of adding to it. The static getters
 * read those tables and return null for an unknown key or for a table whose callback has not yet
 * filled it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TinyBinaryXml;
using XLua;
using UnityEngine;

//婚礼礼金数据
[Hotfix]
[LuaCallCSharp]
public class MarryItem
{
    public long ID;
    public string MarryTypeDec;
    public string MarryType;
    public long RewardId;
}

[Hotfix]
[LuaCallCSharp]
public class MarryData : IConfigData
{
    /// <summary>
    /// Reward rows keyed by their ID. When two rows share an ID, the later row in the file
    /// overwrites the earlier one; the same holds for every dictionary filled below.
    /// </summary>
    public static Dictionary<long, MarryItem> mConfigDic = new Dictionary<long, MarryItem>();

    //婚礼其他配置数据
    public static Dictionary<int, MarryMiscellaneouItem> mConfigDicMarryMiscellaneou = new Dictionary<int, MarryMiscellaneouItem>();

    public static Dictionary<int, MarrySentimentItem> mConfigDicMarrySentiment = new Dictionary<int, MarrySentimentItem>();

    public static Dictionary<int, MarryfireworksItem> mConfigDicMarryfireworks = new Dictionary<int, MarryfireworksItem>();

    /// <summary>
    /// Keyed by the NPC column, not by ID, so two rows with the same NPC leave only the last one.
    /// </summary>
    public static Dictionary<int, MarrynpcItem> mConfigDicMarrynpcs = new Dictionary<int, MarrynpcItem>();

    /// <summary>
    /// Drink rows are held twice: here, keyed by ID for lookups, and in file order in the list
    /// below for iteration.
    /// </summary>
    public static Dictionary<int, MarryDrink> mConfigDicMarryDrink = new Dictionary<int, MarryDrink>();

    /// <summary>
    /// GetMarryDrinkList hands out this same instance, so a caller that changes it changes the
    /// shared table. Every row is added to it, so it keeps rows whose IDs the dictionary has
    /// overwritten.
    /// </summary>
    public static List<MarryDrink> mConfigMarryDrinkList = new List<MarryDrink>();

    /// <summary>
    /// Each table depends only on its own asset path and completion callback; all six use the
    /// .bytes extension.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "marry_reward"), LoadConfigComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "marry_miscellaneou"), LoadMarry_miscellaneouConfigComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "marry_sentiment"), LoadMarry_sentimentConfigComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "marry_fireworks"), Loadmarry_fireworksConfigComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "marry_npc"), Loadmarry_npcConfigComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "marry_drink"), Loadmarry_drinkConfigComplete, null, ".bytes", false);
    }

    private void Loadmarry_drinkConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        // A missing or non-text asset returns before Clear, so the rows from an earlier load stay
        // in place. Every loader in this class follows this rule.
        if (rTextAsset == null)
        {
            return;
        }
        // The dictionary and the list are cleared together, so after a reload both hold the same
        // rows.
        mConfigDicMarryDrink.Clear();
        mConfigMarryDrinkList.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        // Only marry_drink elements directly under marry_drinks are read; if there are no matches,
        // both containers stay empty.
        List<TbXmlNode> Nodes = node.GetNodes("marry_drinks/marry_drink");
        foreach (TbXmlNode xtree in Nodes)
        {
            MarryDrink item = new MarryDrink();
            item.ID = xtree.GetIntValue("ID", 0);
            item.Address = StringParseUntil.ParseStr2Vec3(xtree.GetStringValue("Address", string.Empty));
            item.Range = xtree.GetFloatValue("Range", 0);
            mConfigDicMarryDrink[item.ID] = item;
            mConfigMarryDrinkList.Add(item);
        }
    }

    private void Loadmarry_npcConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        if (rTextAsset == null)
        {
            return;
        }
        mConfigDicMarrynpcs.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        List<TbXmlNode> Nodes = node.GetNodes("marry_npcs/marry_npc");
        foreach (TbXmlNode xtree in Nodes)
        {
            MarrynpcItem item = new MarrynpcItem();
            item.ID = xtree.GetIntValue("ID", 0);
            item.NPC = xtree.GetIntValue("NPC", 0);
            item.StoryID = xtree.GetIntValue("StoryID", 0);
            // The key is the NPC value, which is why GetMarrynpcItem takes an NPC number rather
            // than a row ID.
            mConfigDicMarrynpcs[item.NPC] = item;
        }
    }

    private void Loadmarry_fireworksConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        if (rTextAsset == null)
        {
            return;
        }
        mConfigDicMarryfireworks.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        // The container element is named marry_fireworkss, with a double s. The asset must use the
        // same name or no rows are read.
        List<TbXmlNode> Nodes = node.GetNodes("marry_fireworkss/marry_fireworks");
        foreach (TbXmlNode xtree in Nodes)
        {
            MarryfireworksItem item = new MarryfireworksItem();
            item.ID = xtree.GetIntValue("ID", 0);
            item.Effect = xtree.GetStringValue("Effect", string.Empty);
            item.time = xtree.GetIntValue("time", 0);
            mConfigDicMarryfireworks[item.ID] = item;
        }
    }

    private void LoadMarry_sentimentConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        if (rTextAsset == null)
        {
            return;
        }
        mConfigDicMarrySentiment.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        List<TbXmlNode> Nodes = node.GetNodes("marry_sentiments/marry_sentiment");
        foreach (TbXmlNode xtree in Nodes)
        {
            MarrySentimentItem item = new MarrySentimentItem();
            item.ID = xtree.GetIntValue("ID", 0);
            item.BlessWord = xtree.GetStringValue("BlessWord", string.Empty);
            mConfigDicMarrySentiment[item.ID] = item;
        }
    }

    private void LoadMarry_miscellaneouConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        if (rTextAsset == null)
        {
            return;
        }
        mConfigDicMarryMiscellaneou.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        List<TbXmlNode> Nodes = node.GetNodes("marry_miscellaneous/marry_miscellaneou");
        foreach (TbXmlNode xtree in Nodes)
        {
            MarryMiscellaneouItem item = new MarryMiscellaneouItem();
            // ID is read as a long here, but the table is keyed by the int MarryType below.
            item.ID = xtree.GetLongValue("ID", 0);
            item.MarryType = xtree.GetIntValue("MarryType", 0);
            item.NpcPosition = StringParseUntil.ParseStr2Vec3(xtree.GetStringValue("NpcPosition", string.Empty));
            item.SceneId = xtree.GetIntValue("SceneId", 0);
            item.ForceDivorceMoneyType = xtree.GetIntValue("ForceDivorceMoneyType", 0);
            item.ForceDivorceMoneyNum = xtree.GetIntValue("ForceDivorceMoneyNum", 0);
            item.Value = xtree.GetIntValue("Value", 0);
            item.Level = xtree.GetIntValue("Level", 0);
            // One row per MarryType is kept, so GetMarryMiscellaneouItem expects a MarryType
            // value.
            mConfigDicMarryMiscellaneou[item.MarryType] = item;
        }
    }

    private void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset rTextAsset = o as TextAsset;
        if (rTextAsset == null)
        {
            return;
        }
        mConfigDic.Clear();
        TbXmlDocument readXml = TbXml.Load(rTextAsset.bytes);
        TbXmlNode node = readXml.docNode;
        List<TbXmlNode> Nodes = node.GetNodes("marry_rewards/marry_reward");
        foreach (TbXmlNode xtree in Nodes)
        {
            MarryItem item = new MarryItem();
            // ID and RewardId are read as long, while MarryType stays a string on this row type.
            item.ID = xtree.GetLongValue("ID", 0);
            item.MarryTypeDec = xtree.GetStringValue("MarryTypeDec", string.Empty);
            item.RewardId = xtree.GetLongValue("RewardId", 0);
            item.MarryType = xtree.GetStringValue("MarryType", string.Empty);
            mConfigDic[item.ID] = item;
        }
    }

    /// <summary>
    /// Returns null when the ID is absent or the reward asset has not loaded.
    /// </summary>
    public static MarryItem GetItem(long id)
    {
        MarryItem item = null;
        mConfigDic.TryGetValue(id, out item);
        return item;
    }

    /// <summary>
    /// The id is a MarryType value, because that is the key the miscellaneous loader uses.
    /// </summary>
    public static MarryMiscellaneouItem GetMarryMiscellaneouItem(int id)
    {
        MarryMiscellaneouItem t1 = null;
        mConfigDicMarryMiscellaneou.TryGetValue(id, out t1);
        return t1;
    }

    public static MarryfireworksItem GetMarryfireworksItem(int id)
    {
        MarryfireworksItem t1 = null;
        mConfigDicMarryfireworks.TryGetValue(id, out t1);
        return t1;
    }

    /// <summary>
    /// The id is an NPC number, not the row ID.
    /// </summary>
    public static MarrynpcItem GetMarrynpcItem(int id)
    {
        MarrynpcItem t1 = null;
        mConfigDicMarrynpcs.TryGetValue(id, out t1);
        return t1;
    }

    public static MarrySentimentItem GetMarrySentimentItem(int id)
    {
        MarrySentimentItem t1 = null;
        mConfigDicMarrySentiment.TryGetValue(id, out t1);
        return t1;
    }

    /// <summary>
    /// Builds a new list of the sentiment IDs on each call, in the dictionary's enumeration order.
    /// Changing the list leaves the table untouched, and it is empty until the sentiment asset
    /// loads.
    /// </summary>
    public static List<int> GetMarrySentimentItemList()
    {
        var list = new List<int>();
        foreach(var key in mConfigDicMarrySentiment.Keys)
        {
            list.Add(key);
        }
        return list;
    }

    /// <summary>
    /// Returns the shared list itself, not a copy.
    /// </summary>
    public static List<MarryDrink> GetMarryDrinkList()
    {
        return mConfigMarryDrinkList;
    }
}
