/*
 * Loads the achievement and title config assets asynchronously and fills static dictionaries that
 * other code queries by ID. Init starts both loads. Each completion callback clears its own
 * dictionaries and rebuilds them from the parsed binary XML nodes, so a reload replaces the data
 * instead of adding to it. Until a callback has run, its dictionaries are empty and every lookup
 * returns null. Achievements are also indexed by SubType, keeping the first row seen for each
 * subtype; titles are keyed by a long ID.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
using TinyBinaryXml;

#region 成就系统
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class AchievementData : IConfigData
{
    #region 字段
    static LoadComplete mLoaderComplete;
    /// <summary>
    /// Keyed by achievement ID; a later row with the same ID replaces the earlier one.
    /// </summary>
    public static Dictionary<int, AchievementItem> mAchievementDataDic = new Dictionary<int, AchievementItem>();
    /// <summary>
    /// Keyed by SubType and holding only the first achievement per subtype in file order; for rows
    /// ID 101/SubType 5 then ID 102/SubType 5, entry 5 is item 101.
    /// </summary>
    public static Dictionary<int, AchievementItem> AchievementSubDic = new Dictionary<int, AchievementItem>();
    #endregion
    #region 称号数据
    public static Dictionary<long, TitleItem> TitleDic = new Dictionary<long, TitleItem>();
    #endregion
    #region 方法
    /// <summary>
    /// 异步加载数据
    /// </summary>
    public override void Init()
    {
        // Both loads are started here without waiting on each other, and each callback touches
        // only its own dictionaries, so the two can finish in either order.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "achievement"), new LoadComplete(LoadDataComplete), null, ".bytes"
                                       , false);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "title"), new LoadComplete(LoadTitleDataComplete), null, ".bytes"
            , false);
    }

    /// <summary>
    /// 数据加载完成后的回调
    /// </summary>
    /// <param name="o"></param>
    /// <param name="obj"></param>
    void LoadDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        // If the loaded object is not a TextAsset, the method returns before clearing, so
        // previously loaded data stays in place.
        if (ta == null)
        {
            return;
        }
        // Both dictionaries are cleared together, so a reload never mixes old and new rows.
        mAchievementDataDic.Clear();
        AchievementSubDic.Clear();
        TbXmlDocument mDoc = TbXml.Load(ta.bytes);
        TbXmlNode root = mDoc.docNode;
        // Selects every achievement element under the achievements root; each node becomes one
        // AchievementItem.
        List<TbXmlNode> mNodeList = root.GetNodes("achievements/" + "achievement");
        foreach (TbXmlNode items in mNodeList)
        {
            TbXmlNode node = items;
            AddDataData(node);
        }
    }

    private static void AddDataData(TbXmlNode node)
    {
        AchievementItem item = new AchievementItem();
        item.ID = node.GetIntValue("ID");
        item.AchPic = node.GetStringValue("AchPic");
        item.AcceptJob = node.GetIntValue("AcceptJob");
        item.AcceptType = node.GetIntValue("AcceptType");
        item.Type = node.GetIntValue("Type");
        item.Num = node.GetIntValue("Num");
        item.Order = node.GetIntValue("Order");
        item.SubType = node.GetIntValue("SubType");
        item.PreList = node.GetIntValue("PreList");
        item.PostList = node.GetIntValue("PostList");
        item.Count = node.GetIntValue("Count");
        item.AwardId = node.GetIntValue("AwardId");
        item.AppellationId = node.GetIntValue("AppellationId");
        item.ExperiencePic = node.GetStringValue("ExperiencePic");
        // The indexer is used rather than Add, so a duplicate ID overwrites the earlier row
        // instead of throwing.
        mAchievementDataDic[item.ID] = item;
        // First-wins: later items of the same SubType never replace the representative already
        // stored.
        if (!AchievementSubDic.ContainsKey(item.SubType))
        {
            AchievementSubDic[item.SubType] = item;
        }
    }

    /// <summary>
    /// Same flow as LoadDataComplete for title rows; a failed cast leaves TitleDic unchanged.
    /// </summary>
    static void LoadTitleDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
        {
            return;
        }
        TitleDic.Clear();
        TbXmlDocument mDoc = TbXml.Load(ta.bytes);
        TbXmlNode root = mDoc.docNode;
        List<TbXmlNode> mNodeList = root.GetNodes("titles/" + "title");
        foreach (TbXmlNode items in mNodeList)
        {
            TbXmlNode node = items;
            AddTitleData(node);
        }
    }
    static void AddTitleData(TbXmlNode node)
    {
        TitleItem item = new TitleItem();
        // The key comes from the TitleID attribute and is read as a long, matching TitleDic's key
        // type.
        item.ID = node.GetLongValue("TitleID");
        item.Name = node.GetStringValue("Name");
        item.PropPack = node.GetIntValue("PropPack");
        item.TitleType = node.GetIntValue("TitleType");
        item.Type = node.GetIntValue("Type");
        item.Color = node.GetIntValue("Color");
        item.Describe = node.GetStringValue("Describe");
        item.GetDescribe = node.GetStringValue("GetDescribe");
        item.PhotoPath = node.GetStringValue("PhotoPath");
        item.Subtype = node.GetIntValue("Subtype");
        item.HaveStudents = node.GetIntValue("HaveStudents");
        // A duplicate TitleID overwrites the earlier title.
        TitleDic[item.ID] = item;
    }

    /// <summary>
    /// Returns null for an ID that was never loaded, or before the title asset has finished
    /// loading.
    /// </summary>
    public static TitleItem GetTitleItem(long ID)
    {
        TitleItem item = null;
        if (TitleDic.TryGetValue(ID, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Returns null for unknown IDs or before the achievement load completes.
    /// </summary>
    public static AchievementItem GetItem(int ID)
    {
        AchievementItem item = null;
        if (mAchievementDataDic.TryGetValue(ID, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Builds a fresh list on each call, so callers may change it without touching the dictionary.
    /// The order is the dictionary's enumeration order, not sorted by Order.
    /// </summary>
    public static List<AchievementItem> GetAchievementDataList()
    {
        List<AchievementItem> items = new List<AchievementItem>();
        foreach (AchievementItem item in mAchievementDataDic.Values)
        {
            items.Add(item);
        }

        return items;
    }
    #endregion
}
#endregion

#region 成就系统数据结构
/// <summary>
/// One record per achievement node, filled field by field in AddDataData.
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class AchievementItem
{
    /// <summary>
    /// 成就ID
    /// </summary>
    public int ID;
    /// <summary>
    /// 成就活动图片
    /// </summary>
    public string AchPic;
    /// <summary>
    /// 成就完成门派
    /// </summary>
    public int AcceptJob;
    /// <summary>
    /// 成就接受类型
    /// </summary>
    public int AcceptType;
    /// <summary>
    /// 成就活大类
    /// </summary>
    public int Type;
    /// <summary>
    /// 成就活动约束条件
    /// </summary>
    public int Num;
    /// <summary>
    /// 成就相同类型下排序
    /// </summary>
    public int Order;
    /// <summary>
    /// 成就活动小类型
    /// </summary>
    public int SubType;
    /// <summary>
    /// 成就前置模块
    /// </summary>
    public int PreList;
    /// <summary>
    /// 成就后置模块
    /// </summary>
    public int PostList;
    /// <summary>
    /// 请求操作次数
    /// </summary>
    public int Count;
    /// <summary>
    /// 成就邮件物品
    /// </summary>
    public int AwardId;
    /// <summary>
    /// 成就完成的称号
    /// </summary>
    public int AppellationId;
    /// <summary>
    /// 成就经历图片
    /// </summary>
    public string ExperiencePic;
}
#endregion

#region 称号数据结构

/// <summary>
/// One record per title node; ID is read from the TitleID attribute as a long.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class TitleItem
{
    /// <summary>
    /// 称号ID
    /// </summary>
    public long ID;
    /// <summary>
    /// 称号图标ID
    /// </summary>
    public string Name;
    /// <summary>
    /// 称号种类分门派
    /// </summary>
    public int Type;
    /// <summary>
    /// 称号类型，图片类型
    /// </summary>
    public int TitleType;
    /// <summary>
    /// 称号颜色（1=白、2=青、3=紫、4=橙）
    /// </summary>
    public int Color;
    /// <summary>
    /// 称号属性包
    /// </summary>
    public int PropPack;
    /// <summary>
    /// 称号说明
    /// </summary>
    public string Describe;
    /// <summary>
    /// 称号获得说明
    /// </summary>
    public string GetDescribe;
    /// <summary>
    /// 称号图片路径
    /// </summary>
    public string PhotoPath;
    /// <summary>
    /// 称号小类
    /// </summary>
    public int Subtype;
    /// <summary>
    /// 称号是否影响弟子规模(1=影响、0=不影响)
    /// </summary>
    public int HaveStudents;
}
#endregion
