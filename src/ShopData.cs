/*
 * Holds shop rows in a private static dictionary keyed by the string ID column and serves them by
 * id or as the whole dictionary. LoadShopItemComplete parses Shop/Shop nodes into ShopItem
 * objects, splitting list columns on commas and reading five star-up counts into a fixed array.
 * Init has an empty body and starts no load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShopData
{
    private static Dictionary<string, ShopItem> mShopDic = new Dictionary<string, ShopItem>();

    private static bool mShopDataLoaded = false;
    public static bool ShopDataLoaded()
    {
        if(mShopDataLoaded)
        {
            return true;
        }
        return false;
    }

    public static void Init()
    {  
    }

    /// <summary>
    /// A missing or non-text asset returns early and adds nothing.
    /// </summary>
    static void LoadShopItemComplete(UnityEngine.Object o, object obj)
    {
    	TextAsset textAsset = o as TextAsset;
    	if (textAsset == null)
    		return;

    	TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
    	List<TbXmlNode> xmlNodes = rootNode.GetNodes("Shop/Shop");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShopItem shop = new ShopItem();
            shop.id = node.GetStringValue("ID");
            shop.name = node.GetStringValue("Name");
            shop.chip_id = node.GetStringValue("ChipId");
            shop.need_count = node.GetIntValue("ChipCount", 999);
            shop.level = node.GetIntValue("Level", 0);
            shop.star = node.GetIntValue("Star", 0);
            shop.stage = node.GetIntValue("Stage", 0);
            shop.maxLevel = node.GetIntValue("MaxLevel", 0);
            // MaxStar is stored as (MaxStar - 1) * 11, so 5 becomes 44, 1 becomes 0 and 0 becomes
            // -11.
            shop.maxStar = (node.GetIntValue("MaxStar", 0) - 1) * 11;
            shop.maxStage = node.GetIntValue("MaxStage", 0);
            shop.quality = node.GetIntValue("Quality", 0);
            shop.type = node.GetIntValue("Type", 0);
            shop.icon = node.GetStringValue("headPic");
            shop.level_pack = node.GetStringValue("LevelPack");
            shop.star_pack = node.GetStringValue("StarPack");
            shop.stage_pack = node.GetStringValue("StagePack");

            string jiban_id = node.GetStringValue("FetterList");
            // String.Split on an empty FetterList yields one empty string rather than an empty
            // array, while 7,9 yields two entries.
            shop.jiban_id = jiban_id.Split(',');

            // Always five slots, filled from StarUpCount1 to StarUpCount5 in order.
            shop.upstar_chip = new int[5];
            shop.upstar_chip[0] = node.GetIntValue("StarUpCount1", 0);
            shop.upstar_chip[1] = node.GetIntValue("StarUpCount2", 0);
            shop.upstar_chip[2] = node.GetIntValue("StarUpCount3", 0);
            shop.upstar_chip[3] = node.GetIntValue("StarUpCount4", 0);
            shop.upstar_chip[4] = node.GetIntValue("StarUpCount5", 0);

            string skill_id = node.GetStringValue("skillList");
            shop.skill_id = skill_id.Split(',');

            // Add throws ArgumentException on a repeated ID, and the dictionary is never cleared
            // before parsing.
            mShopDic.Add(shop.id, shop);
        }
    }

    /// <summary>
    /// Returns null for an unknown id, while a null id makes TryGetValue throw
    /// ArgumentNullException.
    /// </summary>
    public static ShopItem GetPartner(string id)
    {
        ShopItem shop;
        if (mShopDic.TryGetValue(id, out shop))
        {
            return shop;
        }
        return null;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy.
    /// </summary>
    public static Dictionary<string, ShopItem> GetPartnerDic()
    {
        return mShopDic;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShopItem
{
    public string id;
    public string name;
    public string chip_id;
    public int need_count;
    public int level;
    public int star;
    public int stage;
    public int maxLevel;
    public int maxStar;
    public int maxStage;
    public int quality;
    public int type;
    public string icon;
    public string level_pack;
    public string star_pack;
    public string stage_pack;

    public string[] jiban_id;
    public string[] skill_id;
    public int[] upstar_chip;
}
