/*
 * Holds one talk entry with numbered text variants and returns the text of one variant chosen at
 * random.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class TalkContentData {
    public long ID;
    public float LastTime;
    public string SystemHint;

    public Dictionary<long, TalkContentItemData> TalkContentItemDataList =
        new Dictionary<long, TalkContentItemData>();

    public string GetText() {
        // Integer Random.Range excludes its upper bound, so with 3 items this yields 1, 2 or 3;
        // item keys must run from 1 to Count.
        var random = UnityEngine.Random.Range(1, TalkContentItemDataList.Count+1);
        return TextData.GetText(TalkContentItemDataList[random].Content);
    }

    public string GetTextByLua() {
        var random = UnityEngine.Random.Range(1, TalkContentItemDataList.Count+1);
        return TextData.GetTextByLua(TalkContentItemDataList[random].Content);
    }
}

public class TalkContentItemData {
    public long ID;
    public string Content;
}
