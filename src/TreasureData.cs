/*
 * Loads three treasure-related binary XML configs into static dictionaries and provides lookups
 * over them. Init requests all three assets at once, and each completion callback clears its own
 * dictionary before refilling it, so the tables load independently and in any order. Use-condition
 * rows are keyed by item id, while dog action and dog state rows are keyed by their long ID.
 * TreasureDogActionData picks an entry by distance band and then draws a random action, text id
 * and cooldown from it, while TreasureDogStateData only carries tuning values.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class TreasureData : IConfigData
{
    /// <summary>
    /// Keyed by ItemId rather than the row ID; a later row for the same item replaces the earlier
    /// one.
    /// </summary>
    public static Dictionary<int, TreasureUseConditionData> mTreasureUseConditionDataList = new Dictionary<int, TreasureUseConditionData>();
    public static Dictionary<long, TreasureDogActionData> mTreasureDogActionDataList = new Dictionary<long, TreasureDogActionData>();
    public static Dictionary<long, TreasureDogStateData> mTreasureDogStateDataList = new Dictionary<long, TreasureDogStateData>();
    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "treasure_use_condition", LoadTreasureUseConditionDataComplete, null, ".bytes", true);
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "treasure_dog_action", LoadTreasureDogActionDataComplete, null, ".bytes", true);
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "treasure_dog_state", LoadTreasureDogStateDataComplete, null, ".bytes", true);
    }

    /// <summary>
    /// This is an instance method, unlike the other two callbacks, but it fills the same static
    /// dictionary.
    /// </summary>
    public void LoadTreasureUseConditionDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mTreasureUseConditionDataList.Clear();
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("treasure_use_conditions/treasure_use_condition");
        foreach (TbXmlNode node in nodes)
        {
            TreasureUseConditionData info = new TreasureUseConditionData();
            info.ID = node.GetLongValue("ID", 0);
            info.ItemId = node.GetIntValue("ItemId", 0);
            info.NeedPeople = node.GetIntValue("NeedPeople", 0);
            mTreasureUseConditionDataList[info.ItemId] = info;
        }
    }

    public static TreasureUseConditionData GetTreasureUseConditionData(int itemid)
    {
        TreasureUseConditionData info = null;
        if (mTreasureUseConditionDataList.TryGetValue(itemid, out info))
        {
            return info;
        }
        return null;
    }

    public static void LoadTreasureDogActionDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mTreasureDogActionDataList.Clear();
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("treasure_dog_actions/treasure_dog_action");
        foreach (TbXmlNode node in nodes)
        {
            TreasureDogActionData info = new TreasureDogActionData();
            info.ID = node.GetLongValue("ID", 0);
            info.DistanceMin= node.GetFloatValue("DistanceMin", 0);
            info.DistanceMax = node.GetFloatValue("DistanceMax", 0);
            // Action is a comma-separated list of ints. For example, "3,,5" splits into "3", ""
            // and "5"; the empty piece is skipped, so Action becomes [3, 5]. An empty attribute
            // gives an empty list, and a non-numeric piece makes int.Parse throw FormatException.
            string[] actionList = node.GetStringValue("Action", string.Empty).Split(',');
            info.Action = new List<int>();
            foreach (var action in actionList)
            {
                if (action == string.Empty)
                    continue;
                info.Action.Add(int.Parse(action));
            }
            // Text is parsed the same way into a list of int ids.
            string[] probabilityList = node.GetStringValue("Text", string.Empty).Split(',');
            info.Text = new List<int>();
            foreach (var probability in probabilityList)
            {
                if (probability == string.Empty)
                    continue;
                info.Text.Add(int.Parse(probability));
            }
            info.DuringTime = node.GetFloatValue("DuringTime", 0);
            info.CDMin = node.GetFloatValue("CDMin", 0);
            info.CDMax = node.GetFloatValue("CDMax", 0);
            info.IsOnce = node.GetIntValue("IsOnce", 0);
            mTreasureDogActionDataList[info.ID] = info;
        }
    }

    /// <summary>
    /// Returns the first entry, in dictionary enumeration order, whose inclusive band covers the
    /// distance. With overlapping bands the choice depends on that order, and the result is null
    /// when no band matches.
    /// </summary>
    public static TreasureDogActionData GetDogActionDataByDistance(float distance)
    {
        foreach (var dog in mTreasureDogActionDataList.Values)
        {
            if (dog.CheckIsInDistance(distance))
            {
                return dog;
            }
        }

        return null;
    }

    public static void LoadTreasureDogStateDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mTreasureDogStateDataList.Clear();
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("treasure_dog_states/treasure_dog_state");
        foreach (TbXmlNode node in nodes)
        {
            TreasureDogStateData info = new TreasureDogStateData();
            info.ID = node.GetLongValue("ID", 0);
            info.MoveSpeed1 = node.GetFloatValue("MoveSpeed1", 0);
            info.RoleDistance1 = node.GetFloatValue("RoleDistance1", 0);
            info.RoleDistance2 = node.GetFloatValue("RoleDistance2", 0);
            info.WaitPlayerTime = node.GetFloatValue("WaitPlayerTime", 0);
            info.GoPlayerTime = node.GetFloatValue("GoPlayerTime", 0);
            info.SearchStayWaitTime = node.GetFloatValue("SearchStayWaitTime", 0);
            info.SearchStayTime = node.GetFloatValue("SearchStayTime", 0);
            info.SearchMoveSpeed = node.GetFloatValue("SearchMoveSpeed", 0);
            info.SearchSlowWaitTime = node.GetFloatValue("SearchSlowWaitTime", 0);
            info.SearchSlowTime = node.GetFloatValue("SearchSlowTime", 0);

            mTreasureDogStateDataList[info.ID] = info;
        }
    }

    /// <summary>
    /// The int id widens to long to match the dictionary key; the result is null when the id is
    /// absent.
    /// </summary>
    public static TreasureDogStateData GetDogStateData(int id)
    {
        TreasureDogStateData info = null;
        if (mTreasureDogStateDataList.TryGetValue(id, out info))
        {
            return info;
        }
        return null;
    }
}

/// <summary>
/// A use-condition row; TreasureData stores it under ItemId.
/// </summary>
public class TreasureUseConditionData
{
    public long ID;
    public int ItemId;
    public int NeedPeople;

    public TreasureUseConditionData()
    {

    }
}

/// <summary>
/// One dog action row covering a distance band, with candidate action and text ids and a cooldown
/// range.
/// </summary>
public class TreasureDogActionData
{
    public long ID;
    public float DistanceMin;
    public float DistanceMax;
    public List<int> Action;
    public List<int> Text;
    public float DuringTime;
    public float CDMin;
    public float CDMax;
    public int IsOnce;

    public TreasureDogActionData()
    {

    }

    /// <summary>
    /// Both bounds are inclusive: with DistanceMin 2 and DistanceMax 5, distances 2 and 5 match
    /// while 5.1 does not.
    /// </summary>
    public bool CheckIsInDistance(float distance)
    {
        if (DistanceMin <= distance && distance <= DistanceMax)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// UnityEngine.Random.Range with float arguments can return either bound, so CDMin 1 and CDMax
    /// 3 give a value from 1 to 3 inclusive.
    /// </summary>
    public float GetRandomCd()
    {
        return UnityEngine.Random.Range(CDMin, CDMax);
    }

    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so with 3 actions the index is 0,
    /// 1 or 2. An empty Action list gives index 0, and the indexing throws.
    /// </summary>
    public int GetActionId()
    {
        int index = UnityEngine.Random.Range(0, Action.Count);
        return Action[index];
    }

    /// <summary>
    /// Draws from Text the same way as GetActionId and likewise needs at least one entry.
    /// </summary>
    public int GetTextId()
    {
        int index = UnityEngine.Random.Range(0, Text.Count);
        return Text[index];
    }
}

/// <summary>
/// Movement and timing values for the dog, stored by TreasureData under ID.
/// </summary>
public class TreasureDogStateData
{
    public long ID;
    public float MoveSpeed1;
    public float RoleDistance1;
    public float RoleDistance2;
    public float WaitPlayerTime;
    public float GoPlayerTime;
    public float SearchStayWaitTime;
    public float SearchStayTime;
    public float SearchMoveSpeed;
    public float SearchSlowWaitTime;
    public float SearchSlowTime;

    public TreasureDogStateData()
    {

    }
}
