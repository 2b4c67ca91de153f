/*
 * Loads the vip_right table into mItemDic, one VipRightItem per ID, with a later row replacing an
 * earlier one. Each item holds a per-VIP-level cap on how many can be bought and a list of price
 * tiers keyed by purchase count. The static queries read that dictionary: the VIP level is clamped
 * to the cap list, prices are picked through GetIndex, and unknown IDs fall back to 0, or to 10000
 * for the cost.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;
[LuaCallCSharp]
[Hotfix]
public class VipRightData : IConfigData
{
    public static Dictionary<int, VipRightItem> mItemDic = new Dictionary<int, VipRightItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "vip_right", LoadConfigComplete, null, ".bytes");
    }

    void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;
        mItemDic.Clear();
        TbXmlDocNode doc = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> mNodes = doc.GetNodes("vip_rights/vip_right");
        foreach (TbXmlNode node in mNodes)
        {
            int id = node.GetIntValue("ID", 0);

            VipRightItem item = new VipRightItem();
            item.ID = id;
            item.Name = node.GetStringValue("Name", string.Empty);
            item.CapitalType = node.GetIntValue("CapitalType", 0);
            item.ExchangeValue = node.GetIntValue("ExchangeValue", 0);
            string tempConfig = node.GetStringValue("ValueArray", string.Empty);
            // ValueArray must be comma-separated integers; an empty or non-numeric entry makes
            // int.Parse throw and stops the load.
            string[] configArray = tempConfig.Split(',');
            item.vipCount = new List<int>();
            for (int i=0;i<configArray.Length;i++)
            {
                item.vipCount.Add(int.Parse(configArray[i]));
            }
            item.exchangeTypeDic = new List<CustKeyValue>();
            // Format is key,value pairs joined by ';'. A missing column gives the single tier
            // (0,0), so every count costs 0; each pair needs both parts for sstr[1] to exist.
            var str = node.GetStringValue("ExchangeCosts", "0,0");
            var cosstlist=str.Split(';');
            for (int i=0;i<cosstlist.Length;i++)
            {
                var sstr=cosstlist[i].Split(',');
                CustKeyValue info = new CustKeyValue();
                info.key = int.Parse(sstr[0]);
                info.value = int.Parse(sstr[1]);
                item.exchangeTypeDic.Add(info);
            }

            mItemDic[id] = item;
        }
    }
    //获得vip兑换个数
    public static int GetCost(int id, int count)
    {
        if (mItemDic.ContainsKey(id))
        {
            VipRightItem item = mItemDic[id];
            return GetIndex(count, item.exchangeTypeDic);
        }
        return 10000;
    }

    //获取当前vip等级能够兑换最大个数
    public static int GetBuyMaxCount(int id, int vipLv)
    {
        if (mItemDic.ContainsKey(id))
        {
            VipRightItem item = mItemDic[id];
            // Levels past the end of the list use its last entry: with caps [5,10,20], vipLv 1
            // gives 10 and vipLv 7 gives 20.
            if (item.vipCount.Count <= vipLv)
            {
                return item.vipCount[item.vipCount.Count - 1];
            }
            else
            {
                return item.vipCount[vipLv];
            }
        }
        return 0;
    }

    //获取兑换类型
    public static int GetBuyCostType(int id)
    {
        if (mItemDic.ContainsKey(id))//兑换类型
        {
            VipRightItem item = mItemDic[id];
            return item.CapitalType;

        }
        return 0;
    }

    public static bool GetVipItemInfo(int id, int vipLv, int buyc, out int maxbuyCount, 
        out int costValue, out int costType, out int income)
    {
        // Returns false and zeroes all outputs for an unknown ID; otherwise fills them the same
        // way GetBuyMaxCount, GetCost and GetBuyCostType do.
        if (mItemDic.ContainsKey(id))
        {
            VipRightItem item = mItemDic[id];
            if (item.vipCount.Count <= vipLv)
            {
                maxbuyCount = item.vipCount[item.vipCount.Count - 1];
            }
            else
            {
                maxbuyCount = item.vipCount[vipLv];
            }

            costValue = GetIndex(buyc, item.exchangeTypeDic);
            costType = item.CapitalType;
            income = item.ExchangeValue;
            return true;
        }
        maxbuyCount = 0;
        costValue = 0;
        costType = 0;
        income = 0;
        return false;
    }

    /// <summary>
    /// Each tier applies from its key up to the next tier's key. With tiers
    /// (1,10),(3,20),(5,40): count 4 gives 20 because item[2].key 5 &gt; 4, count 6 gives 40, and
    /// count 2 gives 10. An empty list returns 10000.
    /// </summary>
    static int GetIndex(int count, List<CustKeyValue> item)
    {
        for (int i = 0; i < item.Count; i++)
        {
            if (item.Count == 1)
            {
                return item[0].value;
            }
            // With tiers (1,10),(3,20),(5,40) and count 3, all tests fail at i=0 because
            // item[1].key 3 is not above 3, then at i=1 item[2].key 5 > 3 returns 20. Count 0
            // returns 10 at i=0, so counts below the first key use the first tier.
            if (i + 1 < item.Count && item[i + 1].key > count)
            {
                return item[i].value;
            }
            if (item[item.Count - 1].key < count)
            {
                return item[item.Count - 1].value;
            }
            if (item[i].key >= count)
            {
                return item[i].value;
            }
        }
        return 10000;
    }
}
[LuaCallCSharp]
[Hotfix]
public class VipRightItem
{
    public int ID;
    /// <summary>
    /// Price tiers in the order read from ExchangeCosts; GetIndex walks them in list order.
    /// </summary>
    public List<CustKeyValue> exchangeTypeDic;//<购买顺序，价格>

    public string Name;//物品名称
    public int CapitalType;//价格类型
    /// <summary>
    /// Indexed by VIP level; GetBuyMaxCount clamps higher levels to the last entry.
    /// </summary>
    public List<int> vipCount;//vip允许数量集合  
    public int ExchangeValue;//可购买物品数量
}
