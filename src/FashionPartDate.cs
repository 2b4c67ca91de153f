/*
 * Loads the fashion_part config and indexes each fashion_part node two ways: by subId, and by job
 * and then part into lists of items. As with the jewelry data, the loaded flag is set only in the
 * callback, so Init requests the asset until it arrives and lookups return null or false before
 * then. Collider size falls back to 0.2 on each axis when the parsed size is zero.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FashionPartData
{
    public static Dictionary<int, FashionPartItem> mFashionDic = new Dictionary<int, FashionPartItem>();
    public static Dictionary < int, Dictionary < int, List < FashionPartItem >>> mFashionSubPartsDic = new Dictionary<int, Dictionary<int, List<FashionPartItem>>>();
    private static bool fashionJewelryDataLoaded = false;

    public static void Init()
    {
        if (fashionJewelryDataLoaded)
            return;

        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "fashion_part", LoadFashionDataComplete);
    }

    public static bool DataLoaded()
    {
        return fashionJewelryDataLoaded;
    }

    static void LoadFashionDataComplete(UnityEngine.Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
            return;
        fashionJewelryDataLoaded = true;
        var tbXmlNode = TbXml.Load(asset.bytes).docNode;
        var nodes = tbXmlNode.GetNodes("fashion_parts/fashion_part");
        foreach (var node in nodes)
        {
            // subId is read as a byte, so keys range from 0 to 255. A repeated subId overwrites
            // the earlier entry in mFashionDic, but both rows are still added to the job/part
            // lists.
            byte subId = node.GetByteValue("subId", 0);
            FashionPartItem item = new FashionPartItem();
            item.subId = subId;
            item.job = node.GetByteValue("job", 0);
            item.part = node.GetByteValue("part", 0);
            item.path = node.GetStringValue("path", string.Empty);
            item.child = node.GetByteValue("children", 0);
            item.colliderOff = StringParseUntil.ParseStr2Vec3(node.GetStringValue("colliderOff", string.Empty));
            item.colliderRot= StringParseUntil.ParseStr2Vec3(node.GetStringValue("colliderRot", string.Empty));
            Vector3 size = StringParseUntil.ParseStr2Vec3(node.GetStringValue("colliderSize", string.Empty));
            // A parsed size equal to zero is replaced, e.g. colliderSize "0,0,0" becomes (0.2,
            // 0.2, 0.2).
            if (size == Vector3.zero)
                size = new Vector3(0.2f, 0.2f, 0.2f);
            item.colliderSize = size;
            mFashionDic[subId] = item;

            // Creates the job map or the part list on first sight, so each (job, part) pair has
            // one list that grows in file order.
            if (!mFashionSubPartsDic.ContainsKey(item.job))
            {
                mFashionSubPartsDic[item.job] = new Dictionary<int, List<FashionPartItem>>();
                mFashionSubPartsDic[item.job][item.part] = new List<FashionPartItem>();
            }
            else if(!mFashionSubPartsDic[item.job].ContainsKey(item.part))
            {
                mFashionSubPartsDic[item.job][item.part] = new List<FashionPartItem>();
            }
            mFashionSubPartsDic[item.job][item.part].Add(item);
        }
    }

    public static FashionPartItem GetPartItemByID(int partID)
    {
        FashionPartItem item = null;
        if (mFashionDic.TryGetValue(partID, out item))
            return item;
        return null;
    }

    public static List<FashionPartItem> GetSubPartsByJobAndPart(int job,int part)
    {
        // Both keys are checked before indexing to avoid KeyNotFoundException. The stored list
        // itself is returned, or null when either job or part is unknown.
        if (mFashionSubPartsDic.ContainsKey(job) && mFashionSubPartsDic[job].ContainsKey(part))
            return mFashionSubPartsDic[job][part];
        return null;
    }

    /// <summary>
    /// mFashionDic holds one item per subId, so this checks whether that item's job matches; the
    /// scan is linear over all entries.
    /// </summary>
    public static bool CanUse(byte jID, int job)
    {
        foreach (var data in mFashionDic)
        {
            if (data.Value.subId == jID && data.Value.job == job)
            {
                return true;
            }
        }
        return false;
    }
}

[Hotfix]
[LuaCallCSharp]
public class FashionPartItem
{
    public int subId;
    public byte job;
    public byte part;
    public string path;
    public byte child;
    public Vector3 colliderOff;
    public Vector3 colliderSize;
    public Vector3 colliderRot;
}
