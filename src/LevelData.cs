/*
 * Loads two configs on Init: the per-level upgrade experience list and the level_break table keyed
 * by level. Each callback clears and refills only its own static collection, so the two loads can
 * finish in either order. The getters read these collections and return -1 or null until the data
 * is present.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using XLua;
using UnityEngine;
#region 类型
#endregion

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class LevelData : IConfigData
{
    #region 变量
    public static List<long> mLevelList = new List<long>();
    public static Dictionary<int, LevelBreak> mLevelBreak = new Dictionary<int, LevelBreak>();
    #endregion

    #region 方法

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "level"), new LoadComplete(LoadLevelDataComplete), null);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "level_break"), LoadLevelBreakDataComplete, null);
    }
    /// <summary>
    /// Instance callback that writes the static list, so any LevelData instance's load affects all
    /// readers.
    /// </summary>
    void LoadLevelDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mLevelList.Clear();

        TbXmlNode root = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = root.GetNodes("levels/level");
        foreach (TbXmlNode node in nodes)
        {
            // Row order defines the level: the first node is level 1. long.Parse throws on a
            // non-numeric UpgradeExp and aborts the remaining rows.
            mLevelList.Add(long.Parse(node.GetStringValue("UpgradeExp")));
        }
    }

    static void LoadLevelBreakDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        if (text == null)
        {
            return;
        }
        mLevelBreak.Clear();

        TbXmlNode root = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = root.GetNodes("level_breaks/level_break");
        foreach (TbXmlNode node in nodes)
        {
            LevelBreak info = new LevelBreak();
            info.level = (int)node.GetIntValue("Level");
            info.training = (int)node.GetIntValue("Training");
            info.max_ratio = (int)node.GetIntValue("MaxRatio");

            // Duplicate Level values make Add throw.
            mLevelBreak.Add(info.level, info);
        }
    }

    //给外部调用的接口
    public static long GetExpByLevel(int lv)
    {
        // Levels are 1-based over the list. With three rows loaded, lv 3 returns mLevelList[2],
        // while lv 0 or lv 4 returns -1.
        if(mLevelList.Count >= lv && lv > 0)
        {
            return mLevelList[lv - 1];
        }
        return -1;
    }

    public static LevelBreak GetLevelBreak(int level)
    {
        LevelBreak info;
        if(!mLevelBreak.TryGetValue(level, out info))
        {
            return null;
        }
        return info;
    }
    #endregion
}

[LuaCallCSharp(XLua.GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class LevelBreak
{
    public int level;
    public int training;
    public int max_ratio;
}
