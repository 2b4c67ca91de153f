/*
 * Loads the world_refresh_location config and builds a static ID-keyed table of locations. Each
 * location has a scene id, a refresh object parameter and a list of points parsed from a packed
 * string. GetInfoByID looks up by key, while GetInfoByNpcID scans every entry for a matching
 * RefreshObjectParam1. A repeated ID is logged and the first entry is kept.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using TinyBinaryXml;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class WorldRefreshLocationData : IConfigData
{
    public static Dictionary<int, LocationInfo> mWorldLocateDic = new Dictionary<int, LocationInfo>();

    public override void Init()
    {
        //资源载入
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "world_refresh_location"), LoadDataComplete, null, ".bytes");
    }

    private void LoadDataComplete(Object o, object obj)
    {
        TextAsset dataBytes = o as TextAsset;
        if (dataBytes == null)
            return;

        mWorldLocateDic.Clear();
        // 解析xml数据
        TbXmlDoc doc = TbXml.Load(dataBytes.bytes);
        TbXmlNode tagNode = doc.docNode;
        List<TbXmlNode> mDetailNodeList = tagNode.GetNodes("Object/Property");
        foreach (TbXmlNode subTagNode in mDetailNodeList)
        {
            LocationInfo item = new LocationInfo();
            item.ID = subTagNode.GetIntValue("ID", 0);
            item.RefreshObjectParam1 = subTagNode.GetIntValue("RefreshObjectParam1", 0);
            item.SceneId = subTagNode.GetIntValue("SceneId", 0);
            item.LocationPoint = new List<PointData>();

            string locateStr = subTagNode.GetStringValue("LocationPoint", string.Empty);

            if (!string.IsNullOrEmpty(locateStr))
            {
                // Points are separated by ';' and each holds x,y,z,rotation separated by ','. For
                // example, "1,2,3,90;4,5,6,0" yields two points. A piece whose field count is not
                // 4, such as the empty piece after a trailing ';', is dropped without a log.
                string[] strArr = locateStr.Split(';');
                foreach (string str in strArr)
                {
                    string[] fields = str.Split(',');
                    if (fields.Length == 4)
                    {
                        PointData data = new PointData();
                        data.x = GameTools.FloatParse(fields[0]);
                        data.y = GameTools.FloatParse(fields[1]);
                        data.z = GameTools.FloatParse(fields[2]);
                        data.rotation = GameTools.FloatParse(fields[3]);
                        item.LocationPoint.Add(data);
                    }
                }
            }
            // Unlike the world boss tables, a duplicate keeps the first row and only logs the
            // later one.
            if(!mWorldLocateDic.ContainsKey(item.ID))
            { 
                mWorldLocateDic.Add(item.ID, item);
            }
            else
            {
                LogManager.Instance.LogError("config id is already exist, id is: "+item.ID);
            }
        }
    }

    public static LocationInfo GetInfoByID(int ID)
    {
        LocationInfo locationInfo = null;
        mWorldLocateDic.TryGetValue(ID, out locationInfo);
        return locationInfo;
    }

    public static LocationInfo GetInfoByNpcID(int NpcID)
    {
        LocationInfo locationInfo = null;
        // The loop has no early exit, so when several entries share the NPC id, the one enumerated
        // last is returned; dictionary order is not guaranteed to follow file order. Returns null
        // when none match.
        foreach(KeyValuePair<int, LocationInfo> tmpLocalInfo in mWorldLocateDic)
        {
            if(tmpLocalInfo.Value.RefreshObjectParam1 == NpcID)
            {
                locationInfo = tmpLocalInfo.Value;
            }
        }
        return locationInfo;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class LocationInfo
{
    public int ID;
    public int RefreshObjectParam1;
    public int SceneId;
    /// <summary>
    /// For parsed entries this is always a fresh list, left empty when the LocationPoint attribute
    /// is missing or empty.
    /// </summary>
    public List<PointData> LocationPoint;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class PointData
{
    public float x;
    public float y;
    public float z;
    public float rotation;
}
