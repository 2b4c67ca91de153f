/*
 * Loads the vip_rule table into mItemDic keyed by ID, each row giving a name, a VIP level and a
 * pay value for one privilege; GetText returns the row for a key.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;
[LuaCallCSharp]
[Hotfix]
public class VipRuleData : IConfigData
{
    public static Dictionary<int, RuleItem> mItemDic = new Dictionary<int, RuleItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "vip_rule", LoadConfigComplete, null, ".bytes");
    }

    void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;
        mItemDic.Clear();
        TbXmlDocNode doc = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> mNodes = doc.GetNodes("vip_rules/vip_rule");
        foreach (TbXmlNode node in mNodes)
        {
            int id = node.GetIntValue("ID", 0);
            RuleItem item = new RuleItem();
            item.ID = id;
            item.Name = node.GetStringValue("Name", string.Empty);
            item.UnlockItemPackge = node.GetIntValue("UnlockItemPackge", 0);
            item.UnlockPay = node.GetIntValue("UnlockPay", 0);
            
            // A repeated ID replaces the earlier row, and a missing ID is stored under 0.
            mItemDic[id] = item;
        }
    }

    /// <summary>
    /// Returns the whole RuleItem despite the name, or null for an unknown key.
    /// </summary>
    public static RuleItem GetText(int key)
    {
        if (mItemDic.ContainsKey(key))
            return mItemDic[key];
        return null;
    }

    [LuaCallCSharp]
    [Hotfix]
    public class RuleItem
    {
        public int ID;
        public string Name;//物品名称
        public int UnlockItemPackge; // 解锁特权Vip等级
        public int UnlockPay;//解锁特权充值文本
    }
}
