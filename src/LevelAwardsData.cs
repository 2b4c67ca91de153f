/*
 * Loads the level_award config asynchronously and fills a static table of LevelAward rows keyed by
 * level. GetLevelAwardInfo returns nothing useful until Init has run and the load callback has
 * finished.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

#region 类型
#endregion

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class LevelAwardData : IConfigData
{
    #region 变量
    public static Dictionary<int, LevelAward> mLevelAwardDic = new Dictionary<int, LevelAward>();
    #endregion

    #region 方法

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "level_award"), LoadLevelAwardComplete, null);
    }

    static void LoadLevelAwardComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        // A missing or non-text asset leaves the existing table untouched.
        if (text == null)
        {
            return;
        }
        // Clearing first lets a reload replace the old rows instead of colliding with them.
        mLevelAwardDic.Clear();

        TbXmlNode root = TbXml.Load(text.bytes).docNode;
        List<TbXmlNode> nodes = root.GetNodes("level_awards/level_award");
        foreach (TbXmlNode node in nodes)
        {
            LevelAward info = new LevelAward();
            info.level = (int)node.GetIntValue("Level");
            info.award = (long)node.GetLongValue("Award");
            // Add throws if two rows share a Level, which stops the rest of the parse.
            mLevelAwardDic.Add(info.level, info);
        }
    }

    //给外部调用的接口
    public static LevelAward GetLevelAwardInfo(int level)
    {
        LevelAward info;
        if(!mLevelAwardDic.TryGetValue(level, out info))
        {
            return null;
        }
        return info;
    }
    #endregion
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class LevelAward
{
    public int level;
    public long award;
}
