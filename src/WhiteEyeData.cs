/*
 * Loads the white_eye config asset asynchronously and parses its binary XML into a static ID-keyed
 * table that GetWhiteEyeInfo reads. Init only starts the load, so lookups return null until the
 * callback has run. Each reload clears the table first, and a repeated ID is logged while the
 * later entry is skipped.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class WhiteEyeData : IConfigData
{
    public override void Init()
    {
        //资源载入
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"white_eye"), LoadQteStepInfoComplete, null, ".bytes");
    }

    private static void LoadQteStepInfoComplete(Object o, object obj)
    {
        TextAsset dataBytes = o as TextAsset;
        // A load that yields no TextAsset returns before the clear, so the previous table stays as
        // it was.
        if (dataBytes == null)
            return;

        mWhiteInfoDic.Clear();
        // 解析xml数据
        TbXmlDoc doc = TbXml.Load(dataBytes.bytes);
        TbXmlNode tagNode = doc.docNode;

        List<TbXmlNode> mDetailNodeList = tagNode.GetNodes("white_eyes/white_eye");
        foreach (TbXmlNode subTagNode in mDetailNodeList)
        {
            WhiteEyeInfo tmpWhiteEyeInfo = new WhiteEyeInfo();
            tmpWhiteEyeInfo.ID = subTagNode.GetIntValue("ID", 0);
            tmpWhiteEyeInfo.PicName = subTagNode.GetStringValue("PicName", string.Empty);
            // The TargetPos attribute text is parsed into a Vector2; a missing attribute passes
            // string.Empty to the parser.
            tmpWhiteEyeInfo.TargetPos = StringParseUntil.ParseStr2Vec2(subTagNode.GetStringValue("TargetPos", string.Empty));

            if (mWhiteInfoDic.ContainsKey(tmpWhiteEyeInfo.ID))
            {
                LogManager.Instance.LogError("日志：(策划) white_eye.xml ID repeat!");
                continue;
            }
            mWhiteInfoDic.Add(tmpWhiteEyeInfo.ID, tmpWhiteEyeInfo);
        }
    }

    public static WhiteEyeInfo GetWhiteEyeInfo(int id)
    {
        if(mWhiteInfoDic.ContainsKey(id))
        {
            return mWhiteInfoDic[id];
        }
        return null;
    }

    /// <summary>
    /// Public and static, so all instances and Lua code share this one table.
    /// </summary>
    public static Dictionary<int, WhiteEyeInfo> mWhiteInfoDic = new Dictionary<int, WhiteEyeInfo>();
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class WhiteEyeInfo
{
    public int ID;
    public string PicName;
    public Vector2 TargetPos;
}
