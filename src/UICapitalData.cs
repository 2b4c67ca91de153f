/*
 * Loads two configs: per-panel capital display settings keyed by UI name, and each capital type's
 * daily gain keyed by ID. Init starts both loads unless the flag is already set, and each callback
 * parses its file into its own static dictionary. GetUICapital and GetDailyGetCapital read those
 * dictionaries and return null or 0 for missing keys.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class UICapitalData
{
    public static Dictionary<string, CapitalData> mUICapitalDic = new Dictionary<string, CapitalData>();

    public static Dictionary<int, long> mDayGetCapital = new Dictionary<int, long>();

    /// <summary>
    /// Either callback sets this, so UIDatarLoaded can report true while the other file is still
    /// pending.
    /// </summary>
    private static bool uiDatarLoaded = false;
    public static bool UIDatarLoaded()
    {
        if (uiDatarLoaded)
        {
            return true;
        }
        return false;
    }

    public static void Init()
    {
        if (uiDatarLoaded)
            return;

        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "uicapital", UICapitalData.LoadUICapitalComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "capital", UICapitalData.LoadCapitalComplete, null, ".bytes");
    }

    static void LoadUICapitalComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        uiDatarLoaded = true;
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("UICapital/UI");
        foreach (TbXmlNode node in nodes)
        {
            string name = node.GetStringValue("Name", string.Empty);
            CapitalData info = new CapitalData();
            info.open = node.GetBooleanValue("Open", false);
            info.type = node.GetStringValue("Type", string.Empty);
            info.OtherCapitalType = node.GetStringValue("OtherCapitalType", string.Empty);
            // UIStringPanelName is read from the panelNameOfUIString attribute.
            info.UIStringPanelName = node.GetStringValue("panelNameOfUIString", string.Empty);
            info.panelHelpInfoOfUiString = node.GetStringValue("panelHelpInfoOfUiString", string.Empty);
            // A repeated Name replaces the earlier entry.
            mUICapitalDic[name] = info;
        }
    }

    static void LoadCapitalComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        uiDatarLoaded = true;
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("capitals/capital");
        foreach (TbXmlNode node in nodes)
        {
            int id = node.GetIntValue("ID", 0);
            long dayGet = node.GetLongValue("DailyGet", 0);

            // Add throws ArgumentException on a repeated ID, including on a second parse of this
            // file, since the dictionary is never cleared.
            mDayGetCapital.Add(id, dayGet);
        }
    }

    public static CapitalData GetUICapital(string uiName)
    {
        CapitalData info = null;
        if (mUICapitalDic.TryGetValue(uiName, out info))
        {
            return info;
        }
        return null;
    }

    /// <summary>
    /// A missing type and a configured 0 both return 0, so callers cannot tell them apart.
    /// </summary>
    public static long GetDailyGetCapital(int capitalType)
    {
        long  dailyGet = 0;
        if(mDayGetCapital.TryGetValue(capitalType,out dailyGet))
        {
            return dailyGet;
        }
        return 0;
    }

}
