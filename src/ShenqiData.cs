/*
 * Loads six binary XML config tables through IResManager, parses each into a static dictionary,
 * and answers lookups from those dictionaries. Init starts every load at once, and each completion
 * callback clears and refills its own table. The exception is the artifact_skill_third callback,
 * which adds into the same skill dictionary that the artifact_skill_library callback clears and
 * fills. Level rows are grouped by job then level, and star rows by level then start point, so
 * those lookups take two TryGetValue steps. GetBaptizeInfo joins two tables by reading a level
 * row's unlock id as a skill-count key. Every getter returns null for a missing key.
 */
using System;
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShenqiData :  IConfigData
{
    /// <summary>
    /// Outer key is Job and inner key is Level, so each job-level pair holds one ShenqiLevel row.
    /// </summary>
    public static Dictionary<int, Dictionary<int, ShenqiLevel>> mShenqiDic = new Dictionary<int, Dictionary<int, ShenqiLevel>>();
    public static Dictionary<int, ShenqiJobSkill> mJobDic = new Dictionary<int, ShenqiJobSkill>();
    /// <summary>
    /// Keyed by skill id and filled by two callbacks: the library table clears and adds, while the
    /// third table only adds ids that are not yet present.
    /// </summary>
    public static Dictionary<long, ShenqiSkill> mSkillDic = new Dictionary<long, ShenqiSkill>();
    /// <summary>
    /// Keyed by SkillNum; GetBaptizeInfo reaches it through a level row's unLockId rather than
    /// directly.
    /// </summary>
    public static Dictionary<int, ShenqiBaptize> mBaptizeDic = new Dictionary<int, ShenqiBaptize>();
    /// <summary>
    /// Outer key is Level and inner key is the StartStar point of each row.
    /// </summary>
    public static Dictionary<int, Dictionary<int, ShenqiGrow>> mGrowDic = new Dictionary<int, Dictionary<int, ShenqiGrow>>();    

    public override void Init()
    {
        // The six loads run independently and nothing here orders their callbacks, which matters
        // only for the two callbacks that share mSkillDic.
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "artifact", LoadShenqiDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "artifact_skill", LoadShenqiJobSkillComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "artifact_skill_library", LoadShenqiSkillComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "artifact_skill_third", LoadShenqiThirdComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "artifact_skill_random", LoadShenqiSkillCostComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "artifact_star", LoadShenqiGrowComplete, null, ".bytes");
    }    

    static void LoadShenqiDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        // Returning before Clear means a failed or non-text load leaves the previous rows in
        // place.
        if (textAsset == null)
            return;
        // Clearing first lets a reload replace the table instead of throwing on duplicate keys in
        // Add.
        mShenqiDic.Clear();

        TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;

        List<TbXmlNode> xmlNodes = rootNode.GetNodes("artifacts/artifact");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShenqiLevel shenqi = new ShenqiLevel();
            shenqi.job = node.GetIntValue("Job");
            shenqi.level = node.GetIntValue("Level");
            shenqi.sumStar = node.GetIntValue("LevelSumStar");
            shenqi.breakLevel = node.GetIntValue("BreakLevel");
            shenqi.pack = node.GetStringValue("PropPack");
            shenqi.unLockId = node.GetIntValue("UnlockSkill");
            string consume = node.GetStringValue("Consume");
            // Consume is read as id:count, so 2001:30 sets upConId to 2001 and upConCount to 30;
            // an empty value or any other number of parts leaves both at 0.
            string[] consumes = consume.Split(':');
            if (consumes.Length == 2)
            {
                shenqi.upConId = GameTools.LongParse(consumes[0]);
                shenqi.upConCount = GameTools.IntParse(consumes[1]);
            }
            string breakConsume = node.GetStringValue("BreakConsume");
            string[] breakConsumes = breakConsume.Split(':');
            if (breakConsumes.Length == 2)
            {
                shenqi.breakConId = GameTools.LongParse(breakConsumes[0]);
                shenqi.breakConCount = GameTools.IntParse(breakConsumes[1]);
            }
            // The first row for a job creates its inner dictionary, and a repeated level within
            // one job throws ArgumentException from Add.
            if (mShenqiDic.ContainsKey(shenqi.job))
            {
                mShenqiDic[shenqi.job].Add(shenqi.level, shenqi);
            }
            else
            {    
                Dictionary<int, ShenqiLevel> mDic = new Dictionary<int, ShenqiLevel>();
                mDic.Add(shenqi.level, shenqi);
                mShenqiDic.Add(shenqi.job, mDic);            
            }
        }
    }

    static void LoadShenqiJobSkillComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        mJobDic.Clear();

        TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> xmlNodes = rootNode.GetNodes("artifact_skills/artifact_skill");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShenqiJobSkill shenqi = new ShenqiJobSkill();
            shenqi.job = node.GetIntValue("Job");
            shenqi.skillId = node.GetLongValue("Skill");
            shenqi.defLevel = node.GetIntValue("SkillLevel");
            shenqi.unLockLevel=node.GetIntValue("UnlockLevel");
            // Keyed by Job alone, so the table allows one row per job and a repeated Job throws.
            mJobDic.Add(shenqi.job, shenqi);
        }
    }

    static void LoadShenqiSkillComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        mSkillDic.Clear();

        TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> xmlNodes = rootNode.GetNodes("artifact_skill_librarys/artifact_skill_library");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShenqiSkill shenqi = new ShenqiSkill();
            shenqi.skillId = node.GetIntValue("Skill");
            shenqi.group = node.GetIntValue("SkillGroup");
            shenqi.color = node.GetIntValue("SkillColor");
            shenqi.colorScore=node.GetIntValue("ColorPoint");
            // Add throws on a repeated Skill id here, while the third-table callback skips
            // repeats.
            mSkillDic.Add(shenqi.skillId, shenqi);
        }
    }

    /// <summary>
    /// There is no Clear here, so this callback merges into mSkillDic and ids already present keep
    /// the library row. If this callback finishes before the library one, that callback's Clear
    /// drops these entries.
    /// </summary>
    static void LoadShenqiThirdComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> xmlNodes = rootNode.GetNodes("artifact_skill_thirds/artifact_skill_third");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShenqiSkill shenqi = new ShenqiSkill();
            shenqi.skillId = node.GetIntValue("Skill");
            shenqi.group = node.GetIntValue("SkillGroup");
            shenqi.color = node.GetIntValue("SkillColor");
            shenqi.colorScore = node.GetIntValue("ColorPoint");
            if (mSkillDic.ContainsKey(shenqi.skillId))
                continue;
            mSkillDic.Add(shenqi.skillId, shenqi);
        }
    }

    static void LoadShenqiSkillCostComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        mBaptizeDic.Clear();

        TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> xmlNodes = rootNode.GetNodes("artifact_skill_randoms/artifact_skill_random");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShenqiBaptize shenqi = new ShenqiBaptize();
            shenqi.skillNum = node.GetIntValue("SkillNum");
            string cost = node.GetStringValue("Consume");
            string[] consumes = cost.Split(':');
            if (consumes.Length == 2)
            {
                shenqi.conId = GameTools.LongParse(consumes[0]);
                shenqi.conCount = GameTools.IntParse(consumes[1]);
            }
            // SkillNum is the key GetBaptizeInfo matches against a level row's unLockId, and a
            // repeated SkillNum throws.
            mBaptizeDic.Add(shenqi.skillNum, shenqi);
        }
    }

    static void LoadShenqiGrowComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;
        mGrowDic.Clear();

        TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> xmlNodes = rootNode.GetNodes("artifact_stars/artifact_star");
        foreach (TbXmlNode node in xmlNodes)
        {
            ShenqiGrow shenqi = new ShenqiGrow();
            shenqi.level = node.GetIntValue("Level");
            shenqi.point = node.GetIntValue("StartStar");
            string next = node.GetStringValue("NextStar");
            // An empty NextStar gives a null list rather than an empty one, so readers must check
            // for null; 3,4 gives the list [3, 4].
            if (next == string.Empty)
            {
                shenqi.nextPoint = null;
            }
            else
            {
                shenqi.nextPoint = new List<int>();
                string[] nexts = next.Split(',');
                for (int i = 0; i < nexts.Length; i++)
                {
                    shenqi.nextPoint.Add(GameTools.IntParse(nexts[i]));
                }
            }

            // Rows group by level then start point, and a repeated level-point pair throws from
            // Add.
            if (mGrowDic.ContainsKey(shenqi.level))
            {
                mGrowDic[shenqi.level].Add(shenqi.point, shenqi);
            }
            else
            {
                Dictionary<int, ShenqiGrow> mDic = new Dictionary<int, ShenqiGrow>();
                mDic.Add(shenqi.point, shenqi);
                mGrowDic.Add(shenqi.level, mDic);
            }
        }
    }

    /// <summary>
    /// Two-step lookup that returns null when either the job or the level within it is absent.
    /// </summary>
    public static ShenqiLevel GetShenqiLevelInfo(int job,int level)
    {
        Dictionary<int, ShenqiLevel> mDic;
        if (!mShenqiDic.TryGetValue(job, out mDic))
            return null;

        ShenqiLevel shenqi;
        if (!mDic.TryGetValue(level, out shenqi))
            return null;

        return shenqi;
    }
    
    public static ShenqiJobSkill GetJobSkillInfo(int job)
    {        
        ShenqiJobSkill shenqi;
        if (!mJobDic.TryGetValue(job, out shenqi))
            return null;

        return shenqi;
    }

    public static ShenqiSkill GetSkillInfo(long skillId)
    {
        ShenqiSkill skill;
        if (!mSkillDic.TryGetValue(skillId, out skill))
            return null;

        return skill;
    }

    /// <summary>
    /// Finds the level row first, then uses its unLockId as the SkillNum key. A row with unLockId 2
    /// returns the baptize row whose SkillNum is 2, and the result is null if either step misses.
    /// </summary>
    public static ShenqiBaptize GetBaptizeInfo(int job,int level)
    {
        ShenqiLevel shenqiInfo = GetShenqiLevelInfo(job, level);
        if (shenqiInfo == null)
            return null;
        ShenqiBaptize baptize = null;
        if (!mBaptizeDic.TryGetValue(shenqiInfo.unLockId, out baptize))
            return null;

        return baptize;
    }

    public static ShenqiGrow GetGrowInfo(int level, int point)
    {
        Dictionary<int, ShenqiGrow> mDic;
        if (!mGrowDic.TryGetValue(level, out mDic))
            return null;

        ShenqiGrow grow;
        if (!mDic.TryGetValue(point, out grow))
            return null;

        return grow;
    }
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShenqiLevel
{
    public int job;
    public int level;
    public int sumStar;
    public int breakLevel;
    public string pack;
    /// <summary>
    /// Read from UnlockSkill and used by GetBaptizeInfo as the SkillNum key.
    /// </summary>
    public int unLockId;
    /// <summary>
    /// Both consume pairs stay 0 when their source string does not split into exactly two parts.
    /// </summary>
    public long upConId;
    public int upConCount;
    public long breakConId;
    public int breakConCount;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShenqiJobSkill
{
    public long skillId;
    public int job;
    public int defLevel;
    public int unLockLevel;
}

public class ShenqiSkill
{
    public long skillId;
    public int group;
    public int color;
    public int colorScore;
}

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShenqiBaptize
{
    public int skillNum;
    public long conId;
    public int conCount;
}

public class ShenqiGrow
{
    public int level;
    public int point;
    /// <summary>
    /// Null when the row's NextStar is empty; otherwise it holds the comma-separated points in
    /// order.
    /// </summary>
    public List<int> nextPoint;
}
