/*
 * Loads the namestring table of ID-to-text pairs and serves display text with escape and bracket
 * markup converted.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class NameStringData
{
    public static Dictionary<string, string> mNameStringDic = new Dictionary<string, string>();

    //标记是否已经读取结束
    private static bool mHasLoaded = false;

    public static bool HasLoaded()
    {
        if (mHasLoaded)
            return true;

        return false;
    }

    public static void Init()
    {
        // mHasLoaded is set only in the callback after a TextAsset arrives, so calls to Init
        // before then request the asset again.
        if (mHasLoaded)
            return;

        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "namestring"), LoadConfigComplete, null, ".bytes", false);
    }

    static void LoadConfigComplete(Object o, object obj)
    {
        TextAsset txt = o as TextAsset;
        if (txt == null)
            return;

        mHasLoaded = true;

        TinyBinaryXml.TbXmlNode xmlNodeRoot = TinyBinaryXml.TbXml.Load(txt.bytes).docNode;
        var xmlNodeData = xmlNodeRoot.GetNodes("namestrings/namestring");
        foreach (var xmlNode in xmlNodeData)
        {
            string ID = xmlNode.GetStringValue("ID", string.Empty);
            // A repeated ID overwrites the earlier value, so the last row wins.
            mNameStringDic[ID] = xmlNode.GetStringValue("Value", string.Empty);
        }
    }

    public static string GetText(string key)
    {
        if (mNameStringDic.ContainsKey(key))
        {
            string retString = mNameStringDic[key];

            //先检测\n 再检测[]
            //因转义符 \n ： \\n 

            retString = retString.Replace("\\n", "\n");
            retString = retString.Replace("[", "<");
            retString = retString.Replace("]", ">");

            return retString;
        }

        // An unknown key is returned unchanged, so missing text shows the key itself.
        return key;
    }
}
