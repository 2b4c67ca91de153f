/*
 * Loads the series config into a static map from the SeriesID string to title, description, sort
 * order and first and last quest values. Unlike the other loaders, it has its own static Init
 * guarded by seriesDataLoaded, and SeriesDataLoaded reports that flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SeriesItem
{
	public string SeriesTitle;
	public string SeriesDes;
	public int SeriesSort;
	public int FirstQuestList;
    public int LastQuestList;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SeriesData
{
	public static Dictionary<string, SeriesItem> mSericesDataDic = new Dictionary<string, SeriesItem>();
    private static bool seriesDataLoaded = false;
    public static bool SeriesDataLoaded()
    {
        if(seriesDataLoaded)
        {
            return true;
        }
        return false;
    }
    public static void Init()
    {
        // The flag is set only in the callback, so each Init call made before the asset arrives
        // issues another load request.
        if (seriesDataLoaded)
        {
            return;
        }
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "series"), LoadSeriesComplete, null, ".bytes", false);
    }

	static void LoadSeriesComplete(UnityEngine.Object o, object obj)
	{
        TextAsset ta = o as TextAsset;
        if (ta == null)
        {
            return;
        }

        // Set before parsing, so it is true even when the file has no Property nodes.
        seriesDataLoaded = true;
        TbXmlNode root = TbXml.Load(ta.bytes).docNode;

        List<TbXmlNode> allSeriesElements = root.GetNodes("Object/Property");

        foreach(TbXmlNode seriesElement in allSeriesElements)
        {
            string sID = seriesElement.GetStringValue("SeriesID");
            SeriesItem item = new SeriesItem();
            item.SeriesTitle = seriesElement.GetStringValue("SeriesTitle");
            item.SeriesDes = seriesElement.GetStringValue("SeriesDes");
            item.SeriesSort = seriesElement.GetIntValue("SeriesSort");
            item.FirstQuestList = seriesElement.GetIntValue("FirstQuestList");
            item.LastQuestList = seriesElement.GetIntValue("LastQuestList");
            // No Clear precedes the loop, and a repeated SeriesID overwrites the earlier entry.
            mSericesDataDic[sID] = item;
        }
	}
	
	public static SeriesItem GetSeriesItem(string itemName)
	{
		SeriesItem item = null;
		// TryGetValue throws ArgumentNullException on a null name; an unknown name returns null.
		if (mSericesDataDic.TryGetValue(itemName, out item))
		{
			return item;
		}
        return null;
	}
}
