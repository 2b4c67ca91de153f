/*
 * Loads five guild PVX config tables from XML assets into static lookup dictionaries and answers
 * lookups from them. Init asks the resource manager for each asset and passes a separate
 * completion callback for each. Each callback casts the asset to a TextAsset, clears its
 * dictionary, parses the binary XML with TbXml and hands every row node to a matching Add method,
 * which builds an item and stores it by key. The Get methods only read those dictionaries, so they
 * return null (or 1 for awards) until the matching callback has run. All this state is static and
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class GuildPVXData : IConfigData
{
    /// <summary>
    /// Rows are keyed by Level, not Id, and a later row with the same Level replaces the earlier
    /// one.
    /// </summary>
    public static Dictionary<int, GuildPVXItem> mGuildPVXDataDic = new Dictionary<int, GuildPVXItem>();
    /// <summary>
    /// Keyed by the raw ID string, which holds either one level or a "low,high" range that
    /// GetAwardItem reads.
    /// </summary>
    public static Dictionary<string, GuildPVXAwardItem> mGuildPVXAwardDataDic = new Dictionary<string, GuildPVXAwardItem>();
    /// <summary>
    /// Positions keyed by TowerType.
    /// </summary>
    public static Dictionary<int, GuildPVXPointItem> mGuildPVXPointDataDic = new Dictionary<int, GuildPVXPointItem>();
    /// <summary>
    /// Keyed by SkillType rather than ID, so only the last skill row read for each type is kept.
    /// </summary>
    public static Dictionary<int, GuildPVXSkillItem> mGuildPVXSkillDataDic = new Dictionary<int, GuildPVXSkillItem>();

    public static Dictionary<int, GuildPVXSummonItem> mGuildPVXSummonDataDic = new Dictionary<int, GuildPVXSummonItem>();

    public override void Init()
    {
       // Each load has its own callback and each callback fills a separate dictionary, so the
       // order in which they complete does not matter.
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "tower_build_level_info"), LoadGuildPVXDataComplete);
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "tower_guildPVXAward"), LoadGuildPVXAwardDataComplete);
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "tower_defence_born_info"), LoadGuildPVXPointDataComplete);
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "tower_defence_item_skill_info"), LoadGuildPVXSkillDataComplete);
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "tower_guildPVXSummonPartner"), LoadGuildPVXSummonDataComplete);
    }
    private void LoadGuildPVXSummonDataComplete(UnityEngine.Object o, object obj)
    {
        // Anything that is not a TextAsset, including a null result, returns early and leaves the
        // previous summon entries in place.
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        // Clearing before parsing makes a repeat load replace the table instead of merging into
        // it.
        mGuildPVXSummonDataDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("guildPVXSummonPartners/guildPVXSummonPartner");


        foreach (TbXmlNode node in arry)
        {
            AddGuildPVXSummonDataData(node);
        }
    }

    private static void AddGuildPVXSummonDataData(TbXmlNode node)
    {
        GuildPVXSummonItem t = new GuildPVXSummonItem();
        t.PartnerId = node.GetIntValue("PartnerId");
        t.SkillId = node.GetIntValue("SkillId");//魔技ID
        // The indexer assignment means a duplicate PartnerId overwrites the earlier row rather
        // than throwing.
        mGuildPVXSummonDataDic[t.PartnerId] = t;
    }

    private static void LoadGuildPVXDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        mGuildPVXDataDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("tower_build_level_infos/tower_build_level_info");
        foreach(TbXmlNode node in arry)
        {
            AddGuildPVXDataData(node);
        }
    }
    private static void LoadGuildPVXAwardDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        mGuildPVXAwardDataDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("guildPVXAwards/guildPVXAward");
        foreach (TbXmlNode node in arry)
        {
            AddGuildPVXAwardDataData(node);
        }
    }
    private static void LoadGuildPVXPointDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        mGuildPVXPointDataDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("tower_defence_born_infos/tower_defence_born_info");
        foreach (TbXmlNode node in arry)
        {
            AddGuildPVXPointDataData(node);
        }
    }
    private static void LoadGuildPVXSkillDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        mGuildPVXSkillDataDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("tower_defence_item_skill_infos/tower_defence_item_skill_info");
        foreach (TbXmlNode node in arry)
        {
            AddGuildPVXSkillDataData(node);
        }
    }
    
    private static void AddGuildPVXSkillDataData(TbXmlNode node)
    {
        GuildPVXSkillItem t = new GuildPVXSkillItem();
        t.ID = node.GetIntValue("ID");//Id
        t.SkillType = node.GetIntValue("SkillType");//技能类型
        t.SkillId = node.GetIntValue("SkillId");//技能ID
        t.SkillIcon = node.GetStringValue("SkillIcon");//技能Icon
        // Stored under SkillType, so GetSkillItem must be called with a skill type, not the row
        // ID.
        mGuildPVXSkillDataDic[t.SkillType] = t;
    }
    private static void AddGuildPVXPointDataData(TbXmlNode node)
    {
        GuildPVXPointItem t = new GuildPVXPointItem();
        t.TowerType = node.GetIntValue("TowerType");//类型
        t.Pos = StringParseUntil.ParseStr2Vec3(node.GetStringValue("Pos"));//坐标
        mGuildPVXPointDataDic[t.TowerType] = t;
    }
    
    private static void AddGuildPVXAwardDataData(TbXmlNode node)
    {
        GuildPVXAwardItem t = new GuildPVXAwardItem();
        t.AwardNum = node.GetIntValue("AwardNum");//奖励数量
        t.ID = node.GetStringValue("ID");//奖励等级
        // ID is kept as a string because it may be a comma-separated level range such as "5,10".
        mGuildPVXAwardDataDic[t.ID] = t;
    }

    private static void AddGuildPVXDataData(TbXmlNode node)
    {
        GuildPVXItem t = new GuildPVXItem();
        t.Id = node.GetIntValue("Id");
        t.Level = node.GetIntValue("Level");
        // The value is read as an int and widened to the float UpHp field.
        t.UpHp = node.GetIntValue("UpHp");//提升HP
        t.AddSkill = node.GetIntValue("AddSkill");//增加魔技
        t.UpgradeGoodsNum = node.GetIntValue("UpgradeGoodsNum");//改建材
        // Keyed by Level so GetItem can take a building level directly.
        mGuildPVXDataDic[t.Level] = t;
    }

    public static GuildPVXItem GetItem(int Level)
    {
        GuildPVXItem t = null;
        if (mGuildPVXDataDic.TryGetValue(Level , out t))
        {
            return t;
        }
        return null;
    }

    /// <summary>
    /// Returns the award count for a level by scanning every award key. A one-part key matches that
    /// exact level, and a two-part key "low,high" matches levels in that inclusive range. For key
    /// "5,10" and Level 7, 5 &lt;= 7 &lt;= 10 holds, so that row's AwardNum is returned. The first
    /// matching key in enumeration order wins, so overlapping ranges depend on that order. A
    /// non-numeric part makes int.Parse throw.
    /// </summary>
    public static int GetAwardItem(int Level)
    {
        foreach (string key in mGuildPVXAwardDataDic.Keys)
        {
            string[] s = key.Split(',');
            if (s.Length == 1)
            {
                if (Level == int.Parse(s[0]))
                {
                    return mGuildPVXAwardDataDic[key].AwardNum;
                }
            }
            else
            {
                // Parts after the second are ignored.
                if (int.Parse(s[0]) <= Level && Level <= int.Parse(s[1]))
                {
                    return mGuildPVXAwardDataDic[key].AwardNum;
                }
            }
        }

        // With no match, or before the award table has loaded, the count falls back to 1.
        return 1;
    }

    /// <summary>
    /// The argument is matched against TowerType keys, and the method returns null when the key is
    /// absent.
    /// </summary>
    public static GuildPVXPointItem GetPointItem(int Level)
    {
        GuildPVXPointItem t = null;
        if (mGuildPVXPointDataDic.TryGetValue(Level, out t))
        {
            return t;
        }
        return null;
    }

    public static GuildPVXSkillItem GetSkillItem(int skillType)
    {
        GuildPVXSkillItem t = null;
        if (mGuildPVXSkillDataDic.TryGetValue(skillType, out t))
        {
            return t;
        }
        return null;
    }

    /// <summary>
    /// Returns null when the partner has no summon row or the table has not loaded yet.
    /// </summary>
    public static GuildPVXSummonItem GetSummonItem(int partnerId)
    {
        GuildPVXSummonItem t = null;
        if (mGuildPVXSummonDataDic.TryGetValue(partnerId, out t))
        {
            return t;
        }
        return null;
    }


}
/// <summary>
/// One row of the tower build level table, built by AddGuildPVXDataData.
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class GuildPVXItem
{
    public int Id;
    public int Level;
    public float UpHp;
    public int AddSkill;
    public int UpgradeGoodsNum;

}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class GuildPVXAwardItem
{
    public string ID;
    public int AwardNum;
}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class GuildPVXPointItem
{
    public int TowerType;
    public Vector3 Pos;
}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class GuildPVXSkillItem
{
    public int ID;
    public int SkillType;
    public int SkillId;
    public string SkillIcon;


}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class GuildPVXSummonItem
{
    public int PartnerId;
    public int SkillId;
}
