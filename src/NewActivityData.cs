/*
 * Loads the seven-day activity tables: per-task reward rules and star-count awards. Init requests
 * both assets. One callback fills mNewActivityRewardItemDic, keyed by TaskIndex, and the other
 * fills mNewActivityStarItemDic, keyed by ID. The getters read these dictionaries either by key or
 * as new lists of their values.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class NewActivityData : IConfigData
{
    /// <summary>
    /// Keyed by TaskIndex, not by the row's ID.
    /// </summary>
    public static Dictionary<int, NewActivityRewardItem> mNewActivityRewardItemDic = new Dictionary<int, NewActivityRewardItem>();
    public static Dictionary<int, NewActivityStarItem> mNewActivityStarItemDic = new Dictionary<int, NewActivityStarItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "seven_day_activity_rule"), LoadNewActivityRewardItemComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "seven_day_activity_star_award"), LoadNewActivityStarItemComplete, null, ".bytes", false);
    }

    void LoadNewActivityRewardItemComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mNewActivityRewardItemDic.Clear();
        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        var xmlNodeData = xmlNodeRoot.GetNodes("seven_day_activity_rules/seven_day_activity_rule");
        foreach (var xmlNode in xmlNodeData)
        {
            NewActivityRewardItem item = new NewActivityRewardItem();
            item.ID = xmlNode.GetIntValue("ID", 0);
            // Several fields take other attribute names: Day from IndexDay, GetStar from AwardStar
            // and linkID from LinkID.
            item.Day = xmlNode.GetIntValue("IndexDay", 0);
            item.TaskIndex = xmlNode.GetIntValue("TaskIndex", 0);
            item.TaskName = xmlNode.GetStringValue("TaskName", string.Empty);
            item.GetStar = xmlNode.GetIntValue("AwardStar", 0);
            item.Condition = xmlNode.GetStringValue("Condition", string.Empty);
            item.AwardItem = xmlNode.GetStringValue("AwardItem", string.Empty);
            item.linkID = xmlNode.GetIntValue("LinkID", 0);

            // A repeated TaskIndex overwrites the earlier row, so the last row with that index
            // wins.
            mNewActivityRewardItemDic[item.TaskIndex] = item;
        }
    }

    void LoadNewActivityStarItemComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mNewActivityStarItemDic.Clear();
        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        var xmlNodeData = xmlNodeRoot.GetNodes("seven_day_activity_star_awards/seven_day_activity_star_award");
        foreach (var xmlNode in xmlNodeData)
        {
            NewActivityStarItem item = new NewActivityStarItem();
            item.ID = xmlNode.GetIntValue("ID", 0);
            item.Stars = xmlNode.GetIntValue("Stars", 0);
            item.RewardID = xmlNode.GetStringValue("RewardID", string.Empty);

            // A repeated ID keeps the first row and skips later ones, the opposite of the reward
            // table's rule.
            if (!mNewActivityStarItemDic.ContainsKey(item.ID))
                mNewActivityStarItemDic[item.ID] = item;
        }
    }

    public static NewActivityStarItem GetNewActivityStarItem(int ID)
    {
        NewActivityStarItem mNewActivityStarItem = null;
        // Returns null for an unknown ID or before the star asset has been parsed.
        if (mNewActivityStarItemDic.TryGetValue(ID, out mNewActivityStarItem))
            return mNewActivityStarItem;
        return null;
    }

    /// <summary>
    /// Builds a new list on each call in dictionary enumeration order; adding to or removing from
    /// it leaves the dictionary unchanged, but the items are the same objects.
    /// </summary>
    public static List<NewActivityStarItem> GetNewActivityStarListItem()
    {
        List<NewActivityStarItem> newActivityStarItemList;
        newActivityStarItemList = new List<NewActivityStarItem>();
        foreach (NewActivityStarItem item in mNewActivityStarItemDic.Values)
        {
            newActivityStarItemList.Add(item);
        }
        return newActivityStarItemList;
    }

    /// <summary>
    /// The argument is matched against the TaskIndex key, e.g. a row with ID 7 and TaskIndex 3 is
    /// found by passing 3.
    /// </summary>
    public static NewActivityRewardItem GetNewActivityRewardItem(int ID)
    {
        NewActivityRewardItem mNewActivityRewardItem = null;
        if (mNewActivityRewardItemDic.TryGetValue(ID, out mNewActivityRewardItem))
            return mNewActivityRewardItem;
        return null;
    }

    /// <summary>
    /// Same copying rule as the star list: a new list each call that shares its item objects with
    /// the dictionary.
    /// </summary>
    public static List<NewActivityRewardItem> GetNewActivityRewardListItem()
    {
        List<NewActivityRewardItem> newActivityRewardItemList;
        newActivityRewardItemList = new List<NewActivityRewardItem>();
        foreach (NewActivityRewardItem item in mNewActivityRewardItemDic.Values)
        {
            newActivityRewardItemList.Add(item);
        }
        return newActivityRewardItemList;
    }
}
