/*
 * Loads four binary XML configs into static lookup tables: map display properties, scene
 * comparisons with their marker points, big-map positions, and per-scene NPC lists. Init starts
 * all four loads, and each completion callback clears and refills only its own table, so they do
 * not depend on one another or on the order in which they finish. The scene-comparison and
 * NPC-list tables also store each row under every ID in its GroupId list, so one object answers
 * for several keys. Every getter returns null for an unknown key, and also before its callback has
 * run, because the tables start empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class MapData : IConfigData
{
    /// <summary>
    /// Keyed by mapId and filled only by LoadMapDataComplete.
    /// </summary>
    private static Dictionary<string, MapPrperty> mMapDic = new Dictionary<string, MapPrperty>();

    /// <summary>
    /// Keyed by scene ID and by every group ID of a row, so several keys can point at one
    /// MapSceneNpcListData.
    /// </summary>
    public static Dictionary<long, MapSceneNpcListData> mMapSceneNpcListDataList = new Dictionary<long, MapSceneNpcListData>();

    /// <summary>
    /// Keyed by the row ID string and by each GroupId string, so several keys can share one
    /// SceneIdComparision.
    /// </summary>
    private static Dictionary<string, SceneIdComparision> mSceneNpcDic = new Dictionary<string, SceneIdComparision>();

    /// <summary>
    /// Keyed by the row ID; each value holds all SpecialPoint items of that row.
    /// </summary>
    private static Dictionary<string, MapBigData> mMapBigItemDic = new Dictionary<string, MapBigData>();

    /// <summary>
    /// Each of the four requests names its own file and callback, so removing one affects only the
    /// table that callback fills.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[]
        {
            ResourcesDefine.mConfigPath,
            "mapproperty"
        }), new LoadComplete(this.LoadMapDataComplete), null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[]
        {
            ResourcesDefine.mConfigPath,
            "sceneidcomparision"
        }), new LoadComplete(MapData.LoadSceneIdComparisionComplete), null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[]
        {
            ResourcesDefine.mConfigPath,
            "map_big_positon"
        }), new LoadComplete(MapData.LoadMapBigPosition), null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[]
        {
            ResourcesDefine.mConfigPath,
            "map_scenes_npclist"
        }), new LoadComplete(MapData.LoadMapScenesNpclistDataComplete), null, ".bytes", false);
    }

    private void LoadMapDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        // A null result, or an asset that is not a TextAsset, leaves the previous table untouched.
        if (!(textAsset == null))
        {
            MapData.mMapDic.Clear();
            // Every float attribute goes through float.Parse, so a missing attribute (empty
            // string) throws and aborts the rest of the load. Parsing uses the invariant culture, so
            // '.' is the decimal separator on every device.
            foreach (TbXmlNode current in TbXml.Load(textAsset.bytes).docNode.GetNodes("mappropertys/mapproperty"))
            {
                MapPrperty mapPrperty = new MapPrperty();
                mapPrperty.MapId = current.GetStringValue("mapId", string.Empty);
                mapPrperty.MapName = current.GetStringValue("name", string.Empty);
                mapPrperty.MaxScale = float.Parse(current.GetStringValue("maxScale", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.MinScale = float.Parse(current.GetStringValue("minScale", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.OriScale = float.Parse(current.GetStringValue("oriScale", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.MapOffsetX = float.Parse(current.GetStringValue("offsetX", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.MapOffsetY = float.Parse(current.GetStringValue("offsetY", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.MapViewSize = float.Parse(current.GetStringValue("viewSize", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.AncherX = float.Parse(current.GetStringValue("ancherX", string.Empty), CultureInfo.InvariantCulture);
                mapPrperty.AncherY = float.Parse(current.GetStringValue("ancherY", string.Empty), CultureInfo.InvariantCulture);
                // Add throws on a duplicate mapId, so rows before it stay loaded and the rows
                // after it are never read.
                MapData.mMapDic.Add(mapPrperty.MapId, mapPrperty);
            }
        }
    }

    /// <summary>
    /// TryGetValue leaves result null on a miss, so an unknown id returns null.
    /// </summary>
    public static MapPrperty GetMapDataById(string id)
    {
        MapPrperty result = null;
        MapData.mMapDic.TryGetValue(id, out result);
        return result;
    }

    private static void LoadSceneIdComparisionComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (!(textAsset == null))
        {
            // Clearing first means aliases stored under group IDs by an earlier load are dropped
            // as well.
            MapData.mSceneNpcDic.Clear();
            foreach (TbXmlNode current in TbXml.Load(textAsset.bytes).docNode.GetNodes("sceneidcomparisions/sceneidcomparision"))
            {
                SceneIdComparision sceneIdComparision = new SceneIdComparision();
                sceneIdComparision.ID = current.GetStringValue("ID", string.Empty);
                sceneIdComparision.SceneName = current.GetStringValue("Name", string.Empty);
                sceneIdComparision.RegionId = current.GetStringValue("RegionId", string.Empty);
                sceneIdComparision.ShowWorldBtn = current.GetStringValue("ShowWorldBtn", string.Empty);
                sceneIdComparision.ShowMapBtn = current.GetIntValue("ShowMapBtn", 0);
                sceneIdComparision.ShowNpcList = current.GetIntValue("ShowNpcList", 0);
                sceneIdComparision.CanFindPath = current.GetIntValue("CanFindPath", 0);
                // Split on commas: "101,102" gives two group keys, and a value without commas
                // gives a one-element array holding the whole string.
                sceneIdComparision.GroupId = current.GetStringValue("GroupId", string.Empty).Split(new char[]
                {
                    ','
                });
                // NpcList is always created, so consumers get an empty list instead of null when a
                // row has no SpecialPoint children.
                sceneIdComparision.NpcList = new List<SceneSimpleNpcData>();
                List<TbXmlNode> nodes = current.GetNodes("SpecialPoint");
                // The null check guards against rows with no SpecialPoint children.
                if (nodes != null)
                {
                    foreach (TbXmlNode current2 in nodes)
                    {
                        SceneSimpleNpcData sceneSimpleNpcData = new SceneSimpleNpcData();
                        sceneSimpleNpcData.NpcName = current2.GetStringValue("NpcName", string.Empty);
                        sceneSimpleNpcData.PosX = current2.GetFloatValue("PosX", 0f);
                        sceneSimpleNpcData.PosY = current2.GetFloatValue("PosY", 0f);
                        sceneSimpleNpcData.PosZ = current2.GetFloatValue("PosZ", 0f);
                        sceneSimpleNpcData.TargetX = current2.GetFloatValue("TargetPosX", 0f);
                        sceneSimpleNpcData.TargetY = current2.GetFloatValue("TargetPosY", 0f);
                        sceneSimpleNpcData.TargetZ = current2.GetFloatValue("TargetPosZ", 0f);
                        sceneSimpleNpcData.BgSize = current2.GetFloatValue("BgWith", 0f);
                        sceneSimpleNpcData.Type = current2.GetStringValue("Type", string.Empty);
                        sceneSimpleNpcData.Sprite = current2.GetStringValue("Sprite", string.Empty);
                        sceneSimpleNpcData.ShowName = current2.GetStringValue("ShowName", string.Empty);
                        sceneSimpleNpcData.TextSize = current2.GetIntValue("Size", 0);
                        // An empty TextColor attribute becomes opaque white in HexToColor.
                        sceneSimpleNpcData.TextColor = MapData.HexToColor(current2.GetStringValue("TextColor", string.Empty));
                        sceneSimpleNpcData.SpecialID = current2.GetIntValue("LiveType", 0);
                        sceneSimpleNpcData.RoleLevel = current2.GetIntValue("RoleLevel", 0);
                        sceneIdComparision.NpcList.Add(sceneSimpleNpcData);
                    }
                }
                // A repeated ID is only logged; the next line still replaces the earlier row.
                if (MapData.mSceneNpcDic.ContainsKey(sceneIdComparision.ID))
                {
                    LogManager.Instance.LogError(new object[]
                    {
                        " mSceneNpcDic  ContainsKey " + sceneIdComparision.ID
                    });
                }
                MapData.mSceneNpcDic[sceneIdComparision.ID] = sceneIdComparision;
                // Every group string becomes an extra key for the same object. ContainsKey
                // followed by assignment or Add acts like a plain indexer write, so later rows
                // win. Example: if row "100" has GroupId "101,102", keys "100", "101" and "102"
                // all return that row. If row "101" is read earlier, its own key is taken over by
                // row "100".
                int num = sceneIdComparision.GroupId.Length;
                if (num > 0)
                {
                    for (int i = 0; i < num; i++)
                    {
                        if (MapData.mSceneNpcDic.ContainsKey(sceneIdComparision.GroupId[i]))
                        {
                            MapData.mSceneNpcDic[sceneIdComparision.GroupId[i]] = sceneIdComparision;
                        }
                        else
                        {
                            MapData.mSceneNpcDic.Add(sceneIdComparision.GroupId[i], sceneIdComparision);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads the first eight characters as RRGGBBAA hex pairs and divides each byte by 255.
    /// Example: "ff800000" gives r = 255/255 = 1, g = 128/255 ≈ 0.502, b = 0 and a = 0. Characters
    /// after the eighth are ignored. A shorter non-empty string throws from Substring, and a
    /// non-hex character throws from byte.Parse. An empty string is replaced by opaque white before
    /// parsing.
    /// </summary>
    private static Color HexToColor(string hex)
    {
        if (hex == string.Empty)
        {
            hex = "ffffffff";
        }
        byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
        byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
        byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
        byte a = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
        return new Color((float)r / 255f, (float)g / 255f, (float)b / 255f, (float)a / 255f);
    }

    /// <summary>
    /// Accepts either a row ID or any of its group IDs, because the loader stores the row under
    /// both.
    /// </summary>
    public static SceneIdComparision GetSceneNpcData(string id)
    {
        SceneIdComparision result = null;
        MapData.mSceneNpcDic.TryGetValue(id, out result);
        return result;
    }

    private static void LoadMapBigPosition(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (!(textAsset == null))
        {
            // Clearing first means a reload cannot keep rows that the new file no longer contains.
            MapData.mMapBigItemDic.Clear();
            foreach (TbXmlNode current in TbXml.Load(textAsset.bytes).docNode.GetNodes("map_big_positons/map_big_positon"))
            {
                MapBigData mapBigData = new MapBigData();
                mapBigData.ID = current.GetStringValue("ID", string.Empty);
                mapBigData.MapItemList = new List<MapBigItemData>();
                List<TbXmlNode> nodes = current.GetNodes("SpecialPoint");
                if (nodes != null)
                {
                    foreach (TbXmlNode current2 in nodes)
                    {
                        MapBigItemData mapBigItemData = new MapBigItemData();
                        mapBigItemData.ItemPosX = current2.GetFloatValue("ItemPosX", 0f);
                        mapBigItemData.ItemPosY = current2.GetFloatValue("ItemPosY", 0f);
                        mapBigItemData.MainMap = current2.GetIntValue("MainMap", 0);
                        mapBigItemData.RotationZ = current2.GetFloatValue("RotationZ", 0f);
                        mapBigItemData.Index = current2.GetIntValue("Index", 0);
                        mapBigItemData.PosX = current2.GetFloatValue("PosX", 0f);
                        mapBigItemData.PosY = current2.GetFloatValue("PosY", 0f);
                        mapBigItemData.Type = current2.GetStringValue("Type", string.Empty);
                        mapBigItemData.SceneId = current2.GetIntValue("SceneId", 0);
                        mapBigItemData.Photo = current2.GetStringValue("Photo", string.Empty);
                        mapBigItemData.IsLock = current2.GetStringValue("IsLock", string.Empty);
                        mapBigItemData.Desc = current2.GetStringValue("Desc", string.Empty);
                        mapBigItemData.Hint = current2.GetStringValue("Hint", string.Empty);
                        mapBigItemData.ScenePos = current2.GetIntValue("ScenePos", 0);
                        mapBigItemData.MapContentPos = StringParseUntil.ParseStr2Vec3(current2.GetStringValue("MapContentPos", string.Empty));
                        mapBigItemData.BaseType = current2.GetIntValue("BaseType", 0);
                        // PosId holds "x,y,z". Example: "1.5,2,0" gives Vector3(1.5, 2, 0). Parts
                        // after the third are ignored, and fewer than three parts throw
                        // IndexOutOfRangeException.
                        string stringValue = current2.GetStringValue("PosId", string.Empty);
                        if (stringValue != string.Empty)
                        {
                            string[] array = stringValue.Split(new char[]
                            {
                                ','
                            });
                            mapBigItemData.SetPos = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            mapBigItemData.SetPos = Vector3.zero;
                        }
                        mapBigData.MapItemList.Add(mapBigItemData);
                    }
                }
                // Add throws on a duplicate ID, so the rows after it are not loaded.
                MapData.mMapBigItemDic.Add(mapBigData.ID, mapBigData);
            }
        }
    }

    public static MapBigData GetMapBigData(string id)
    {
        MapBigData result = null;
        MapData.mMapBigItemDic.TryGetValue(id, out result);
        return result;
    }

    /// <summary>
    /// Returns the items of map id whose SceneId equals sceneid, in file order, or an empty list
    /// when none match. The id must already be loaded, because the lookup result is used without a
    /// null check.
    /// </summary>
    public static List<MapBigItemData> GetMapPossBySceneID(string id, int sceneid)
    {
        List<MapBigItemData> list = new List<MapBigItemData>();
        MapBigData mapBigData = MapData.GetMapBigData(id);
        foreach (MapBigItemData current in mapBigData.MapItemList)
        {
            if (current.SceneId == sceneid)
            {
                list.Add(current);
            }
        }
        return list;
    }

    public static void LoadMapScenesNpclistDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (!(textAsset == null))
        {
            // Clearing first also drops group-ID aliases from an earlier load.
            MapData.mMapSceneNpcListDataList.Clear();
            foreach (TbXmlNode current in TbXml.Load(textAsset.bytes).docNode.GetNodes("map_scenes_npclist/MapSceneNpcList"))
            {
                MapSceneNpcListData mapSceneNpcListData = new MapSceneNpcListData();
                mapSceneNpcListData.ID = current.GetLongValue("ID", 0L);
                // Same comma split as in the scene-comparison table; each part becomes an extra
                // key below.
                mapSceneNpcListData.GroupId = current.GetStringValue("GroupId", string.Empty).Split(new char[]
                {
                    ','
                });
                List<TbXmlNode> nodes = current.GetNodes("MapNpc");
                if (nodes != null)
                {
                    foreach (TbXmlNode current2 in nodes)
                    {
                        MapNpcData mapNpcData = new MapNpcData();
                        mapNpcData.Index = current2.GetLongValue("Index", 0L);
                        mapNpcData.PosX = current2.GetFloatValue("PosX", 0f);
                        mapNpcData.PosY = current2.GetFloatValue("PosY", 0f);
                        mapNpcData.PosZ = current2.GetFloatValue("PosZ", 0f);
                        mapNpcData.Type = current2.GetIntValue("Type", 0);
                        mapNpcData.TextColor = current2.GetStringValue("TextColor", string.Empty);
                        mapNpcData.NpcName = current2.GetStringValue("NpcName", string.Empty);
                        mapNpcData.FunName = current2.GetStringValue("FunName", string.Empty);
                        mapNpcData.Sprit = current2.GetStringValue("Sprit", string.Empty);
                        mapNpcData.NpcId = current2.GetLongValue("NpcId", 0L);
                        mapNpcData.SpecialID = current2.GetIntValue("LiveType", 0);
                        mapNpcData.RoleLevel = current2.GetIntValue("RoleLevel", 0);
                        // NPCs are keyed by Index, so a repeated Index replaces the earlier NPC,
                        // and an NPC without an Index attribute lands under key 0.
                        mapSceneNpcListData.MapNpcDataList[mapNpcData.Index] = mapNpcData;
                    }
                }
                // The row is stored under its own ID first; group keys written below can then
                // replace rows stored earlier under those numbers.
                MapData.mMapSceneNpcListDataList[mapSceneNpcListData.ID] = mapSceneNpcListData;
                int num = mapSceneNpcListData.GroupId.Length;
                if (num > 0)
                {
                    for (int i = 0; i < num; i++)
                    {
                        // Each group string is converted with GameTools.LongParse. The number it
                        // produces becomes another key for the same object, and later rows
                        // overwrite earlier ones just as the indexer would.
                        long key = GameTools.LongParse(mapSceneNpcListData.GroupId[i]);
                        if (MapData.mMapSceneNpcListDataList.ContainsKey(key))
                        {
                            MapData.mMapSceneNpcListDataList[key] = mapSceneNpcListData;
                        }
                        else
                        {
                            MapData.mMapSceneNpcListDataList.Add(key, mapSceneNpcListData);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Accepts a scene ID or any group ID converted by the loader, and returns null on a miss.
    /// </summary>
    public static MapSceneNpcListData GetMapNpcData(long id)
    {
        MapSceneNpcListData result = null;
        MapData.mMapSceneNpcListDataList.TryGetValue(id, out result);
        return result;
    }
}
