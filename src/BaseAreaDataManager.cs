/*
 * Loads the base_area config asset and turns each Object/Property node into a BaseDataItemData
 * keyed by its ID, with the node's Site children added to its site list as BaseAreaSite entries.
 * Init only starts the load through IResManager. The lookups read mBaseAreaDic, which holds
 * nothing from this asset until LoadBaseAreaDataComplete has run, so callers must wait for that
 * callback before relying on GetBaseAreaDataById or GetDataCount.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using TinyBinaryXml;
using System;
using XLua;

/// <summary>
/// 基地配置 base_area.xml
/// </summary>
[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class BaseAreaDataManager : IConfigData
{
    /// <summary>
    /// Cached delegate handed to LoadAsset as the completion callback for the base_area asset.
    /// </summary>
    static private LoadComplete loadBaseAreaFunc = new LoadComplete(LoadBaseAreaDataComplete);

    /// <summary>
    /// 基地数据
    /// </summary>
    public static Dictionary<int, BaseDataItemData> mBaseAreaDic = new Dictionary<int, BaseDataItemData>();
    
    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "base_area", loadBaseAreaFunc);
    }

    /// <summary>
    /// A null or non-TextAsset result returns before the clear, so a failed load keeps whatever the
    /// table held before; only a real text asset clears and rebuilds it.
    /// </summary>
    private static void LoadBaseAreaDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mBaseAreaDic.Clear();

        TbXmlNode doc = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("Object/Property");

        foreach (TbXmlNode node in nodes)
        {
            BaseDataItemData baseData = new BaseDataItemData();
            baseData.id = node.GetIntValue("ID");
            baseData.minLevel = node.GetIntValue("MinLevel");
            baseData.maxLevel = node.GetIntValue("MaxLevel");

            List<TbXmlNode> sites = node.GetNodes("Site");
            if (sites != null)
            {
                foreach (TbXmlNode site in sites)
                {
                    BaseAreaSite createModule = new BaseAreaSite();
                    createModule.sceneId = site.GetIntValue("SceneId");
                    createModule.layer = site.GetIntValue("Layer");
                    createModule.award = site.GetStringValue("Award");
                    createModule.name = site.GetStringValue("Name");
                    createModule.minLevel = site.GetIntValue("MinLevel");
                    createModule.maxLevel = site.GetIntValue("MaxLevel");
                    createModule.imageName = site.GetStringValue("ImageName");
                    baseData.siteData.Add(createModule);
                }
            }

            // A repeated ID replaces the earlier entry, so the last node with that ID wins; for
            // example, two nodes with ID 3 leave only the second one and its sites.
            if (mBaseAreaDic.ContainsKey(baseData.id))
            {
                mBaseAreaDic[baseData.id] = baseData;
            }
            else
            {
                mBaseAreaDic.Add(baseData.id, baseData);
            }
        }
    }

    /// <summary>
    /// Returns null for an ID that was not loaded, and also for any call made before the load
    /// callback has filled the table.
    /// </summary>
    public static BaseDataItemData GetBaseAreaDataById(int id)
    {
        BaseDataItemData AwardData = null;
        if (mBaseAreaDic.TryGetValue(id, out AwardData))
        {
            return AwardData;
        }
        return null;
    }

    public static int GetDataCount()
    {
        return mBaseAreaDic.Count;
    }
}
