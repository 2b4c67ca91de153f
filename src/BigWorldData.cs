/*
 * Loads the world_keyword config into mFontKeyDic, mapping each ID to a TalkFontKey that holds its
 * FontKey string and EventId. Init only starts the load, and GetItemDataById returns null until
 * the callback has filled the table.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using TinyBinaryXml;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TalkFontKey
{
    public int id;
    public string fontKey;
    public int eventId;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class BigWorldData : IConfigData
{
    /// <summary>
    /// 字体关键字数据文件名
    /// </summary>
    static LoadComplete loadFontKeyDataFunc = new LoadComplete(LoadFontKeyDataComplete);

    public static Dictionary<int, TalkFontKey> mFontKeyDic = new Dictionary<int, TalkFontKey>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "world_keyword", loadFontKeyDataFunc);
    }

    /// <summary>
    /// 字体关键字数据加载完成
    /// </summary>
    private static void LoadFontKeyDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        // The table is cleared only after a TextAsset is confirmed, so a failed load leaves
        // earlier data in place.
        mFontKeyDic.Clear();

        TbXmlNode doc = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("world_keywords/world_keyword");

        foreach (TbXmlNode node in nodes)
        {
            TalkFontKey data = new TalkFontKey();
            data.id = node.GetIntValue("ID");
            data.fontKey = node.GetStringValue("FontKey");
            data.eventId = node.GetIntValue("EventId");
            // A repeated ID overwrites the earlier row, so the last node in the file wins.
            if (mFontKeyDic.ContainsKey(data.id))
            {
                mFontKeyDic[data.id] = data;
            }
            else
            {
                mFontKeyDic.Add(data.id, data);
            }
        }
    }

    /// <summary>
    /// Returns null both for unknown IDs and for calls made before loading finishes.
    /// </summary>
    public static TalkFontKey GetItemDataById(int id)
    {
        TalkFontKey questData = null;
        if (mFontKeyDic.TryGetValue(id, out questData))
        {
            return questData;
        }
        return null;
    }
}
