/*
 * Reads the ninja_retrieve config into a static dictionary of BackInfo keyed by activity id. Each
 * row's packed string columns are parsed into spend entries, an item price and ten level brackets.
 * Lookups then find an activity by id, the first activity with positive exp, or the bracket that
 * covers a given level. Init starts the load, and every lookup returns null until the callback has
 * run.
 */
using UnityEngine;
using System.Collections.Generic;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class BackRewardData : IConfigData
{
    public static Dictionary<int, BackInfo> mBackRewardData = new Dictionary<int, BackInfo>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "ninja_retrieve"), LoadBackRewardComplete);
    }

    /// <summary>
    /// An instance method, yet it writes the static dictionary shared by all instances.
    /// </summary>
    void LoadBackRewardComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        // Cleared only after the asset check, so a failed load keeps earlier data; the Add below
        // throws on a repeated ActID.
        mBackRewardData.Clear();

        var root = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;

        var mPropList = root.GetNodes("ninja_retrieves/ninja_retrieve");
        foreach (var prop in mPropList)
        {
            BackInfo info = new BackInfo();
            info.actId = prop.GetIntValue("ActID");
            info.name = prop.GetStringValue("ActivityName");
            info.times = prop.GetIntValue("Time");   
            info.towerCheck = prop.GetIntValue("TowerCheck");
            info.towerDec = prop.GetIntValue("TowerRewardDecrease");
            info.exp = prop.GetIntValue("Exp");
            info.getCapital = prop.GetIntValue("GetCapital") == 1;

            // Spend is read only for activities with positive exp, the same test
            // GetBackBaseAreaInfo uses. The format is "type,count" pairs separated by ';', so
            // "1,0.5;2,3" gives two entries; any pair without exactly two parts is skipped.
            if (info.exp > 0)
            {
                string szSpendList = prop.GetStringValue("Spend");
                string[] szSpend = szSpendList.Split(';');
                foreach (var str in szSpend)
                {
                    string[] arrSpend = str.Split(',');
                    if (arrSpend.Length == 2)
                    {
                        UnderSpend spend = new UnderSpend();
                        spend.type = GameTools.IntParse(arrSpend[0]);
                        spend.count = GameTools.FloatParse(arrSpend[1]);
                        info.spend.Add(spend);
                    }
                }
            }

            string szPrice = prop.GetStringValue("ItemPrice");
            string[] arrPrice = szPrice.Split(',');
            // ItemPrice must split into exactly two parts; otherwise both price fields stay 0.
            if (arrPrice.Length == 2)
            {
                info.itemPriceType = GameTools.IntParse(arrPrice[0]);
                info.itemPriceCount = GameTools.IntParse(arrPrice[1]);
            }

            // Always adds ten brackets, one per numbered column set whose name is built from the
            // prefix and i. A Level column that is not "min-max" leaves both bounds at 0, so that
            // bracket matches only level 0.
            for (int i = 1; i <= 10; ++i)
            {
                BackLevelInfo levelInfo = new BackLevelInfo();
                string szCol = GameTools.StringBuilder("Level", i);
                string szValue = prop.GetStringValue(szCol);
                string[] arrValue = szValue.Split('-');
                if (arrValue.Length == 2)
                {
                    levelInfo.minLevel = GameTools.IntParse(arrValue[0]);
                    levelInfo.maxLevel = GameTools.IntParse(arrValue[1]);
                }

                // Reward columns are read directly as longs. The two consume columns are
                // "type,count" and "id,count" pairs whose fields stay 0 when the pair is
                // malformed.
                szCol = GameTools.StringBuilder("CommonReward", i);
                levelInfo.commonReward = prop.GetLongValue(szCol);

                szCol = GameTools.StringBuilder("PerfectReward", i);
                levelInfo.perfectReward = prop.GetLongValue(szCol);

                szCol = GameTools.StringBuilder("CommonConsume", i);
                string szCost = prop.GetStringValue(szCol);
                string[] arrCost = szCost.Split(',');
                if (arrCost.Length == 2)
                {
                    levelInfo.commonCostType = GameTools.IntParse(arrCost[0]);
                    levelInfo.commonCostCount = GameTools.IntParse(arrCost[1]);
                }

                szCol = GameTools.StringBuilder("PerfectConsume", i);
                string szPerCost = prop.GetStringValue(szCol);
                string[] arrPerCost = szPerCost.Split(',');
                if (arrPerCost.Length == 2)
                {
                    levelInfo.perfectCostId = GameTools.LongParse(arrPerCost[0]);
                    levelInfo.perfectCostCount = GameTools.IntParse(arrPerCost[1]);
                }

                info.levelInfo.Add(levelInfo);
            }

            mBackRewardData.Add(info.actId, info);
        }
    }

    public static BackInfo GetBackInfo(int actId)
    {
        BackInfo outInfo;
        if (!mBackRewardData.TryGetValue(actId, out outInfo))
        {
            return null;
        }

        return outInfo;
    }

    /// <summary>
    /// Returns the first activity with exp above zero; if several qualify, the one returned depends
    /// on dictionary enumeration order.
    /// </summary>
    public static BackInfo GetBackBaseAreaInfo()
    {
        foreach (var item in mBackRewardData)
        {
            if (item.Value.exp > 0)
            {
                return item.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Scans brackets in column order with inclusive bounds and returns the first hit, so brackets
    /// 1-30 and 30-60 give the first one for level 30. Returns null when the activity is missing or
    /// no bracket covers the level.
    /// </summary>
    public static BackLevelInfo GetBackLevelInfo(int actId, int level)
    {
        BackInfo backInfo;
        if (!mBackRewardData.TryGetValue(actId, out backInfo))
        {
            return null;
        }

        for (int i = 0; i < backInfo.levelInfo.Count; ++i)
        {
            if (level >= backInfo.levelInfo[i].minLevel && level <= backInfo.levelInfo[i].maxLevel)
            {
                return backInfo.levelInfo[i];
            }
        }

        return null;
    }
}
public class BackLevelInfo
{
    public int minLevel;
    public int maxLevel;
    public int commonCostType;
    public int commonCostCount;
    public long perfectCostId;
    public int perfectCostCount;
    public long commonReward;
    public long perfectReward;
}

public class UnderSpend {

    public int type;
    public float count;

}


/// <summary>
/// Both lists are created with the object, so spend is empty rather than null for activities whose
/// exp is not positive.
/// </summary>
public class BackInfo
{
    public int actId;
    public string name;
    public int times;
    public int itemPriceType;
    public int itemPriceCount;
    public int towerCheck;
    public int towerDec;
    public bool getCapital;
    public int exp;
    public List<BackLevelInfo> levelInfo = new List<BackLevelInfo>();
    public List<UnderSpend> spend = new List<UnderSpend>();
}
