/*
 * Loads the item sort and item button XML tables into static dictionaries and answers lookups from
 * them. Init requests both assets. Each completion callback ignores anything that is not a
 * TextAsset, clears its dictionary and refills it from the parsed row nodes, splitting
 * comma-separated fields into integer lists. GetItemSort and GetItemButton return null until the
 * matching table has loaded, or when the key is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ItemButtonData : IConfigData
{
    public static Dictionary<string, ItemSort> mItemSortDic = new Dictionary<string, ItemSort>();
    public static Dictionary<int, ItemButton> mItemButtonDic = new Dictionary<int, ItemButton>();
    public override void Init()
    {
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "itemsort"), LoaditemSortDataComplete);
       IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "itembutton"), LoaditemButtonDataComplete);
    }

    private void LoaditemSortDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        mItemSortDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("itemsorts/itemsort");
        foreach(TbXmlNode node in arry)
        {
            ItemSort t = new ItemSort();
            t.script = node.GetStringValue("Script");
            string stbutton = node.GetStringValue("button");
            // An empty button string still splits into one element, so the list always gets at
            // least one entry from GameTools.IntParse.
            string[] res = stbutton.Split(',');
            t.buttonList = new List<int>();
            for (int i = 0; i < res.Length; i++)
            {
                t.buttonList.Add(GameTools.IntParse(res[i]));
            }
            // Keyed by the Script name, so a duplicate name replaces the earlier row.
            mItemSortDic[t.script] = t;
        }
    }

     private void LoaditemButtonDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset xml = o as TextAsset;
        if (xml == null)
            return;

        mItemButtonDic.Clear();
        var doc = TbXml.Load(xml.bytes).docNode;
        List<TbXmlNode> arry = doc.GetNodes("itembuttons/itembutton");
        foreach (TbXmlNode node in arry)
        {
            ItemButton t = new ItemButton();
            t.id = node.GetIntValue("ID");
            t.uiname = node.GetStringValue("UIPanel");
            t.desc = node.GetStringValue("Des1");
            t.level = node.GetIntValue("OpenLevel");
            string stguild = node.GetStringValue("Guild");
            // The flags are true only for the exact text "1"; any other value, including "true",
            // reads as false.
            t.guild = stguild == "1";
            string stauction = node.GetStringValue("Auction");
            t.auction = stauction == "1";
            string stbutton = node.GetStringValue("Params");
            string[] res = stbutton.Split(',');
            t.param = new List<int>();
            for (int i = 0; i < res.Length; i++)
            {
                t.param.Add(GameTools.IntParse(res[i]));
            }
            // Keyed by ID, so a later row with the same ID overwrites the earlier one.
            mItemButtonDic[t.id] = t;
        }
    }

    /// <summary>
    /// A null script makes Dictionary.TryGetValue throw ArgumentNullException instead of returning
    /// null.
    /// </summary>
    public static ItemSort GetItemSort(string script)
    {
        ItemSort t = null;
        if (mItemSortDic.TryGetValue(script , out t))
        {
            return t;
        }
        return null;
    }

    public static ItemButton GetItemButton(int id)
    {
        ItemButton t = null;
        if (mItemButtonDic.TryGetValue(id, out t))
        {
            return t;
        }
        return null;
    }

}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ItemSort
{
    public string script;
    public List<int> buttonList;
}

/// <summary>
/// One row of the item button table: param holds the parsed Params list and level holds the
/// OpenLevel value.
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ItemButton
{
    public int id;
    public string uiname;
    public List<int> param;
    public string desc;
    public int level;
    public bool guild;
    public bool auction;
}
