/*
 * Loads the mainchapter binary XML config into a static table keyed by chapter ID and answers
 * lookups from it. Init asks the resource manager for the asset and hands it a completion
 * callback, and that callback parses each mainchapter node into a ChapterItem. The table is shared
 * static state, so GetChapterByID returns null until the callback has run, and a later load
 * replaces the whole contents.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MainChapterData : IConfigData
{
    public static Dictionary<long, ChapterItem> mCopyDic = new Dictionary<long, ChapterItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[]
        {
            ResourcesDefine.mConfigPath,
            "mainchapter"
        }), new LoadComplete(MainChapterData.LoadChapterDataComplete), null, ".bytes", false);
    }

    private static void LoadChapterDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        // A null result, or an asset that is not a TextAsset, leaves the existing table as it was.
        if (!(textAsset == null))
        {
            // Clearing before parsing means rows from an earlier load never survive a reload.
            MainChapterData.mCopyDic.Clear();
            foreach (TbXmlNode current in TbXml.Load(textAsset.bytes).docNode.GetNodes("mainchapters/mainchapter"))
            {
                long longValue = current.GetLongValue("ID", 0L);
                MainChapterData.mCopyDic[longValue] = new ChapterItem();
                // Indexer assignment lets a later row with the same ID replace an earlier one, and
                // a node without an ID attribute lands under key 0.
                MainChapterData.mCopyDic[longValue] = new ChapterItem
                {
                    Id = longValue,
                    Name = current.GetStringValue("Name", string.Empty),
                    NextLevel = current.GetStringValue("NextLevel", string.Empty),
                    SoundId = current.GetIntValue("SoundId", 0),
                    TotalStar = current.GetIntValue("TotalStar", 0),
                    Star1 = current.GetIntValue("Star1", 0),
                    Star2 = current.GetIntValue("Star2", 0),
                    Star3 = current.GetIntValue("Star3", 0),
                    DropItems = current.GetStringValue("DropItems", string.Empty),
                    DropItem1 = current.GetStringValue("DropItem1", string.Empty),
                    DropItem2 = current.GetStringValue("DropItem2", string.Empty),
                    DropItem3 = current.GetStringValue("DropItem3", string.Empty)
                };
            }
        }
    }

    /// <summary>
    /// Unknown IDs give null rather than an exception, so callers must check the result.
    /// </summary>
    public static ChapterItem GetChapterByID(long id)
    {
        ChapterItem result;
        if (MainChapterData.mCopyDic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
