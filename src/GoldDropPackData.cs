/*
 * Builds a static table of gold drop pack entries from a binary XML config, keyed by NPC type
 * byte. Init hands LoadRandomNameComplete to the resource manager to fill mDataDic; lookups return
 * null until that callback has run.
 */
using UnityEngine;
using System.Collections.Generic;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class GoldDropPackItem
{
    public byte NpcType;
    public byte MinNum;
    public byte MaxNum;
}
[Hotfix]
[LuaCallCSharp]
public class GoldDropPackData : IConfigData
{
    /// <summary>
    /// Dictionary.Add throws on a repeated key, so each gold_drop_pack node needs a distinct
    /// NpcType.
    /// </summary>
    public static Dictionary<byte, GoldDropPackItem> mDataDic = new Dictionary<byte, GoldDropPackItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "gold_drop_pack"), LoadRandomNameComplete);
    }

    private static void LoadRandomNameComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
            return;
        mDataDic.Clear();
        TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
        var backpackNodes = docNode.GetNodes("gold_drop_packs/gold_drop_pack");
        foreach (var node in backpackNodes)
        {
            byte NpcType = node.GetByteValue("NpcType");
            GoldDropPackItem config = new GoldDropPackItem();
            config.NpcType = NpcType;
            config.MinNum = node.GetByteValue("MinNum");
            config.MaxNum = node.GetByteValue("MaxNum");
            mDataDic.Add(NpcType, config);
        }
    }
    /// <summary>
    /// Scans every entry, comparing the byte key with the int argument, so a type outside 0–255
    /// such as 300 never matches and returns null.
    /// </summary>
    public static GoldDropPackItem GetDropPackByNpcType(int type)
    {
        foreach (var kvp in mDataDic)
        {
            if (kvp.Key == type)
            {
                return kvp.Value;
            }
        }
        return null;
    }
}
