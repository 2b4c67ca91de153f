/*
 * Loads two configuration assets: teammate province rows go into a static list, and comrade
 * upgrade cost rows go into a static dictionary keyed by ID. Init starts both loads. Each callback
 * clears and refills only its own collection, and only when the loaded object is a TextAsset. The
 * static getters read these collections directly, so they return empty results or null until the
 * matching callback has run.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using TinyBinaryXml;

//队友数据
[Hotfix, LuaCallCSharp]
public class TeammateData : IConfigData
{
    //队友省份列表
    public static List<TeammateProvenceData> mTeammateList = new List<TeammateProvenceData>();

    //公孙军属性
    public static Dictionary<int, ComradeCost> mComradeCostDic = new Dictionary<int, ComradeCost>();
    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "Teammate_province_name", LoadTeammateDataComplete, null, ".bytes", false);
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "comrade_upgrade_title_color_config", LoadComradeCostDataComplete, null, ".bytes", false);
    }

    private void LoadTeammateDataComplete(Object o, object obj)
    {
        var data = o as TextAsset;
        if (data == null)
            return;

        // Clearing before the refill stops a repeated load from appending a second copy, while
        // rows that repeat an ID within one asset are all kept.
        mTeammateList.Clear();

        var xml = TbXml.Load(data.bytes).docNode;
        var tbList = xml.GetNodes("Object/Property");
        foreach (var node in tbList)
        {
            TeammateProvenceData teammateData = new TeammateProvenceData();
            teammateData.id = node.GetStringValue("ID", string.Empty);
            teammateData.turnType = node.GetIntValue("TurnType", 0);
            teammateData.name = node.GetStringValue("Name", string.Empty);
            teammateData.provence = node.GetStringValue("Provence", string.Empty);                
            mTeammateList.Add(teammateData);
        }
    }

    /// <summary>
    /// 加载公孙军属性数据完成
    /// </summary>
    static void LoadComradeCostDataComplete(Object o, object obj)
    {
        var data = o as TextAsset;
        if (data == null)
            return;
        mComradeCostDic.Clear();

        var xml = TbXml.Load(data.bytes).docNode;
        var tbList = xml.GetNodes("Object/Property");
        foreach (var node in tbList)
        {
            ComradeCost info = new ComradeCost();
            info.id = node.GetIntValue("ID", 0);
            info.colorType = node.GetIntValue("TitleColor", 0);
            info.cost = node.GetIntValue("UpgradeCost", 0);
            // A repeated ID replaces the earlier row, so the last row in the file wins, unlike the
            // province list where duplicates stay side by side.
            if (mComradeCostDic.ContainsKey(info.id) == false)
            {
                mComradeCostDic.Add(info.id, info);
            }
            else
            {
                mComradeCostDic[info.id] = info;
            }
        }
    }

    /// <summary>
    /// 获取数据列表
    /// </summary>
    public static List<TeammateProvenceData> GetDataList()
    {
        // Returns the live static list rather than a copy, so changes made by callers affect every
        // later lookup.
        return mTeammateList;
    }

    /// <summary>
    /// 根据Id获取队友数据
    /// </summary>
    public static TeammateProvenceData GetItemDataById(string id)
    {
        // Returns the first row whose id matches with an ordinal, case-sensitive comparison, or
        // null when none matches.
        for(int i = 0, icount = mTeammateList.Count; i < icount; ++i)
        {
            if(mTeammateList[i].id.Equals(id))
            {
                return mTeammateList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 根据颜色获取下个公孙军的升级消耗
    /// </summary>
    public static ComradeCost GetUpCost(int colorType)
    {
        // Several IDs can share a color, and the first one met in dictionary enumeration order is
        // returned; null means no row has this color.
        foreach (var item in mComradeCostDic.Values)
        {
            if(item.colorType == colorType)
            {
                return item;
            }
        }
        return null;
    }
}

/// <summary>
/// 队友省份属性
/// </summary>
[Hotfix, LuaCallCSharp]
public class TeammateProvenceData
{
    public string id;           //队友Id
    public int turnType;        //转职类型
    public string name;         //队友名称
    public string provence;    //队友所属省份
}

/// <summary>
/// 公孙军属性
/// </summary>
[Hotfix, LuaCallCSharp]
public class ComradeCost
{
    public int id;               //id
    public int colorType;        //颜色类型   
    public int cost;             //升级需要的铜钱
}
