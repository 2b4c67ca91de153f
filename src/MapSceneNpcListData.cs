/*
 * NPC set for one scene, built by MapData.LoadMapScenesNpclistDataComplete. The constructor
 * creates the dictionary so that the loader can index into it directly, and both queries scan its
 * values.
 */
using System;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class MapSceneNpcListData
{
    public long ID;

    public string[] GroupId;

    public Dictionary<long, MapNpcData> MapNpcDataList;

    public MapSceneNpcListData()
    {
        this.MapNpcDataList = new Dictionary<long, MapNpcData>();
    }

    /// <summary>
    /// Matches keep the dictionary's enumeration order; an unmatched type gives an empty list.
    /// </summary>
    public List<MapNpcData> GetNpcListByType(int type)
    {
        List<MapNpcData> list = new List<MapNpcData>();
        foreach (MapNpcData current in this.MapNpcDataList.Values)
        {
            if (current.Type == type)
            {
                list.Add(current);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns each type once, in first-seen order, and logs the count on every call.
    /// </summary>
    public List<int> GetNpcListTypes()
    {
        List<int> list = new List<int>();
        foreach (MapNpcData current in this.MapNpcDataList.Values)
        {
            if (!list.Contains(current.Type))
            {
                list.Add(current.Type);
            }
        }
        LogManager.Instance.Log(new object[]
        {
            "list :" + list.Count
        });
        return list;
    }
}
