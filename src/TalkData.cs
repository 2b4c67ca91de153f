/*
 * Loads the talk config asset into a static map from talk ID string to the ordered list of its
 * rows, and returns a talk's rows by ID. Init requests the asset, the completion callback clears
 * and rebuilds the map, and GetTalkItemList returns the stored list itself, or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;


[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class TalkData : IConfigData
{
    public static Dictionary<string, List<TalkDataItem>> mTalkDataDic = new Dictionary<string, List<TalkDataItem>>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "talk", LoadTalkDataComplete, obj: null, extension: ".bytes", is_meta: false);
    }

    /// <summary>
    /// Rows sharing an ID are appended to one list in file order, so each list holds the steps of
    /// one talk in sequence.
    /// </summary>
    void LoadTalkDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        // Returning before the Clear keeps the previous talks when the asset is missing or is not
        // text.
        if (textAsset == null)
            return;

        mTalkDataDic.Clear();

        var doc = TbXml.Load(textAsset.bytes);

        var docNode = doc.docNode;

        var talkItemNodes = docNode.GetNodes("talks/talk");

        foreach (var talkItemNode in talkItemNodes)
        {
            // The ID column is read twice: as a string for the grouping key here, and as an int on
            // the item below.
            var idStr = talkItemNode.GetStringValue("ID", string.Empty);

            if (!mTalkDataDic.ContainsKey(idStr))
            {
                mTalkDataDic[idStr] = new List<TalkDataItem>();
            }

            TalkDataItem item = new TalkDataItem();

            item.ID = talkItemNode.GetIntValue("ID", 0);
            item.Name = talkItemNode.GetStringValue("NameID", string.Empty);
            item.Content = talkItemNode.GetStringValue("ContentID", string.Empty);
            item.Audio = talkItemNode.GetIntValue("Audio", 0);
            item.BGMusic = talkItemNode.GetStringValue("BGMusic", string.Empty);
            item.ButtonText = talkItemNode.GetStringValue("ButtonTextID", string.Empty);
            item.ActionName = talkItemNode.GetStringValue("ActionName", string.Empty);
            item.ActionTime = talkItemNode.GetFloatValue("ActionTime", 0);
            item.ConfigID =(long) talkItemNode.GetLongValue("ConfigID", 0);
            item.FocusPlayer = talkItemNode.GetByteValue("FocusPlayer", 0);
            item.IsSomeNpc = talkItemNode.GetByteValue("IsSomeNpc", 0);
            item.CameraMode = talkItemNode.GetStringValue("CameraMode", string.Empty);
            item.ModelPlace = talkItemNode.GetByteValue("ModelPlace", 0);
            item.CameraRotation =talkItemNode.GetStringValue("CameraRotation", string.Empty);
            // True only when the column equals 1; any other value, including a missing column,
            // gives false.
            item.BanNextStep = talkItemNode.GetIntValue("BanNextStep", 0) == 1 ? true: false;
            mTalkDataDic[idStr].Add(item);
        }
    }

    /// <summary>
    /// The returned list is the instance held in the dictionary, so a caller's changes to it
    /// persist until the next load.
    /// </summary>
    public static List<TalkDataItem> GetTalkItemList(string talkID)
    {
        List<TalkDataItem> talkitem = null;

        if(mTalkDataDic.TryGetValue(talkID, out talkitem))
        {
            return talkitem;
        }
        return null;
    }
}

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class TalkDataItem
{
    public int ID;
    public string Content;
    public string Name;
    public int Audio;

    public string BGMusic;
    public string ButtonText;
    public string ActionName;
    public float ActionTime;
    public long ConfigID;

    public byte FocusPlayer; //是否聚焦于主角
    public byte IsSomeNpc; //是否NPC

    public string CameraMode;
    public byte ModelPlace;
    public string CameraRotation;
    public bool BanNextStep;
}
