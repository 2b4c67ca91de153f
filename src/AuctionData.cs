/*
 * Loads three auction config tables (genres, levels and auction descriptions) from binary XML
 * assets into static lists, then answers lookups over them; it also parses an equipment
 * description XML string. Init starts the three loads, and each completion callback clears and
 * refills only its own list, so a lookup sees data only after the matching callback has run. Genre
 * and description entries sort ascending by their Order field through CompareTo.
 * ParseAuctionEquipProp does not touch the loaded tables and builds a new AuctionEquipDescInfo
 * from a Table/Row document.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AuctionData : IConfigData
{
    /// <summary>
    /// Static, so it is shared by every AuctionData instance; LoadAuctionGenreComplete fills it and
    /// the three genre lookups read it.
    /// </summary>
    public static List<AuctionGenreInfo> mAuctionGenreList = new List<AuctionGenreInfo>();                       // 分类信息列表
    public static List<AuctionLevelInfo> mAuctionLevelList = new List<AuctionLevelInfo>();                       // 等级信息列表
    /// <summary>
    /// Kept sorted ascending by Order once LoadAuctionDescComplete finishes.
    /// </summary>
    public static List<AuctionDescInfo> mAuctionDescList = new List<AuctionDescInfo>();

    /// <summary>
    /// Each load names its own callback, so each list is refilled independently of the other two.
    /// </summary>
    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "auction_genre"), LoadAuctionGenreComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "auction_level"), LoadAuctionLevelComplete);
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "auction_desc"), LoadAuctionDescComplete);
    }

    static private void LoadAuctionDescComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        // A missing or non-text asset returns before Clear, so any descriptions loaded earlier
        // stay in place.
        if (textAsset == null)
        {
            return;
        }

        mAuctionDescList.Clear();

        var root = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;

        var mPropList = root.GetNodes("auction_descs/auction_desc");
        foreach (var prop in mPropList)
        {
            AuctionDescInfo info = new AuctionDescInfo();
            info.ID = prop.GetIntValue("ID");
            info.Name = prop.GetStringValue("Name");
            info.StartTime = prop.GetStringValue("StartTime");
            info.GuildSellTime = prop.GetStringValue("GuildSellTime");
            info.WorldSellTime = prop.GetStringValue("WorldSellTime");
            info.LastFenHongTime = prop.GetStringValue("LastFenHongTime");
            info.Order = prop.GetIntValue("Order");
            info.ItemList = new List<long>();

            // ItemList is a comma-separated list of ids, each passed through GameTools.LongParse
            // in order; for example, "101,102" adds two entries.
            string szIDList = prop.GetStringValue("ItemList");
            string[] arrIDList = szIDList.Split(',');
            for (int i = 0; i < arrIDList.Length; ++i)
            {
                long propIndex = GameTools.LongParse(arrIDList[i]);
                info.ItemList.Add(propIndex);
            }

            mAuctionDescList.Add(info);
        }

        // List.Sort uses CompareTo on Order, and the sort is not stable, so entries that share an
        // Order may end up in any relative order.
        mAuctionDescList.Sort();
    }

    static private void LoadAuctionGenreComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        // Cleared only after the asset check, so a failed load keeps the old genres.
        mAuctionGenreList.Clear();

        var root = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;

        var mPropList = root.GetNodes("auction_genres/auction_genre");
        foreach (var prop in mPropList)
        {
            AuctionGenreInfo info = new AuctionGenreInfo();
            info.Type = prop.GetByteValue("Type");
            info.MainTypeID = prop.GetByteValue("MainTypeID");
            info.SubType = prop.GetByteValue("SubType");
            info.MinType = prop.GetByteValue("MinType");
            info.Name = prop.GetStringValue("Name");
            info.Icon = prop.GetStringValue("Icon");
            info.ShowInPresell = prop.GetByteValue("ShowInPresell");
            info.ShowInPaimai = prop.GetByteValue("ShowInPaimai");
            info.Uncommon = prop.GetByteValue("Uncommon");
            info.Parent = new List<int>();
            info.Filter = prop.GetStringValue("Filter");

            // Parent holds every parent id the genre belongs under. GetChildGenre matches against
            // any of them, so "3,7" makes the genre a child of both 3 and 7.
            string szParent = prop.GetStringValue("Parent");
            string[] arrParent = szParent.Split(',');
            for (int i = 0; i < arrParent.Length; ++i)
            {
                info.Parent.Add(GameTools.IntParse(arrParent[i]));
            }

            info.Order = prop.GetShortValue("Order");

            mAuctionGenreList.Add(info);
        }
    }

    /// <summary>
    /// Builds a new list of the genres whose Type equals type, sorted by Order, and leaves the
    /// shared list in load order. The result is an empty list, not null, when nothing matches.
    /// </summary>
    static public List<AuctionGenreInfo> GetGenreByType(int type)
    {
        List<AuctionGenreInfo> ret = new List<AuctionGenreInfo>();

        foreach (AuctionGenreInfo info in mAuctionGenreList)
        {
            if (info.Type == type)
            {
                ret.Add(info);
            }
        }

        ret.Sort();

        return ret;
    }

    /// <summary>
    /// Works like GetGenreByType but also requires id to be among the genre's Parent ids, so a
    /// genre with several parents appears under each of them.
    /// </summary>
    static public List<AuctionGenreInfo> GetChildGenre(int type, int id)
    {
        List<AuctionGenreInfo> ret = new List<AuctionGenreInfo>();

        foreach (AuctionGenreInfo info in mAuctionGenreList)
        {
            if (info.Type == type && info.Parent.Contains(id))
            {
                ret.Add(info);
            }
        }

        ret.Sort();

        return ret;
    }

    /// <summary>
    /// Returns the first genre in load order whose Type matches and whose id column for that level
    /// equals id: MainTypeID for type 1, SubType for 2, MinType for 3. Any other type value never
    /// matches and yields null, and Order plays no part here.
    /// </summary>
    static public AuctionGenreInfo GetGenreInfo(int type, int id)
    {
        foreach (AuctionGenreInfo info in mAuctionGenreList)
        {
            if (type != info.Type) continue;

            if (type == 1)
            {
                if (id == info.MainTypeID)
                {
                    return info;
                }
            }
            else if (type == 2)
            {
                if (id == info.SubType)
                {
                    return info;
                }
            }
            else if (type == 3)
            {
                if (id == info.MinType)
                {
                    return info;
                }
            }
        }
        
        return null;
    }

    static private void LoadAuctionLevelComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;

        if (textAsset == null)
        {
            return;
        }

        mAuctionLevelList.Clear();

        var root = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;

        var mPropList = root.GetNodes("auction_levels/auction_level");
        foreach (var prop in mPropList)
        {
            AuctionLevelInfo info = new AuctionLevelInfo();
            info.Level = prop.GetIntValue("Level");
            info.Name = prop.GetStringValue("Name");
            info.TotalNum = prop.GetIntValue("TotalNum");
            info.TotalMoney = prop.GetIntValue("TotalMoney");
            info.Count = prop.GetIntValue("Count");

            mAuctionLevelList.Add(info);
        }
    }

    /// <summary>
    /// Linear scan in file order: the first entry whose Level equals level wins, so a repeated
    /// Level hides the later rows, and null means there is no row for that level.
    /// </summary>
    static public AuctionLevelInfo GetLevelInfo(int level)
    {
        foreach (AuctionLevelInfo info in mAuctionLevelList)
        {
            if (info.Level == level)
            {
                return info;
            }
        }

        return null;
    }

    /// <summary>
    /// Expects a root that holds a Table whose Row children carry attributes. Returns null for a
    /// null or empty string, an unparsable document, no Table, or no Row list. Otherwise it returns
    /// an object even when no Row matches, with zeroed fields and an empty RandomPropList.
    /// </summary>
    static public AuctionEquipDescInfo ParseAuctionEquipProp(string xml)
    {
        if (string.IsNullOrEmpty(xml))
        {
            return null;
        }

        XMLParser xmlParser = new XMLParser();
        XMLNode rootNode = xmlParser.Parse(xml);
        if (null == rootNode)
        {
            return null;
        }

        XMLNodeList nodeList = rootNode.GetNodeList("Table");
        if (nodeList.Count <= 0)
        {
            return null;
        }

        // Only the first Table is read; any further Table nodes are ignored.
        XMLNode tableNode = nodeList[0] as XMLNode;
        if (null == tableNode)
        {
            return null;
        }

        XMLNodeList lt = tableNode.GetNodeList("Row");
        if (null == lt)
        {
            return null;
        }

        AuctionEquipDescInfo info = new AuctionEquipDescInfo();
        info.RandomPropList = new List<AuctionEquipRandomPropInfo>();

        for (int i = 0; i < lt.Count; ++i)
        {
            XMLNode pNode = lt[i] as XMLNode;

            // @ID selects the row kind: 0 holds the base equipment fields, 1 holds record rows,
            // and any other id is skipped. If several rows have ID 0, the last one overwrites the
            // earlier values.
            int _ID = GameTools.IntParse(pNode.GetValue("@ID"));
            if (_ID == 0)
            {
                info.ConfigID = GameTools.LongParse(pNode.GetValue("@Cfg"));
                info.Amount = GameTools.IntParse(pNode.GetValue("@Amount"));
                info.EquipType = GameTools.IntParse(pNode.GetValue("@EquipType"));
                info.Job = GameTools.IntParse(pNode.GetValue("@Job"));
                info.PropPack = GameTools.LongParse(pNode.GetValue("@PropPack"));
                info.EquipStar = GameTools.IntParse(pNode.GetValue("@EquipStar"));
                info.EquipPower = GameTools.IntParse(pNode.GetValue("@EquipPower"));
                info.SuitProp = GameTools.LongParse(pNode.GetValue("@SuitProp"));
                info.RandomPropPower = GameTools.IntParse(pNode.GetValue("@RandomPropPower"));
                info.EquipDefaultStar = GameTools.IntParse(pNode.GetValue("@EquipDefaultStar"));
            }
            else if (_ID == 1)
            {
                string szRec = pNode.GetValue("@Rec");
                // Only rows of this record are collected; ID 1 rows that name another record are
                // dropped.
                if (szRec == "equip_random_prop_rec")
                {
                    AuctionEquipRandomPropInfo randomAttr = new AuctionEquipRandomPropInfo();
                    randomAttr.Row = GameTools.IntParse(pNode.GetValue("@Row"));
                    string szVaule = pNode.GetValue("@Value");
                    // Value packs four comma-separated fields in this order: column id, property
                    // id, name, value. For example, "12,3,Str,4.5" gives PropColID 12, PropID 3,
                    // PropName "Str" and PropValue 4.5.
                    string[] arrVaule = szVaule.Split(',');
                    if (arrVaule.Length == 4)
                    {
                        randomAttr.PropColID = GameTools.LongParse(arrVaule[0]);
                        randomAttr.PropID = GameTools.IntParse(arrVaule[1]);
                        randomAttr.PropName = arrVaule[2];
                        randomAttr.PropValue = GameTools.DoubleParse(arrVaule[3]);
                    }
                    // Added even when Value did not split into exactly four parts; then only Row
                    // is set and the other fields keep their defaults.
                    info.RandomPropList.Add(randomAttr);
                }
            }
        }
        return info;
    }
}

/// <summary>
/// One row of auction_genre. Type selects which of MainTypeID, SubType or MinType identifies the
/// row in GetGenreInfo.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AuctionGenreInfo : IComparable<AuctionGenreInfo>
{
    public byte Type;
    public byte MainTypeID;
    public byte SubType;
    public byte MinType;
    public string Name;
    public string Icon;
    public List<int> Parent;
    public short Order;
    public byte ShowInPresell;
    public byte ShowInPaimai;
    public byte Uncommon;
    public string Filter;

    /// <summary>
    /// Orders by Order ascending and returns 0 on equal Order; against a null other, this instance
    /// compares greater.
    /// </summary>
    public int CompareTo(AuctionGenreInfo other)
    {
        if (other == null) return 1;

        if (this.Order > other.Order)
        {
            return 1;
        }
        else if (this.Order == other.Order)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AuctionLevelInfo
{
    public int Level;
    public string Name;
    public int TotalNum;
    public int TotalMoney;
    public int Count;
}

/// <summary>
/// Result of ParseAuctionEquipProp: the scalar fields come from the ID 0 row and RandomPropList
/// from the ID 1 record rows.
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AuctionEquipDescInfo
{    
    public long ConfigID;           //ID          
    public int Amount;              //数量        
    public int EquipType;           //部位        
    public int Job;                 //职业        
    public long PropPack;           //基础词条包  
    public int EquipStar;           //装备星级    
    public int EquipPower;          //装备评分    
    public long SuitProp;           //固定词条包  
    public int RandomPropPower;     //随机词条评分
    public int EquipDefaultStar;    //初始积累星级

    /// <summary>
    /// Entries appear in document order and are not sorted by Row.
    /// </summary>
    public List<AuctionEquipRandomPropInfo> RandomPropList;
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class AuctionEquipRandomPropInfo
{
    public int Row;
    public long PropColID;          //属性词条库ID       
    public int PropID;              //属性ID      
    public string PropName;         //属性名称
    public double PropValue;        //属性值      
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class AuctionDescInfo: IComparable<AuctionDescInfo>
{
    public int ID;                  //配置ID
    public string Name;             //名称
    public string StartTime;        //开始时间
    public string GuildSellTime;    //公会区售卖时间
    public string WorldSellTime;    //世界区售卖时间
    public string LastFenHongTime;  //最后一轮分红时间
    public List<long> ItemList;     //拍品列表
    public int Order;               //排序

    /// <summary>
    /// Same ordering rule as AuctionGenreInfo.CompareTo: ascending Order, 0 on equal Order, and
    /// greater than null.
    /// </summary>
    public int CompareTo(AuctionDescInfo other)
    {
        if (other == null) return 1;

        if (this.Order > other.Order)
        {
            return 1;
        }
        else if (this.Order == other.Order)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }
}
