/*
 * Loads astrolabe entries from one binary XML asset into a static dictionary keyed by each entry's
 * quest value, and returns entries by that key. The loader clears and refills the table only when
 * the asset arrives as a TextAsset.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AstrolabeData : IConfigData
{
    public static Dictionary<long, AstrolabeItem> mAstrolabeItemConfigDic = new Dictionary<long, AstrolabeItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "astrolabe"), LoadConfigAstrolabeComplete);
    }
    void LoadConfigAstrolabeComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mAstrolabeItemConfigDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
        var nodes = docNode.GetNodes("astrolabes/astrolabe");
        foreach (var node in nodes)
        {
            AstrolabeItem item = new AstrolabeItem();
            item.ID = node.GetIntValue("ID");
            item.UniqueID = node.GetIntValue("UniqueID");
            item.Astrolabe = node.GetIntValue("Astrolabe");
            item.Star = node.GetIntValue("Star");
            item.Color = node.GetIntValue("Color");
            item.Name = node.GetStringValue("Name");
            item.SubName = node.GetStringValue("SubName");
            item.Des = node.GetStringValue("Des");
            item.Pic = node.GetStringValue("Pic");
            item.quest = node.GetLongValue("quest");
            // The key is quest, not ID or UniqueID, so GetAstrolabeItem takes a quest id; a
            // repeated quest keeps the last row.
            mAstrolabeItemConfigDic[item.quest] = item;
        }
    }
    /// <summary>
    /// Returns null when no entry has that quest value.
    /// </summary>
    public static AstrolabeItem GetAstrolabeItem(long id)
    {
        AstrolabeItem item = null;
        mAstrolabeItemConfigDic.TryGetValue(id, out item);
        return item;
    }
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class AstrolabeItem
{
    public int ID;
    public int UniqueID;
    public int Astrolabe;
    public int Star;
    public int Color;
    public string Name;
    public string SubName;
    public string Des;
    public string Pic;
    public long quest;
}
