/*
 * Loads the tower_question_dynamic config once into a static dictionary keyed by ID. Init requests
 * the asset unless an earlier load has completed, and LoadConfigComplete parses each node into a
 * TowerQuestionHelpItem. HasLoaded lets callers wait for that before using GetItemByID.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

/// <summary>
/// 爬塔动态问号
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class TowerQuestionHelpData
{
    public static Dictionary<int, TowerQuestionHelpItem> mConfigDic = new Dictionary<int, TowerQuestionHelpItem>();
    /// <summary>
    /// Set only in the callback, so each Init call made before the asset arrives issues its own
    /// request; repeated parses just overwrite the same IDs.
    /// </summary>
    static bool mHasLoaded = false;

    public static bool HasLoaded()
    {
        if (mHasLoaded)
        {
            return true;
        }
        return false;
    }

    public static void Init()
    {
        if (mHasLoaded)
            return;

        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "tower_question_dynamic", TowerQuestionHelpData.LoadConfigComplete, null, ".bytes");
    }
    static void LoadConfigComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        mHasLoaded = true;
        TbXmlDocNode ret = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = ret.GetNodes("tower_question_dynamics/tower_question_dynamic");
        foreach (TbXmlNode node in nodes)
        {
            int Id = node.GetIntValue("ID", 0);
            TowerQuestionHelpItem info = new TowerQuestionHelpItem();
            info.ID = Id;
            info.A = node.GetIntValue("A", 0);
            info.B = node.GetIntValue("B", 0);
            info.C = node.GetIntValue("C", 0);

            mConfigDic[info.ID] = info;
        }
    }

    public static TowerQuestionHelpItem GetItemByID(int id)
    {
        if (mConfigDic.ContainsKey(id))
        {
            return mConfigDic[id];
        }
        // Returns null for unknown IDs or before loading finishes.
        return null;
    }
}
