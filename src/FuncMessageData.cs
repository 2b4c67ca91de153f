/*
 * Loads the func_message config into a static map from a string id to an entry holding a
 * findTextType byte and a list of function name/parameter pairs read from its child item nodes.
 * Each successful load clears the map first, so it reflects only the latest asset. GetFuncItems
 * returns that list and passes the type out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FuncMessageData : IConfigData
{
    public static Dictionary<string, FuncMessageID> mFuncMessageItemConfigDic = new Dictionary<string, FuncMessageID>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset((ResourcesDefine.mConfigPath + "func_message"), LoadConfigAstrolabeComplete);
    }

    void LoadConfigAstrolabeComplete(UnityEngine.Object o, object obj)
    {
        var asset = o as TextAsset;
        if (asset == null)
            return;

        mFuncMessageItemConfigDic.Clear();
        var tbXmlNode = TbXml.Load(asset.bytes).docNode;
        var nodes = tbXmlNode.GetNodes("FuncMessages/FuncMessage");
        foreach (var node in nodes)
        {
            string id = node.GetStringValue("id", string.Empty);
            // A repeated id replaces the earlier entry and its items entirely.
            mFuncMessageItemConfigDic[id] = new FuncMessageID();
            mFuncMessageItemConfigDic[id].FuncItems = new List<FuncMessageItem>();
            mFuncMessageItemConfigDic[id].findTextType = node.GetByteValue("findTextType", 0);

            var itemNodes = node.GetNodes("item");
            foreach (var itemNode in itemNodes)
            {
                var FuncItem = new FuncMessageItem();
                FuncItem.FuncName = itemNode.GetStringValue("funcName", string.Empty);
                // Split on ',' always yields at least one element, so a params value without
                // commas gives a one-element array.
                FuncItem.Params = itemNode.GetStringValue("params", string.Empty).Split(',');
                mFuncMessageItemConfigDic[id].FuncItems.Add(FuncItem);
            }
        }
    }

    public static List<FuncMessageItem> GetFuncItems(string id,out byte type)
    {
        FuncMessageID item = null;
        // The type stays 0 when the id is not found, alongside the null return.
        type = 0;
        if (mFuncMessageItemConfigDic.TryGetValue(id, out item))
        {
            type = item.findTextType;
            return item.FuncItems;
        }
        return null;
    }
}

[Hotfix]
[LuaCallCSharp]
public class FuncMessageID
{
    public int ID;
    public byte findTextType;
    public List<FuncMessageItem> FuncItems;
}

[Hotfix]
[LuaCallCSharp]
public class FuncMessageItem
{
    public string FuncName;
    public string[] Params;
}
