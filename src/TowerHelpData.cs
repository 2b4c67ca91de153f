/*
 * Loads the tower_help binary XML config into a static lookup and answers queries against it. Init
 * requests the asset, and LoadConfigComplete then rebuilds mConfigDic from each tower_help node,
 * keyed by floor. GetItemByID looks up a row by floor, while GetNpcPic and GetNpcDes scan all rows
 * for a matching HelpNpc value.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class TowerHelpData : IConfigData
{
    /// <summary>
    /// Keyed by Floor, not ID; a later row with the same floor replaces an earlier one.
    /// </summary>
    public static Dictionary<int, TowerHelpItem> mConfigDic = new Dictionary<int, TowerHelpItem>();
    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "tower_help", TowerHelpData.LoadConfigComplete, null, ".bytes");
    }
    static void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        // Cleared first so that a repeated load replaces the rows rather than merging them.
        mConfigDic.Clear();
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("tower_helps/tower_help");
        foreach (TbXmlNode node in nodes)
        {
            int Id = node.GetIntValue("ID", 0);
            TowerHelpItem info = new TowerHelpItem();
            info.ID = Id;
            info.Floor = node.GetIntValue("Floor", 0);
            info.SkipNeed = node.GetIntValue("SkipNeed", 0);
            info.HelpType = node.GetIntValue("HelpType", 0);
            info.SkipLimit = node.GetIntValue("SkipLimit", 0);
            // HelpNpc is filled from the HelpEffect attribute.
            info.HelpNpc = node.GetLongValue("HelpEffect", 0);
            info.HelpNpcPic = node.GetStringValue("HelpNpcPic", string.Empty);
            info.HelpNpcDes = node.GetStringValue("HelpNpcDes", string.Empty);

            mConfigDic[info.Floor] = info;
        }
    }

    public static TowerHelpItem GetItemByID(int floor)
    {
        if (mConfigDic.ContainsKey(floor))
        {
            return mConfigDic[floor];
        }
        return null;
    }

    public static string GetNpcPic(long npcID)
    {
        foreach (var item in mConfigDic)
        {
            if (item.Value.HelpNpc == npcID)
            {
                return item.Value.HelpNpcPic;
            }
        }
        return null;
    }

    /// <summary>
    /// Runs the same scan as GetNpcPic, but a miss yields string.Empty instead of null.
    /// </summary>
    public static string GetNpcDes(long npcID)
    {
        foreach (var item in mConfigDic)
        {
            if (item.Value.HelpNpc == npcID)
            {
                return item.Value.HelpNpcDes;
            }
        }
        return string.Empty;
    }
}
