/*
 * Loads the fashion_jewelry config asset through IResManager and turns each fashion_jewelry node
 * into an item. Each item is kept in a list in file order and in a dictionary keyed by its Jewelry
 * value. The loaded flag is set only inside the callback, so Init keeps requesting the asset until
 * a TextAsset has arrived, and lookups return null, false or a zero vector before then. Per-job
 * collider offsets and rotations are stored as lists indexed by job minus one.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FashionJewelrysData 
{

    public static Dictionary<int, FashionJewelrysItem> mFashionDic = new Dictionary<int, FashionJewelrysItem>();
    public static List<FashionJewelrysItem> mAllFashionItem = new List<FashionJewelrysItem>();
    /// <summary>
    /// Set in the load callback once a TextAsset arrives, not when the load is requested.
    /// </summary>
    private static bool fashionJewelryDataLoaded = false;
    public static void Init()
    {
        if (fashionJewelryDataLoaded)
            return;

        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "fashion_jewelry", LoadFashionDataComplete);
    }

    public static bool DataLoaded()
    {
        return fashionJewelryDataLoaded;
    }

    static void LoadFashionDataComplete(UnityEngine.Object o, object obj)
    {
        var asset = o as TextAsset;
        // A non-text result leaves the flag false, so a later Init call requests the asset again.
        if (asset == null)
            return;
        fashionJewelryDataLoaded = true;
        var tbXmlNode = TbXml.Load(asset.bytes).docNode;
        var nodes = tbXmlNode.GetNodes("fashion_jewelrys/fashion_jewelry");
        foreach (var node in nodes)
        {
            int jewelryID = node.GetIntValue("Jewelry", 0);
            FashionJewelrysItem item = new FashionJewelrysItem();
            item.ID = jewelryID;
            item.Jobs = StringParseUntil.ParseStr2IntList(node.GetStringValue("Job", string.Empty), ',');
            item.ItemID = node.GetLongValue("ItemID",0);
            item.Part = node.GetIntValue("Part", 0);
            item.ModelID = node.GetStringValue("ModelID", string.Empty);
            item.IsWay = node.GetByteValue("IsWay", 0);

            // colliderOff holds one vector per segment separated by ';'. Segment order matters
            // because GetLocalPosition picks a segment by job minus one.
            string localPos = node.GetStringValue("colliderOff", string.Empty);
            item.localPos = new List<Vector3>();
            List<string> localPosList = StringParseUntil.ParseStr2List(localPos, ';');
            for (int i=0,count = localPosList.Count;i<count;i++)
            {
                item.localPos.Add(StringParseUntil.ParseStr2Vec3(localPosList[i]));
            }

            string localRot = node.GetStringValue("colliderRot", string.Empty);
            item.localRot = new List<Vector3>();
            List<string> localRotList = StringParseUntil.ParseStr2List(localRot, ';');
            for (int i = 0, count = localRotList.Count; i < count; i++)
            {
                item.localRot.Add(StringParseUntil.ParseStr2Vec3(localRotList[i]));
            }
            // The list keeps every node, but the dictionary keeps only the last node for a
            // repeated Jewelry value, so their counts can differ.
            mAllFashionItem.Add(item);
            mFashionDic[jewelryID] = item;
        }
    }

    public static FashionJewelrysItem GetJewelryItemByID(int jewelryID)
    {
        FashionJewelrysItem item = null;
        if (mFashionDic.TryGetValue(jewelryID, out item))
            return item;
        return null;
    }

    /// <summary>
    /// Keys equal item IDs, so this scan finds the same entry a lookup would. It returns true only
    /// when job appears in that entry's Jobs list, and false for an unknown ID.
    /// </summary>
    public static bool CanUse(int jID, int job)
    {
        foreach (var data in mFashionDic)
        {
            if (data.Value.ID == jID)
            {
                foreach(var j in data.Value.Jobs)
                {
                    if (j == job)
                        return true;
                }
            }
        }
        return false;
    }

    public static UnityEngine.Vector3 GetLocalPosition(int jID, int job)
    {
        FashionJewelrysItem item = null;
        if (mFashionDic.TryGetValue(jID, out item))
            return item.localPos[job-1];
        return Vector3.zero;
    }

    public static UnityEngine.Vector3 GetLocalRotation(int jID, int job)
    {
        FashionJewelrysItem item = null;
        if (mFashionDic.TryGetValue(jID, out item))
            return item.localRot[job - 1];
        return Vector3.zero;
    }

    public static List<FashionJewelrysItem> GetAllFashionJewelrysItems()
    {
        // Returns the static list instance itself, so changes made by a caller are seen by every
        // later reader.
        return mAllFashionItem;
    }
}

/// <summary>
/// Plain row filled by LoadFashionDataComplete; localPos and localRot hold one vector per job
/// position.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class FashionJewelrysItem
{
    public int ID;
    public List<int> Jobs;
    public long ItemID;
    public int Part;
    public string ModelID;
    public byte IsWay;
    public List<Vector3> localPos;
    public List<Vector3> localRot;
}
