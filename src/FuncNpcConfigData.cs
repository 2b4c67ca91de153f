/*
 * Loads two config assets into two static maps keyed by NPC id. chapterdoor rows become FunNpcItem
 * entries with an ID and a position, and func_npc rows become FunctionNpcItem entries with script,
 * resource, movement and talk settings. Init issues both loads at once, and each callback clears
 * and refills only its own map, so either map may be ready before the other. The getters return
 * -1, a zero vector, false or null for unknown ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FuncNpcData : IConfigData
{
    public static Dictionary<long, FunNpcItem> mFuncNpcDic = new Dictionary<long, FunNpcItem>();
    public static Dictionary<long, FunctionNpcItem> mFunctionNpcDic = new Dictionary<long, FunctionNpcItem>();

    public override void Init()
    {
        // The chapterdoor asset is handled by LoadRandomNameComplete, which fills mFuncNpcDic.
        IResManager.Instance.LoadAsset((ResourcesDefine.mConfigPath + "chapterdoor"), LoadRandomNameComplete);
        IResManager.Instance.LoadAsset((ResourcesDefine.mConfigPath + "func_npc"), LoadFunctionNpcComplete);
    }

    static void LoadRandomNameComplete(UnityEngine.Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
            return;

        mFuncNpcDic.Clear();
        var tbXmlNode = TbXml.Load(asset.bytes).docNode;
        var nodes = tbXmlNode.GetNodes("chapterdoors/chapterdoor");
        foreach (var node in nodes)
        {
            // chapterdoor rows are keyed by NpcId, not by ID; a repeated NpcId keeps the last row.
            long configId = node.GetLongValue("NpcId", 0);
            FunNpcItem moveItem = new FunNpcItem();
            moveItem.ID = node.GetIntValue("ID", 0);
            moveItem.NpcId = configId;
            // The position comes from the DropIcons attribute.
            moveItem.pos = StringParseUntil.ParseStr2Vec3(node.GetStringValue("DropIcons", string.Empty));
            mFuncNpcDic[configId] = moveItem;
        }
    }
    static void LoadFunctionNpcComplete(UnityEngine.Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
            return;

        mFunctionNpcDic.Clear();
        var tbXmlNode = TbXml.Load(asset.bytes).docNode;
        var nodes = tbXmlNode.GetNodes("func_npcs/func_npc");
        foreach (var node in nodes)
        {
            // func_npc rows are keyed by their ID attribute, which is also stored as NpcId.
            long configId = node.GetLongValue("ID", 0);
            var item = new FunctionNpcItem();
            item.NpcId = configId;
            item.Script = node.GetStringValue("Script", string.Empty);
            item.Resource = node.GetStringValue("Resource", string.Empty);

            item.MoveSpeed = node.GetFloatValue("MoveSpeed", 0f);
            item.SpringRange = node.GetFloatValue("SpringRange", 0f);

            item.CantTalk = node.GetIntValue("CantTalk", 0);
            item.NotQuit = node.GetIntValue("NotQuit", 0);
            string talkFontIds = node.GetStringValue("TalkFontIds", string.Empty);
            // TalkFontIds and BubbleIds stay null when the attribute is empty or absent, so
            // readers must check for null rather than an empty array.
            if (!string.IsNullOrEmpty(talkFontIds))
                item.TalkFontIds = talkFontIds.Split(',');
            item.NpcFunctionName = node.GetStringValue("NpcFunctionName", string.Empty);

            string strBubbleIds = node.GetStringValue("BubbleId", string.Empty);
            if (!string.IsNullOrEmpty(strBubbleIds))
                item.BubbleIds = strBubbleIds.Split(',');
            mFunctionNpcDic[configId] = item;
        }
    }

    public static FunctionNpcItem GetFunctionNpcItem(long configId)
    {
        if (mFunctionNpcDic.ContainsKey(configId))
            return mFunctionNpcDic[configId];
        return null;
    }

    /// <summary>
    /// Returns the chapterdoor row's ID for that NpcId, e.g. an NpcId with no chapterdoor row gives
    /// -1.
    /// </summary>
    public static int GetFuncNpcOpen(long configId)
    {
        if (mFuncNpcDic.ContainsKey(configId))
            return mFuncNpcDic[configId].ID;
        return -1;
    }

    /// <summary>
    /// An unknown id and a row at the origin both give Vector3.zero; HasDoorNpc tells them apart.
    /// </summary>
    public static Vector3 GetFuncNpcPos(long configId)
    {
        if (mFuncNpcDic.ContainsKey(configId))
            return mFuncNpcDic[configId].pos;
        return Vector3.zero;
    }

    public static bool HasDoorNpc(long id)
    {
        if (mFuncNpcDic.ContainsKey(id))
            return true;

        return false;
    }

}

[Hotfix]
[LuaCallCSharp]
public class FunNpcItem
{
    public int ID;
    public long NpcId;
    public UnityEngine.Vector3 pos;
}

[Hotfix]
[LuaCallCSharp]
public class FunctionNpcItem
{
    public long NpcId;
    public string Script;
    public float SpringRange;
    public string Resource;
    public float MoveSpeed;
    public string[] TalkFontIds;
    public string[] BubbleIds;
    public string NpcFunctionName;

    /// <summary>
    /// Both are read as ints and default to 0 when absent.
    /// </summary>
    public int CantTalk;
    public int NotQuit;
}
