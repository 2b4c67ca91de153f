/*
 * Loads award definitions from the award config once into a static dictionary keyed by ID and
 * answers lookups by id. Init skips the load after a successful one. GetAwardItem returns null
 * when the id is absent, including before the callback has filled the dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AwardData
{
    public static Dictionary<int, AwardItem> mAwardDic = new Dictionary<int, AwardItem>();

    /// <summary>
    /// Set only when a non-null TextAsset arrives, just before parsing; a failed load leaves it
    /// false, so a later Init tries again.
    /// </summary>
    static bool awardDataLoaded = false;

    public static bool AwardDataLoaded()
    {
        if (awardDataLoaded)
        {
            return true;
        }

        return false;
    }

    public static void Init()
    {
        if (awardDataLoaded)
        {
            return;
        }

        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "award"), LoadAwardDataComplete);
    }

    static void LoadAwardDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
        {
            return;
        }

        awardDataLoaded = true;

        var root = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;

        var propList = root.GetNodes("Object/Property");
        foreach (var prop in propList)
        {
            int ID = prop.GetIntValue("ID");
            AwardItem awardItem = new AwardItem();
            awardItem.Name = prop.GetStringValue("Name");
            awardItem.Kind = prop.GetIntValue("Kind");
            awardItem.Exp = prop.GetIntValue("Exp");
            awardItem.Money = prop.GetIntValue("Money");

            awardItem.DefaultItemList = prop.GetStringValue("DefaultItemList");
            awardItem.SelectItemList = prop.GetStringValue("SelectItemList");
            awardItem.HeroicPoint = prop.GetStringValue("HeroicPoint");
            awardItem.TitleID = prop.GetStringValue("TitleID");
            awardItem.HuntPoint = prop.GetIntValue("HuntPoint");
            awardItem.RenownList = prop.GetStringValue("RenownList");

            // Assigns through the indexer, so a repeated ID replaces the earlier entry instead of
            // throwing; the dictionary is never cleared.
            mAwardDic[ID] = awardItem;
        }
    }

    public static AwardItem GetAwardItem(int awardId)
    {
        AwardItem outItem = null;
        if (mAwardDic.TryGetValue(awardId, out outItem))
        {
            return outItem;
        }

        return null;
    }
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class AwardItem
{
    public string Name;
    public int Kind;
    public int Exp;
    public int Money;

    /// <summary>
    /// These fields keep the raw column text; nothing here parses them.
    /// </summary>
    public string DefaultItemList;
    public string SelectItemList;
    public string HeroicPoint;
    public string TitleID;

    public int HuntPoint;
    public string RenownList;
}
