/*
 * Loads two war tables, machine icons and mounts, into dictionaries keyed by ID and serves lookups
 * by ID. Init requests both assets. Each callback clears and refills only its own dictionary from
 * the Object/Property nodes of its file, so the two tables load independently and either can be
 * present without the other.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class WarMachineItem
{
    /// <summary>
    /// Row key read from the ID attribute.
    /// </summary>
    public int id;
    public string iconName;
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class WarMountItem
{
    public int id;
    /// <summary>
    /// Read from MountID; a separate value from the row key id.
    /// </summary>
    public int mountId;
    public string iconPath;
    public string name;
    public int price;
    public string des;
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class NarutoWarData : IConfigData
{
    public static Dictionary<int, WarMachineItem> mMachineDic = new Dictionary<int, WarMachineItem>();
    public static Dictionary<int, WarMountItem> mMountDic = new Dictionary<int, WarMountItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "naruto_war_machine"), LoadBaseAreaDataComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "naruto_war_mount"), LoadWarMountComplete, null, ".bytes", false);
    }

    /// <summary>
    /// Fills mMachineDic from the naruto_war_machine asset; anything that is not a TextAsset leaves
    /// the dictionary untouched.
    /// </summary>
    static void LoadBaseAreaDataComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mMachineDic.Clear();

        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        // Both war files use the same Object/Property node path, so the asset passed in decides
        // which table is read.
        var xmlNodeData = xmlNodeRoot.GetNodes("Object/Property");
        foreach (var xmlNode in xmlNodeData)
        {
            WarMachineItem item = new WarMachineItem();
            item.id = xmlNode.GetIntValue("ID", 0);
            item.iconName = xmlNode.GetStringValue("IconName", string.Empty);

            // A repeated ID replaces the earlier row, so the last row with that ID wins.
            if (mMachineDic.ContainsKey(item.id))
                mMachineDic[item.id] = item;
            else
                mMachineDic.Add(item.id, item);
        }
    }

    static void LoadWarMountComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mMountDic.Clear();

        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        var xmlNodeData = xmlNodeRoot.GetNodes("Object/Property");
        foreach (var xmlNode in xmlNodeData)
        {
            WarMountItem item = new WarMountItem();
            item.id = xmlNode.GetIntValue("ID", 0);
            item.mountId = xmlNode.GetIntValue("MountID", 0);
            item.iconPath = xmlNode.GetStringValue("IconPath", string.Empty);
            item.name = xmlNode.GetStringValue("Name", string.Empty);
            // Read as an int; a missing Price attribute gives 0.
            item.price = xmlNode.GetIntValue("Price", 0);
            item.des = xmlNode.GetStringValue("Des", string.Empty);

            // Same last-row-wins rule as the machine table.
            if (mMountDic.ContainsKey(item.id))
                mMountDic[item.id] = item;
            else
                mMountDic.Add(item.id, item);
        }
    }

    public static WarMachineItem GetMachineDataById(int id)
    {
        WarMachineItem mWarMachineItem = null;
        // Returns null both for an unknown ID and before the machine asset has been parsed.
        if (mMachineDic.TryGetValue(id, out mWarMachineItem))
            return mWarMachineItem;
        return null;
    }

    public static WarMountItem GetMountDataById(int id)
    {
        WarMountItem mWarMountItem = null;
        // Returns null for an unknown ID or before the mount asset has been parsed.
        if (mMountDic.TryGetValue(id, out mWarMountItem))
            return mWarMountItem;
        return null;
    }
}
