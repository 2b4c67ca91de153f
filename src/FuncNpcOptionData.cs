/*
 * Loads two XML config tables through the resource manager and serves lookups over them: per-NPC
 * option records keyed by the record ID, and NPC function records keyed by function ID. Init only
 * starts both loads, and each completion callback clears and refills its own static dictionary.
 * Lookups therefore return null until the matching callback has run. An option record's funcID
 * list holds function IDs that callers resolve through GetFunctionItem, and its two talk lists
 * feed the random pickers.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using System;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class FuncNpcOptionData : IConfigData
{
    /// <summary>
    /// Static, so every instance and caller shares one table. It is keyed by the record's ID
    /// column, which is also copied into FuncNpcOptionItem.npcID.
    /// </summary>
    public static Dictionary<long, FuncNpcOptionItem> mFuncNpcOptionDic =
            new Dictionary<long, FuncNpcOptionItem>();

    public static Dictionary<int, NpcFunctionItem> mNpcFunctionDic =
            new Dictionary<int, NpcFunctionItem>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "func_npc_option"), LoadFuncNpcOptionDataComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "npc_function"), LoadNpcFunctionDataComplete);
    }

    /// <summary>
    /// A null or non-text asset returns before Clear, so the earlier entries stay in place.
    /// </summary>
    void LoadFuncNpcOptionDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        mFuncNpcOptionDic.Clear();

        TbXmlNode node = TbXml.Load(textAsset.bytes);
        var docNode = node.docNode;

        var ListNodes = docNode.GetNodes("func_npc_options/func_npc_option");
        foreach (TbXmlNode subNode in ListNodes)
        {
            long mID = subNode.GetLongValue("ID");
            FuncNpcOptionItem item = new FuncNpcOptionItem();
            item.npcID = mID;
            item.type = subNode.GetIntValue("Type");
            item.storyID = subNode.GetIntValue("StoryID");
            // Talk entries are comma separated, and each has up to four colon-separated parts:
            // text, sound, action name and action time. For example, "Hello:12:wave:1.5,Bye" gives
            // two items: the first has all four fields set, and the second has only the text
            // "Bye", with the rest left at their defaults. Parts past the fourth are ignored.
            string defaultTalk = subNode.GetStringValue("DefaultTalk");
            if (!string.IsNullOrEmpty(defaultTalk))
            {
                string[] arrayDefaultTalk = defaultTalk.Split(',');
                for (int i = 0; i < arrayDefaultTalk.Length; i++)
                {
                    DefaultTalkItem mItem = new DefaultTalkItem();
                    string talk = arrayDefaultTalk[i];
                    string[] arrayTalkInfo = talk.Split(':');

                    if (arrayTalkInfo.Length > 0)
                    {
                        mItem.defaultTalk = arrayTalkInfo[0];
                    }

                    if (arrayTalkInfo.Length > 1)
                    {
                        mItem.sound = GameTools.IntParse(arrayTalkInfo[1]);
                    }

                    if (arrayTalkInfo.Length > 2)
                    {
                        mItem.ActionName = arrayTalkInfo[2];
                    }

                    if (arrayTalkInfo.Length > 3)
                    {
                        mItem.ActionTime = GameTools.FloatParse(arrayTalkInfo[3]);
                    }
                    item.defaultTalk.Add(mItem);
                }
            }
            item.bubbleCD = subNode.GetIntValue("BubbleCD");
            item.bubbleRange = subNode.GetIntValue("Range");
            item.probability = subNode.GetIntValue("probability");
            // Parsed the same way as DefaultTalk but with no empty check. An empty value still
            // splits into one item with empty text, and RandomBubbleTalk can then return that
            // item.
            string bubbleTalk = subNode.GetStringValue("BubbleTalk");
            string[] arrayBubbleTalk = bubbleTalk.Split(',');
            for (int i = 0; i < arrayBubbleTalk.Length; i++)
            {
                DefaultTalkItem mItem = new DefaultTalkItem();
                string talk = arrayBubbleTalk[i];
                string[] arrayTalkInfo = talk.Split(':');
                if (arrayTalkInfo.Length > 0)
                {
                    mItem.defaultTalk = arrayTalkInfo[0];
                }

                if (arrayTalkInfo.Length > 1)
                {
                    mItem.sound = GameTools.IntParse(arrayTalkInfo[1]);
                }

                if (arrayTalkInfo.Length > 2)
                {
                    mItem.ActionName = arrayTalkInfo[2];
                }

                if (arrayTalkInfo.Length > 3)
                {
                    mItem.ActionTime = GameTools.FloatParse(arrayTalkInfo[3]);
                }

                item.bubbleTalk.Add(mItem);
            }
            // Expects "min,max": for example, "5,10" gives SpeakMinTime 5 and SpeakMaxTime 10.
            // With fewer than two fields, both stay 0, and fields after the second are ignored.
            var bubbleSpeal = subNode.GetStringValue("BubbleSpeak").Split(',');
            if (bubbleSpeal.Length >= 2)
            {
                item.SpeakMinTime = int.Parse(bubbleSpeal[0]);
                item.SpeakMaxTime = int.Parse(bubbleSpeal[1]);
            }

            // Each comma field becomes one function ID in file order, so "3,7" gives [3, 7]. These
            // are keys into mNpcFunctionDic.
            string funcID = subNode.GetStringValue("Function");
            string[] arrayFunc = funcID.Split(',');
            for (int i = 0, length = arrayFunc.Length; i < length; i++)
            {
                int mFuncId = GameTools.IntParse(arrayFunc[i]); ;
                item.funcID.Add(mFuncId);
            }
            // Indexer assignment, so a repeated ID replaces the earlier record instead of
            // throwing.
            mFuncNpcOptionDic[mID] = item;
        }

    }

    static void LoadNpcFunctionDataComplete(UnityEngine.Object o, object obj)
    {
        // Clearing before the null check means a missing asset leaves this table empty, unlike the
        // option table above. The second Clear changes nothing.
        mNpcFunctionDic.Clear();

        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        mNpcFunctionDic.Clear();

        TbXmlNode node = TbXml.Load(textAsset.bytes);
        var docNode = node.docNode;

        var ListNodes = docNode.GetNodes("npc_functions/npc_function");
        foreach (TbXmlNode subNode in ListNodes)
        {
            int mfuncID = subNode.GetIntValue("ID");
            NpcFunctionItem item = new NpcFunctionItem();
            item.funcID = mfuncID;
            item.name = subNode.GetStringValue("Name");
            item.SubType = subNode.GetStringValue("SubType");
            item.Type = subNode.GetIntValue("Type");
            item.oneFuncOpen = subNode.GetIntValue("OneFuncOpen");
            item.MarryStep = subNode.GetIntValue("MarryStep");
            item.ShowTips = subNode.GetIntValue("ShowTips");
            item.Icon = subNode.GetStringValue("Icon");
            item.ActID = subNode.GetUShortValue("ActID");
            // A repeated ID overwrites the earlier row.
            mNpcFunctionDic[mfuncID] = item;
        }
    }

    /// <summary>
    /// Returns null for an unknown ID or before the option table has loaded.
    /// </summary>
    static public FuncNpcOptionItem GetNpcFunctionOption(long npcID)
    {
        FuncNpcOptionItem item = null;
        if (mFuncNpcOptionDic.TryGetValue(npcID, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Returns null when the NPC has no record or its list is empty. UnityEngine.Random.Range with
    /// int arguments excludes the upper bound, so with 3 talks the index is 0, 1 or 2.
    /// </summary>
    static public DefaultTalkItem RandomDefaultTalk(long npcID)
    {
        FuncNpcOptionItem mNpcFunctionItem = GetNpcFunctionOption(npcID);
        if (mNpcFunctionItem != null)
        {
            List<DefaultTalkItem> mDefaultTalkList = mNpcFunctionItem.defaultTalk;
            if (mDefaultTalkList != null && mDefaultTalkList.Count > 0)
            {
                int mTalknum = mDefaultTalkList.Count;

                int mTalkIndex = UnityEngine.Random.Range(0, mTalknum);

                return mDefaultTalkList[mTalkIndex];
            }
        }
        return null;
    }

    /// <summary>
    /// Uses the same selection as RandomDefaultTalk, applied to the bubble list.
    /// </summary>
    static public DefaultTalkItem RandomBubbleTalk(long npcID)
    {
        FuncNpcOptionItem mNpcFunctionItem = GetNpcFunctionOption(npcID);
        if (mNpcFunctionItem != null)
        {
            List<DefaultTalkItem> mDefaultTalkList = mNpcFunctionItem.bubbleTalk;
            if (mDefaultTalkList != null && mDefaultTalkList.Count > 0)
            {
                int mTalknum = mDefaultTalkList.Count;

                int mTalkIndex = UnityEngine.Random.Range(0, mTalknum);

                return mDefaultTalkList[mTalkIndex];
            }
        }
        return null;
    }

    static public NpcFunctionItem GetFunctionItem(int funcID)
    {
        NpcFunctionItem item = null;
        if (mNpcFunctionDic.TryGetValue(funcID, out item))
        {
            return item;
        }
        return null;
    }


}


[LuaCallCSharp]
[Hotfix]
public class FuncNpcOptionItem
{
    public long npcID;

    public int type;

    public int storyID;

    public int bubbleRange;
    public int bubbleCD;
    public float SpeakMinTime;
    public float SpeakMaxTime;

    public int probability;

    public List<DefaultTalkItem> defaultTalk;

    public List<DefaultTalkItem> bubbleTalk;

    public List<int> funcID;

    /// <summary>
    /// The lists are created here so the loader can Add to them directly. Readers never see a null
    /// list on a record built by this constructor.
    /// </summary>
    public FuncNpcOptionItem()
    {
        defaultTalk = new List<DefaultTalkItem>();
        bubbleTalk = new List<DefaultTalkItem>();
        funcID = new List<int>();
    }
}

[Hotfix]
[LuaCallCSharp]
public class DefaultTalkItem
{
    public string defaultTalk;

    public int sound;

    public string ActionName;

    public float ActionTime;
}

[Hotfix]
[LuaCallCSharp]
public class NpcFunctionItem
{
    public int funcID;

    public string name;

    public int Type;
    public string SubType;

    public int oneFuncOpen;

    public int MarryStep;

    public int ShowTips;

    public string Icon;

    public UInt16 ActID;
}
