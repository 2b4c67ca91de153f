/*
 * Loads two parallel config tables, camp and force, each mapping an ID to a record with Hostile,
 * Friendly and Neutral lists of IDs. Init starts both loads, and each load has its own callback
 * that clears and rebuilds only its own dictionary, so neither table depends on the other. Both
 * callbacks parse the same Object/Property layout and the same comma-separated lists. GetCampData
 * and GetForceData return null until their table is loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using TinyBinaryXml;
using System;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class CampData : IConfigData
{
    /// <summary>
    /// 阵营数据文件名
    /// </summary>
    static LoadComplete loadCampDateFunc = new LoadComplete(LoadCampDataComplete);

    public static Dictionary<int, GameDefine.Camp> mCampDataDic = new Dictionary<int, GameDefine.Camp>();

    /// <summary>
    /// 势力数据文件名
    /// </summary>
    static LoadComplete loadForceDateFunc = new LoadComplete(LoadForceDataComplete);

    public static Dictionary<int, GameDefine.Force> mForceDataDic = new Dictionary<int, GameDefine.Force>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "camp", new LoadComplete(LoadCampDataComplete));
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "force", loadForceDateFunc);
    }

    /// <summary>
    /// Returns without clearing when the asset is missing or not text, so a failed reload keeps the
    /// previous camps.
    /// </summary>
    private static void LoadCampDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mCampDataDic.Clear();

        TbXmlNode doc = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("Object/Property");

        foreach (TbXmlNode node in nodes)
        {
            GameDefine.Camp camp = new GameDefine.Camp();
            int id = node.GetIntValue("ID");
            camp.mId = id;

            // Each list is created before parsing, so a record with an empty attribute still has a
            // non-null, empty list.
            camp.mHostile = new List<int>();
            string TempStr1 = node.GetStringValue("Hostile"); // 空时候走默认路线，勿修改
            if (TempStr1 != string.Empty)
            {
                // Each comma-separated piece goes through GameTools.IntParse in file order; for
                // example, "2,5" gives the list 2 then 5.
                string[] S_TempStr1 = TempStr1.Split(',');
                for (int j = 0; j < S_TempStr1.Length; j++)
                {
                    camp.mHostile.Add(GameTools.IntParse(S_TempStr1[j]));
                }
            }

            camp.mFriendly = new List<int>();
            string TempStr2 = node.GetStringValue("Friendly"); // 空时候走默认路线，勿修改
            if (TempStr2 != string.Empty)
            {
                string[] S_TempStr2 = TempStr2.Split(',');
                for (int j = 0; j < S_TempStr2.Length; j++)
                {
                    camp.mFriendly.Add(GameTools.IntParse(S_TempStr2[j]));
                }
            }

            camp.mNeutral = new List<int>();
            string TempStr3 = node.GetStringValue("Neutral"); // 空时候走默认路线，勿修改
            if (TempStr3 != string.Empty)
            {
                string[] S_TempStr3 = TempStr3.Split(',');
                for (int j = 0; j < S_TempStr3.Length; j++)
                {
                    camp.mNeutral.Add(GameTools.IntParse(S_TempStr3[j]));
                }
            }

            // Dictionary.Add throws ArgumentException on a repeated ID, which stops the rest of
            // this file's nodes from loading. The clear above keeps a reload from colliding with
            // IDs from the previous load.
            mCampDataDic.Add(id, camp);
        }
    }

    /// <summary>
    /// Returns the stored Camp object itself, or null for an ID that is not in the table.
    /// </summary>
    public static GameDefine.Camp GetCampData(int id)
    {
        GameDefine.Camp resData = null;
        if (mCampDataDic.TryGetValue(id, out resData))
        {
            return resData;
        }
        return null;
    }

    /// <summary>
    /// Uses the same parsing as the camp loader, applied to the force asset, and fills only
    /// mForceDataDic.
    /// </summary>
    private static void LoadForceDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        mForceDataDic.Clear();

        TbXmlNode doc = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> nodes = doc.GetNodes("Object/Property");

        foreach (TbXmlNode node in nodes)
        {
            GameDefine.Force force = new GameDefine.Force();
            int id = node.GetIntValue("ID");
            force.mId = id;

            force.mHostile = new List<int>();
            string TempStr1 = node.GetStringValue("Hostile"); // 空时候走默认路线，勿修改
            if (TempStr1 != string.Empty)
            {
                // Split keeps empty pieces, so a value like "2,,5" passes an empty string to
                // GameTools.IntParse for the middle entry.
                string[] S_TempStr1 = TempStr1.Split(',');
                for (int j = 0; j < S_TempStr1.Length; j++)
                {
                    force.mHostile.Add(GameTools.IntParse(S_TempStr1[j]));
                }
            }

            force.mFriendly = new List<int>();
            string TempStr2 = node.GetStringValue("Friendly"); // 空时候走默认路线，勿修改
            if (TempStr2 != string.Empty)
            {
                string[] S_TempStr2 = TempStr2.Split(',');
                for (int j = 0; j < S_TempStr2.Length; j++)
                {
                    force.mFriendly.Add(GameTools.IntParse(S_TempStr2[j]));
                }
            }

            force.mNeutral = new List<int>();
            string TempStr3 = node.GetStringValue("Neutral"); // 空时候走默认路线，勿修改
            if (TempStr3 != string.Empty)
            {
                string[] S_TempStr3 = TempStr3.Split(',');
                for (int j = 0; j < S_TempStr3.Length; j++)
                {
                    force.mNeutral.Add(GameTools.IntParse(S_TempStr3[j]));
                }
            }

            // As with camps, a duplicate force ID makes Add throw and ends the load partway.
            mForceDataDic.Add(id, force);
        }
    }

    /// <summary>
    /// Returns null for unknown IDs, or for any call made before the force table has loaded.
    /// </summary>
    public static GameDefine.Force GetForceData(int id)
    {
        GameDefine.Force resData = null;
        if (mForceDataDic.TryGetValue(id, out resData))
        {
            return resData;
        }
        return null;
    }
}
