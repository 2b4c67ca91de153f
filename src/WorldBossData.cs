/*
 * Loads the world boss, boss nationality and mail link config assets and parses each into a static
 * lookup table that the static getters read. Init requests world_boss and mail_config. The
 * nationality file is requested only from the world boss callback, so nationality lookups stay
 * empty until world_boss has loaded. Each callback clears its own table before parsing, and
 * duplicate IDs go unreported: a later row with the same key replaces the earlier one.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless)]
[CSharpCallLua]
public class WorldBossData : IConfigData
{
    /// <summary>
    /// Static tables are shared by every instance and filled only by the load callbacks.
    /// </summary>
    public static Dictionary<int, WorldBossItem> mWorldBossDic = new Dictionary<int, WorldBossItem>();
    public static Dictionary<int, WorldBossNationalityItem> mWorldBossNationalityDic = new Dictionary<int, WorldBossNationalityItem>();
    /// <summary>
    /// Keyed by the string ID attribute; rows lacking an ID share one key, and the last of them
    /// wins.
    /// </summary>
    public static Dictionary<string, MailConfItem> mMailConfItemDic = new Dictionary<string, MailConfItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "world_boss"), LoadWorldBossComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "mail_config"), LoadMailConfigComplete, null, ".bytes");
    }

    /// <summary>
    /// Returns early without clearing when the asset is not a TextAsset, so any earlier entries are
    /// kept.
    /// </summary>
    void LoadMailConfigComplete(Object o, object obj)
    {
        TextAsset dataBytes = o as TextAsset;
        if (dataBytes == null)
            return;

        mMailConfItemDic.Clear();
        // 解析xml数据
        TbXmlDoc doc = TbXml.Load(dataBytes.bytes);
        TbXmlNode tagNode = doc.docNode;
        List<TbXmlNode> mDetailNodeList = tagNode.GetNodes("mail_configs/mail_config");
        foreach (TbXmlNode subTagNode in mDetailNodeList)
        {
            MailConfItem item = new MailConfItem();
            item.ID = subTagNode.GetStringValue("ID", string.Empty);
            item.LinkDecs = subTagNode.GetStringValue("LinkDecs", string.Empty);
            item.Link = subTagNode.GetStringValue("Link", string.Empty);
            // Indexer assignment rather than Add, so a repeated ID overwrites the earlier row
            // instead of throwing.
            mMailConfItemDic[item.ID] = item;
        }
    }

    void LoadWorldBossComplete(Object o, object obj)
    {
        TextAsset dataBytes = o as TextAsset;
        if (dataBytes == null)
            return;

        mWorldBossDic.Clear();
        // 解析xml数据
        TbXmlDoc doc = TbXml.Load(dataBytes.bytes);
        TbXmlNode tagNode = doc.docNode;

        List<TbXmlNode> mDetailNodeList = tagNode.GetNodes("world_bosss/world_boss");
        foreach (TbXmlNode subTagNode in mDetailNodeList)
        {
            AddWorldBossData(subTagNode);
        }

        // Chained here so that the nationality table loads after the boss table; if world_boss
        // yields no TextAsset, this request is never made.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "world_boss_nationality"), LoadWorldBossNationalityComplete, null, ".bytes");
    }

    void LoadWorldBossNationalityComplete(Object o, object obj)
    {
        TextAsset dataBytes = o as TextAsset;
        if (dataBytes == null)
            return;

        mWorldBossNationalityDic.Clear();
        // 解析xml数据
        TbXmlDoc doc = TbXml.Load(dataBytes.bytes);
        TbXmlNode tagNode = doc.docNode;

        List<TbXmlNode> mDetailNodeList = tagNode.GetNodes("world_boss_nationalitys/world_boss_nationality");
        foreach (TbXmlNode subTagNode in mDetailNodeList)
        {
            AddWorldBossNationalityData(subTagNode);
        }
    }

    static void AddWorldBossData(TbXmlNode node)
    {
        WorldBossItem item = new WorldBossItem();
        item.ID = node.GetIntValue("ID", 0);
        item.BossId = node.GetIntValue("BossId", 0);
        item.BossName = node.GetStringValue("BossName", string.Empty);
        item.BossLevel = node.GetIntValue("BossLevel", 0);
        item.BossType = node.GetIntValue("BossType", 0);
        item.BossIcon = node.GetStringValue("BossIcon", string.Empty);
        item.Nationality = node.GetIntValue("Nationality", 0);
        item.BirthDecs = node.GetStringValue("BirthDecs", string.Empty);
        item.CVName = node.GetStringValue("CVName", string.Empty);
        item.BossInfo = node.GetStringValue("BossInfo", string.Empty);
        item.Condition = node.GetStringValue("Condition", string.Empty);
        item.TitleName = node.GetStringValue("TitleName", string.Empty);
        item.Model = node.GetStringValue("Model", string.Empty);
        // The Location attribute text is parsed into a Vector3; a missing attribute passes
        // string.Empty to the parser.
        item.Location = StringParseUntil.ParseStr2Vec3(node.GetStringValue("Location", string.Empty));
        item.LocationScene = node.GetIntValue("LocationScene", 0);
        item.AwardID = node.GetStringValue("AwardID", string.Empty);

        // A missing ID attribute defaults to 0, so such rows share key 0 and the last one wins.
        mWorldBossDic[item.ID] = item;

    }

    static void AddWorldBossNationalityData(TbXmlNode node)
    {
        WorldBossNationalityItem item = new WorldBossNationalityItem();
        item.ID = node.GetIntValue("ID", 0);
        item.NationalityName = node.GetStringValue("NationalityName", string.Empty);
        // Same overwrite rule as the boss table: the last row for an ID is kept.
        mWorldBossNationalityDic[item.ID] = item;
    }

    /// <summary>
    /// Copies the values into a new list, so callers can change the list without touching the
    /// table, though the items are shared. Order follows dictionary enumeration, which is not
    /// guaranteed to match file order.
    /// </summary>
    public static List<WorldBossItem> GetWorldBossItemList()
    {
        List<WorldBossItem> list = new List<WorldBossItem>();
        foreach (WorldBossItem item in mWorldBossDic.Values)
        {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Returns the live table, so a caller's changes alter what every getter sees.
    /// </summary>
    public static Dictionary<int, WorldBossItem> GetWorldBossItemDic()
    {
        return mWorldBossDic;
    }

    /// <summary>
    /// TryGetValue leaves item null for an absent ID, so the result is null rather than an
    /// exception.
    /// </summary>
    public static WorldBossItem GetWorldBossItem(int id)
    {
        WorldBossItem item = null;
        mWorldBossDic.TryGetValue(id, out item);
        return item;
    }

    /// <summary>
    /// Same copy semantics as GetWorldBossItemList.
    /// </summary>
    public static List<WorldBossNationalityItem> GetWorldBossNationalityList()
    {
        List<WorldBossNationalityItem> list = new List<WorldBossNationalityItem>();
        foreach (WorldBossNationalityItem item in mWorldBossNationalityDic.Values)
        {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Live table, not a copy.
    /// </summary>
    public static Dictionary<int, WorldBossNationalityItem> GetWorldBossNationalityDic()
    {
        return mWorldBossNationalityDic;
    }

    /// <summary>
    /// Null when the ID is absent or the nationality file has not loaded yet.
    /// </summary>
    public static WorldBossNationalityItem GetWorldBossNationalityItem(int id)
    {
        WorldBossNationalityItem item = null;
        mWorldBossNationalityDic.TryGetValue(id, out item);
        return item;
    }

    /// <summary>
    /// Returns null for an unknown ID; a null id makes TryGetValue throw ArgumentNullException.
    /// </summary>
    public static MailConfItem ByIdGetMailConfItem(string id)
    {
        MailConfItem item = null;
        if (mMailConfItemDic.TryGetValue(id, out item))
        {
            return item;
        }
        return null;
    }
}


/// <summary>
/// One world boss row as built by AddWorldBossData from attributes of the same names, with
/// string.Empty or 0 passed as defaults.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class WorldBossItem
{
    public int ID;
    public int BossId;
    public string BossName;
    public int BossLevel;
    public int BossType;
    public string BossIcon;
    public int Nationality;
    public string BirthDecs;
    public string CVName;
    public string BossInfo;
    public string Condition;
    public string TitleName;
    public string Model;
    public Vector3 Location;
    public int LocationScene;
    public string AwardID;
}


[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class WorldBossNationalityItem
{
    public int ID;
    public string NationalityName;
}

/// <summary>
/// One mail_config row, stored in the table under its string ID.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class MailConfItem
{
    public string ID;
    public string LinkDecs;
    public string Link;
}
