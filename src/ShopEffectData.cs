/*
 * Loads shop effect thresholds from a binary XML config asset into a static dictionary keyed by
 * ID, and maps a count to a tier from 0 to 4. Init requests the asset through a load callback,
 * which clears and refills the dictionary, so GetID returns 0 and GetItem returns null until
 * loading has completed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ShopEffectData:IConfigData

{
    public static Dictionary<int, ShopEffect> mShopEffectDic = new Dictionary<int, ShopEffect>();
    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "shop_effect", LoadShopEffectComplete, null, ".bytes", false);
    }
    static void LoadShopEffectComplete(UnityEngine.Object o, System.Object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null) return;

        // Clearing before parsing lets a reload replace old entries, while a missing or non-text
        // asset returns early and keeps the previous data.
        mShopEffectDic.Clear();
        TbXmlNode root = TbXml.Load(ta.bytes).docNode;
        List<TbXmlNode> nodeList = root.GetNodes("shop_effects/shop_effect");

        foreach (TbXmlNode node in nodeList)
        {
            AddShopEffectData(node);
        }
    }

    static void AddShopEffectData(TbXmlNode node)
    {
        ShopEffect data = new ShopEffect();
        data.ID = node.GetIntValue("ID");
        data.Count1 = node.GetIntValue("Count1");
        data.Count2 = node.GetIntValue("Count2");
        data.Count3 = node.GetIntValue("Count3");
        data.Count4 = node.GetIntValue("Count4");
        // Indexer assignment means a duplicate ID keeps the last node's values instead of
        // throwing.
        mShopEffectDic[data.ID] = data;
    }
    /// <summary>
    /// With Count1=10, Count2=20, Count3=30: num 5 gives 1, 15 gives 2, 25 gives 3, and 30 or more
    /// gives 4, including values above Count4.
    /// </summary>
    public static int GetID(int capType, int num)
    {
        ShopEffect shopEffect = null;
        shopEffect = GetItem(capType);

        if(shopEffect == null)
        {
            return 0;
        }
        if (num < shopEffect.Count1)
        {
            return 1;
          
        }
        if(num <shopEffect.Count2 && num >= shopEffect.Count1)
        {
            return 2;
        }
        if (num>=shopEffect.Count2&&num<shopEffect.Count3)
        {
            return 3;
        }
        if(num>=shopEffect.Count3&&num<=shopEffect.Count4)
        {
            return 4;
        }
        return 4;
        
    }
    public static ShopEffect GetItem(int shopId)
    {
        ShopEffect item = null;
        if (mShopEffectDic.TryGetValue(shopId, out item))
        {
            return item;
        }
        else
        {
            return null;
        }
    }
    public void ala()
    {
        base.Init();

    }
}

        [Hotfix]
        [LuaCallCSharp(GenFlag.No)]
        public class ShopEffect
        {
        public int ID;
        public int Count1;
        public int Count2;
        public int Count3;
        public int Count4;
        }
