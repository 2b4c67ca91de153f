/*
 * Loads four strength-guide tables from binary XML config assets into static lookup dictionaries
 * and answers queries against them. Init requests each asset, and each completion callback clears
 * and rebuilds only its own dictionary. The four tables therefore fill independently, and a lookup
 * made before its table arrives finds nothing. The power-level table is nested: level-interval
 * keys map to items whose child dictionaries are keyed by power-interval strings, and
 * GetEvaluationLevel resolves a level and a power by scanning those "min,max" keys. The strategy
 * table is grouped by type, then subtype, then a list of entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;


[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongData : IConfigData
{
    /// <summary>
    /// Keyed by the LevelInterval string. It must hold two comma-separated integers as an inclusive
    /// "min,max" range so that the range scans below can parse it.
    /// </summary>
    public static Dictionary<string, StrongEvaluationItem> mStrongEvaluationItemDic = new Dictionary<string, StrongEvaluationItem>();
    /// <summary>
    /// Keyed by the row ID, which GetStrongPowerDec looks up by level.
    /// </summary>
    public static Dictionary<int, StrongPowerStr> mStrongPowerStrDic = new Dictionary<int, StrongPowerStr>();
    /// <summary>
    /// Keyed by the row's Type value, not its ID, so a later row with the same Type replaces the
    /// earlier one.
    /// </summary>
    public static Dictionary<int, StrongTypeItem> mStrongTypeItemDic = new Dictionary<int, StrongTypeItem>();
    /// <summary>
    /// Keyed by Type; each entry groups its rows by SubType.
    /// </summary>
    public static Dictionary<int, StrongStrategyItem> mStrongStrategyItemDic = new Dictionary<int, StrongStrategyItem>();

    /// <summary>
    /// Each request names its own completion callback, and none of the callbacks depends on another
    /// having run first.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "strong_power_level", Loadstrong_power_levelComplete, obj: null, extension: ".bytes", is_meta: false);
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "strong_power_str", Loadstrong_power_strComplete, obj: null, extension: ".bytes", is_meta: false);
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "strong_type", Loadstrong_typeComplete, obj: null, extension: ".bytes", is_meta: false);
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "strong_strategy", LoadStrong_strategyComplete, obj: null, extension: ".bytes", is_meta: false);
    }
    /// <summary>
    /// Rows sharing a Type and SubType are collected into one list in file order. Decs1 comes from
    /// the first row of each Type and Decs2 from the first row of each SubType, so those columns on
    /// later rows are ignored.
    /// </summary>
    private static void LoadStrong_strategyComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        // A failed or non-text load returns before the Clear below, so the previous contents stay
        // in place.
        if (textAsset == null)
            return;

        mStrongStrategyItemDic.Clear();

        var doc = TbXml.Load(textAsset.bytes);

        var docNode = doc.docNode;

        var strongStrategyNodes = docNode.GetNodes("strong_strategys/strong_strategy");

        foreach (var strongStrategyNode in strongStrategyNodes)
        {
            var type = strongStrategyNode.GetIntValue("Type", 0);

            // The group and its subtype dictionary are created only on the first row of this Type,
            // so later rows land in the existing group.
            if (!mStrongStrategyItemDic.ContainsKey(type))
            {
                mStrongStrategyItemDic[type] = new StrongStrategyItem();

                mStrongStrategyItemDic[type].Type = strongStrategyNode.GetIntValue("Type", 0);
                mStrongStrategyItemDic[type].Decs1 = strongStrategyNode.GetStringValue("Decs1", string.Empty);
                mStrongStrategyItemDic[type].mStrongStrategySubItemDic = new Dictionary<int, StrongStrategySubItem>();
            }

            var strongStrategyItem = mStrongStrategyItemDic[type];

            var subType = strongStrategyNode.GetIntValue("SubType", 0);

            if (!strongStrategyItem.mStrongStrategySubItemDic.ContainsKey(subType))
            {
                strongStrategyItem.mStrongStrategySubItemDic[subType] = new StrongStrategySubItem();

                strongStrategyItem.mStrongStrategySubItemDic[subType].Decs2 = strongStrategyNode.GetStringValue("Decs2", string.Empty);
                strongStrategyItem.mStrongStrategySubItemDic[subType].SubType = strongStrategyNode.GetIntValue("SubType", 0);
                strongStrategyItem.mStrongStrategySubItemDic[subType].mStrategyItemList = new List<StrategyItem>();
            }

            var strongStrategySubItem = strongStrategyItem.mStrongStrategySubItemDic[subType];

            // Every row adds one entry, even when its ID repeats an earlier one.
            StrategyItem strategyItem = new StrategyItem();
            strategyItem.ID = strongStrategyNode.GetIntValue("ID", 0);
            strategyItem.Star = strongStrategyNode.GetIntValue("Star", 0);
            strategyItem.linkID = strongStrategyNode.GetIntValue("linkID", 0);
            strategyItem.ItemID = strongStrategyNode.GetIntValue("ItemID", 0);

            strongStrategySubItem.mStrategyItemList.Add(strategyItem);
        }
    }
    private static void Loadstrong_typeComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
            return;

        mStrongTypeItemDic.Clear();

        var doc = TbXml.Load(textAsset.bytes);

        var docNode = doc.docNode;

        var strongPowerStrNodes = docNode.GetNodes("strong_types/strong_type");

        foreach (var strongPowerStrNode in strongPowerStrNodes)
        {
            StrongTypeItem strongPowerStr = new StrongTypeItem();
            strongPowerStr.ID = strongPowerStrNode.GetIntValue("ID", 0);
            strongPowerStr.Type = strongPowerStrNode.GetIntValue("Type", 0);
            strongPowerStr.linkId = strongPowerStrNode.GetIntValue("linkId", 0);

            // Plain indexer assignment, so a duplicate Type overwrites instead of throwing.
            mStrongTypeItemDic[strongPowerStr.Type] = strongPowerStr;
        }
    }
    private static void Loadstrong_power_strComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
            return;

        mStrongPowerStrDic.Clear();

        var doc = TbXml.Load(textAsset.bytes);

        var docNode = doc.docNode;

        var strongPowerStrNodes = docNode.GetNodes("strong_power_strs/strong_power_str");

        foreach (var strongPowerStrNode in strongPowerStrNodes)
        {
            StrongPowerStr strongPowerStr = new StrongPowerStr();
            strongPowerStr.ID = strongPowerStrNode.GetIntValue("ID", 0);
            strongPowerStr.PowerStr = strongPowerStrNode.GetStringValue("PowerStr", string.Empty);

            mStrongPowerStrDic[strongPowerStr.ID] = strongPowerStr;
        }
    }
    /// <summary>
    /// The first row of each LevelInterval becomes the stored parent and keeps its ID. Later rows
    /// with the same interval add only a child, keyed by PowerInterval. For example, rows ("1,30",
    /// "0,999") and ("1,30", "1000,4999") give one parent with two children. A repeated
    /// PowerInterval within one level interval replaces the earlier child.
    /// </summary>
    private static void Loadstrong_power_levelComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
            return;

        mStrongEvaluationItemDic.Clear();

        var doc = TbXml.Load(textAsset.bytes);

        var docNode = doc.docNode;

        var strongPowerLevelNodes = docNode.GetNodes("strong_power_levels/strong_power_level");

        foreach (var strongPowerLevelNode in strongPowerLevelNodes)
        {
            StrongEvaluationItem strongPowerLevel = new StrongEvaluationItem();
            strongPowerLevel.ID = strongPowerLevelNode.GetIntValue("ID", 0);
            strongPowerLevel.LevelInterval = strongPowerLevelNode.GetStringValue("LevelInterval", string.Empty);
            if (!mStrongEvaluationItemDic.ContainsKey(strongPowerLevel.LevelInterval))
            {
                mStrongEvaluationItemDic[strongPowerLevel.LevelInterval] = strongPowerLevel;
                strongPowerLevel.mStrongEvaluationChildItemDic = new Dictionary<string, StrongEvaluationChildItem>();

                StrongEvaluationChildItem item = new StrongEvaluationChildItem();
                item.PowerEvaluation = strongPowerLevelNode.GetIntValue("PowerEvaluation", 0);
                item.PowerInterval = strongPowerLevelNode.GetStringValue("PowerInterval", string.Empty);
                item.RecommendPower = strongPowerLevelNode.GetIntValue("RecommendPower", 0);

                strongPowerLevel.mStrongEvaluationChildItemDic[item.PowerInterval] = item;
            }
            else
            {
                // This is the parent stored by the first row of the interval; the new row's ID and
                // item object are discarded.
                var strongEvaluationItem = mStrongEvaluationItemDic[strongPowerLevel.LevelInterval];

                StrongEvaluationChildItem item = new StrongEvaluationChildItem();
                item.PowerEvaluation = strongPowerLevelNode.GetIntValue("PowerEvaluation", 0);
                item.PowerInterval = strongPowerLevelNode.GetStringValue("PowerInterval", string.Empty);
                item.RecommendPower = strongPowerLevelNode.GetIntValue("RecommendPower", 0);

                strongEvaluationItem.mStrongEvaluationChildItemDic[item.PowerInterval] = item;
            }
        }
    }
    /// <summary>
    /// Returns the first key whose inclusive range contains the level, in dictionary enumeration
    /// order, so with overlapping ranges it returns whichever comes first. For example, level 35
    /// against key "30,39" parses 30 and 39 and matches, since 30 &lt;= 35 &lt;= 39. Returns
    /// string.Empty when no range holds the level.
    /// </summary>
    private static string GetStrongEvaluationItemDicKey(int level)
    {
        foreach (var key in mStrongEvaluationItemDic.Keys)
        {
            // Expects exactly "min,max"; a key without a comma has no second element for array[1].
            var array = key.Split(',');
            var key_min_level = GameTools.IntParse(array[0]);
            var key_max_level = GameTools.IntParse(array[1]);
            if (key_min_level <= level && level <= key_max_level)
            {
                return key;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// Works in two stages: the level picks the level-interval group, then the power picks a child
    /// whose inclusive PowerInterval holds it. Returns null when either stage finds nothing. For
    /// example, level 35 with power 1200 selects group "30,39" and then child "1000,4999".
    /// </summary>
    public static StrongEvaluationChildItem GetEvaluationLevel(int level, long power)
    {
        var custom_key = GetStrongEvaluationItemDicKey(level);

        StrongEvaluationItem strongEvaluationItem = null;

        if (!mStrongEvaluationItemDic.TryGetValue(custom_key, out strongEvaluationItem))
            return null;

        foreach (var key in strongEvaluationItem.mStrongEvaluationChildItemDic.Keys)
        {
            var array = key.Split(',');
            // The bounds are parsed as int and widened to long for the comparison with power.
            long min_power = GameTools.IntParse(array[0]);
            long max_power = GameTools.IntParse(array[1]);
            if (min_power <= power && power <= max_power)
            {
                return strongEvaluationItem.mStrongEvaluationChildItemDic[key];
            }
        }
        return null;
    }
    /// <summary>
    /// Returns string.Empty rather than null when no row has this ID.
    /// </summary>
    public static string GetStrongPowerDec(int level)
    {
        StrongPowerStr strongPowerStr = null;

        if (mStrongPowerStrDic.TryGetValue(level, out strongPowerStr))
        {
            return strongPowerStr.PowerStr;
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns null when no row had this Type.
    /// </summary>
    public static StrongTypeItem GetStrongTypeItem(int type)
    {
        StrongTypeItem strongType = null;

        if (mStrongTypeItemDic.TryGetValue(type, out strongType))
        {
            return strongType;
        }

        return null;
    }
    /// <summary>
    /// Returns null when either the type or the subtype under it is missing.
    /// </summary>
    public static StrongStrategySubItem GetStrongStrategySubItem(int type,int subType)
    {
        StrongStrategyItem strongStrategy = null;

        if (mStrongStrategyItemDic.TryGetValue(type, out strongStrategy))
        {
            StrongStrategySubItem strongStrategySub = null; 
            if(strongStrategy.mStrongStrategySubItemDic.TryGetValue(subType, out strongStrategySub))
            {
                return strongStrategySub;
            }
        }

        return null;
    }
}
/// <summary>
/// 战力等级自定义
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongEvaluationItem
{
    public int ID;
    //等级区间
    public string LevelInterval;

    /// <summary>
    /// Keyed by "min,max" PowerInterval strings and filled from every row sharing this item's
    /// LevelInterval.
    /// </summary>
    public Dictionary<string, StrongEvaluationChildItem> mStrongEvaluationChildItemDic;
}
/// <summary>
/// 战力等级
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongEvaluationChildItem
{
    //评价
    public int PowerEvaluation;
    //战力区间
    public string PowerInterval;
    //推行战力
    public int RecommendPower;
}


[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongPowerStr
{
    public int ID;
    //战力描述
    public string PowerStr;
}

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongTypeItem
{
    public int ID;
    //类型
    public int Type;
    //关联编号
    public int linkId;
}

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongStrategyItem
{
    public int Type;
    public string Decs1;
    /// <summary>
    /// Built by the loader, where the first row of each SubType fixes its Decs2.
    /// </summary>
    public Dictionary<int, StrongStrategySubItem> mStrongStrategySubItemDic;
}

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrongStrategySubItem
{
    public int SubType;
    public string Decs2;
    /// <summary>
    /// Holds one entry per config row, in file order.
    /// </summary>
    public List<StrategyItem> mStrategyItemList;
}

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class StrategyItem
{
    public int ID;
    public int linkID;
    public int Star;
    public int ItemID;

}
