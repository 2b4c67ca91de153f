/*
 * Loads item, equipment and medicine configuration from binary XML assets and keeps it in static
 * lookup tables for game code and Lua. Init requests three assets. Each completion callback sets
 * its loaded flag, clears its main dictionary and parses every node. DataLoaded reports true only
 * after all three callbacks have received a TextAsset. Item and equipment parsing put part of each
 * row on the record object and part in static per-ID tables, several shared by both kinds, which
 * ItemDataItem reads back through properties. The query methods then look up or linearly scan
 * these tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class ItemData
{
    /// <summary>
    /// Groups medicine rows by Type, then by ID, so mMedicineDic[type][id] yields the row. A
    /// repeated ID within one type makes Dictionary.Add throw. A loaded object that is not a
    /// TextAsset returns early and leaves medicineLoaded false.
    /// </summary>
    private static void LoadMedicineItemComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ramTextAsset = o as TextAsset;
        if (ramTextAsset == null)
        {
            return;
        }
        medicineLoaded = true;
        mMedicineDic.Clear();
        TbXmlNode docNode = TbXml.Load(ramTextAsset.bytes).docNode;
        List<TbXmlNode> nodes = docNode.GetNodes("medicine_items/medicine_item");
        foreach (TbXmlNode item in nodes)
        {
            MedicineItem value = new MedicineItem();
            value.itemId = item.GetLongValue("ID");
            value.type = item.GetIntValue("Type");

            // Example: rows (ID 5, Type 2) and (ID 6, Type 2) end up in one inner dictionary under
            // key 2, with keys 5 and 6.
            if( mMedicineDic.ContainsKey(value.type) )
            {
                    mMedicineDic[value.type].Add(value.itemId , value );
            }
            else
            {
                Dictionary<long ,MedicineItem> newMedicineItem = new Dictionary<long, MedicineItem>();
                newMedicineItem.Add(value.itemId , value );
                mMedicineDic.Add(value.type , newMedicineItem );
            }
        }
    }

    /// <summary>
    /// Parses every items/item node through AddItemData into a freshly cleared mItemDic.
    /// </summary>
    private static void LoaditemDataComplete(UnityEngine.Object obj, object ojb2)
	{
		TextAsset ramTextAsset = obj as TextAsset;
		if (ramTextAsset == null)
		{
			return;
		}
		itemLoaded = true;
		mItemDic.Clear();
		TbXmlNode docNode = TbXml.Load(ramTextAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("items/item");
		foreach (TbXmlNode item in nodes)
		{
			AddItemData(item);
		}
	}

	/// <summary>
	/// Same flow as the item callback, applied to equipments/equipment nodes and mEquipDic.
	/// </summary>
	private static void LoadEquipmentDataComplete(UnityEngine.Object obj, object ojb2)
	{
		TextAsset ramTextAsset = obj as TextAsset;
		if (ramTextAsset == null)
		{
			return;
		}
		equipmentLoaded = true;
		mEquipDic.Clear();
		TbXmlNode docNode = TbXml.Load(ramTextAsset.bytes).docNode;
		List<TbXmlNode> nodes = docNode.GetNodes("equipments/equipment");
		foreach (TbXmlNode item in nodes)
		{
			AddEquipData(item);
		}
	}

    /// <summary>
    /// Requests the three config assets with the .bytes extension, each handled by its own
    /// callback; callers use DataLoaded to tell when all three callbacks have run.
    /// </summary>
    public static void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "item"), LoaditemDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "equipment"), LoadEquipmentDataComplete, null, ".bytes");
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "medicine_item"), LoadMedicineItemComplete, null, ".bytes");
    }

	/// <summary>
	/// True only when every callback has received its TextAsset; stays false if any asset arrived
	/// as something else.
	/// </summary>
	public static bool DataLoaded()
	{
        if (itemLoaded && equipmentLoaded && medicineLoaded)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds one ItemDataItem from a node. Scalar fields go on the object, while values that
    /// ItemDataItem exposes as properties go into the static per-ID tables. Those Add calls key on
    /// item.ID, so ID must be read first.
    /// </summary>
    private static void AddItemData(TbXmlNode node)
    {
        ItemDataItem item = new ItemDataItem();
        item.ID = node.GetLongValue("ID");
        item.Photo = node.GetStringValue("Photo");
        item.Script = node.GetStringValue("Script");
        item.SortPriority = node.GetIntValue("SortPriority");
        item.ColorLevel = node.GetByteValue("ColorLevel");
        item.TabType = node.GetByteValue("TabType");
        item.Level = node.GetByteValue("Level");
        item.ItemType = node.GetIntValue("ItemType");
        item.Durability = node.GetIntValue("Durability");
        item.CollectType = node.GetIntValue("CollectType");
        item.LimitLevel = node.GetUShortValue("LimitLevel");
        sLimitMaxLevel.Add(item.ID, node.GetUShortValue("LimitMaxLevel"));
        item.SellPrice = node.GetIntValue("SellPrice");
        item.JobLimit = node.GetByteValue("Job", 123);
        item.UseEffect = node.GetByteValue("UseEffect");
        sEffectID.Add(item.ID, node.GetStringValue("EffectID"));
        item.AimItem = node.GetLongValue("AimItem");
        sEffectValue1.Add(item.ID, node.GetStringValue("EffectValue1"));
        sEffectValue2.Add(item.ID, node.GetStringValue("EffectValue2"));
        item.PackId = node.GetStringValue("PropPack");
        item.UseNum = node.GetIntValue("UseNum");
        item.CoolDownType = node.GetLongValue("CoolDownType");
        item.CoolDownTime = node.GetLongValue("CoolDownTime");
        item.IsUse = node.GetByteValue("IsUse");
        item.IsSell = node.GetByteValue("IsSell", 1);
        item.Resource = node.GetStringValue("Resource");
        item.CanSellInAuction = node.GetByteValue("Auction");
        sMainTypeID.Add(item.ID, node.GetByteValue("MainTypeID"));
        sSubType.Add(item.ID, node.GetUShortValue("SubType"));
        sMinType.Add(item.ID, node.GetUShortValue("MinType"));
        item.BasePrice = node.GetIntValue("BasePrice");
        sUncommon.Add(item.ID, node.GetByteValue("Uncommon"));
        sPreSellTime.Add(item.ID, node.GetIntValue("PreSellTime"));
        sWorldAuctionBidPrice.Add(item.ID, node.GetIntValue("WorldAuctionBidPrice"));
        sGuildAuctionBidPrice.Add(item.ID, node.GetIntValue("GuildAuctionBidPrice"));
        sWorldAuctionBuyPrice.Add(item.ID, node.GetIntValue("WorldAuctionBuyPrice"));
        sGuildAuctionBidMaxPrice.Add(item.ID, node.GetIntValue("GuildAuctionBidMaxPrice"));
        // Compose holds semicolon-separated id,count pairs. For example, "1001,2;1002,5" gives two
        // ItemCost entries (1001×2, 1002×5). Pieces without exactly one comma are skipped,
        // including the single empty piece from an empty string, so the list may be empty but is
        // not null.
        string stringValue = node.GetStringValue("Compose");
        string[] array = stringValue.Split(';');
        List<ItemCost> list = new List<ItemCost>();
        for (int i = 0; i < array.Length; i++)
        {
            string[] array2 = array[i].Split(',');
            if (array2.Length == 2)
            {
                ItemCost itemCost = new ItemCost();
                itemCost.ID = GameTools.LongParse(array2[0]);
                itemCost.Count = GameTools.IntParse(array2[1]);
                list.Add(itemCost);
            }
        }

        item.Compose = list;
        // Way is a comma list of ints, e.g. "3,7" gives [3, 7]; when the field is empty, Way is
        // left null.
        string stringValue2 = node.GetStringValue("Way");
        if (!string.IsNullOrEmpty(stringValue2))
        {
            string[] array3 = stringValue2.Split(',');
            List<int> ways = new List<int>();
            for (int i = 0; i < array3.Length; i++)
            {
                int num = GameTools.IntParse(array3[i]);
                ways.Add(num);
            }

            item.Way = ways;
        }

        // Indexer assignment lets a later row with the same ID replace the earlier record.
        mItemDic[item.ID] = item;
        // SubType reads sSubType, which this method filled above, so this check must stay after
        // that Add. Only rows with Auction 1 and a positive SubType join mAuctionItemList.
        if (item.CanSellInAuction == 1 && item.SubType > 0)
        {
            mAuctionItemList.Add(item);
        }
    }

    /// <summary>
    /// Equipment counterpart of AddItemData. It writes to the same type, uncommon, presell and
    /// auction price tables, all keyed by ID.
    /// </summary>
    private static void AddEquipData(TbXmlNode node)
    {
        EquipDataItem item = new EquipDataItem();
        item.ID = node.GetLongValue("ID");
        item.Photo = node.GetStringValue("Photo");
        item.Script = node.GetStringValue("Script", "Equipment");
        sItemType.Add(item.ID, node.GetByteValue("ItemType"));
        // Any nonzero IsMaterial counts as true.
        item.isMaterial = ((node.GetIntValue("IsMaterial") != 0) ? true : false);
        item.SortPriority = node.GetIntValue("SortPriority", 99999);
        item.ColorLevel = node.GetByteValue("ColorLevel");
        item.Level = node.GetIntValue("Level");
        item.LimitLevel = node.GetByteValue("LimitLevel");
        item.LimitMaxLevel = node.GetIntValue("LimitMaxLevel");
        item.SellPrice = node.GetIntValue("SellPrice");
        item.JobLimit = node.GetByteValue("Job");
        item.SuitId = node.GetLongValue("SuitProp");
        item.EquipType = node.GetByteValue("EquipType");
        item.PackId = node.GetStringValue("PropPack");
        sIsUse.Add(item.ID, node.GetIntValue("IsUse"));
        sIsSell.Add(item.ID, node.GetByteValue("IsSell"));
        item.Resource = node.GetStringValue("Resource");
        item.Model = node.GetStringValue("Model");
        item.BandTrans = node.GetStringValue("BandTrans");
        // CanMake is true when IsMake is 0, inverting the stored field.
        item.CanMake = node.GetIntValue("IsMake") == 0;
        item.CanSellInAuction = node.GetIntValue("Auction");
        sMainTypeID.Add(item.ID, node.GetByteValue("MainTypeID"));
        sSubType.Add(item.ID, node.GetUShortValue("SubType"));
        sMinType.Add(item.ID, node.GetUShortValue("MinType"));
        item.UncommonMainTypeID = node.GetIntValue("UncommonMainTypeID");
        item.UncommonSubType = node.GetIntValue("UncommonSubType");
        item.UncommonMinType = node.GetIntValue("UncommonMinType");
        item.BasePrice = node.GetIntValue("BasePrice");
        sUncommon.Add(item.ID, node.GetByteValue("Uncommon"));
        sPreSellTime.Add(item.ID, node.GetIntValue("PreSellTime"));
        sWorldAuctionBidPrice.Add(item.ID, node.GetIntValue("WorldAuctionBidPrice"));
        sGuildAuctionBidPrice.Add(item.ID, node.GetIntValue("GuildAuctionBidPrice"));
        sWorldAuctionBuyPrice.Add(item.ID, node.GetIntValue("WorldAuctionBuyPrice"));
        sGuildAuctionBidMaxPrice.Add(item.ID, node.GetIntValue("GuildAuctionBidMaxPrice"));
        // ModelEffect holds comma-separated stoneId:effect pairs. For example, "501:a,502:b" maps
        // 501 to "a" and 502 to "b". Pieces without exactly one colon are skipped, and a repeated
        // stone ID makes Dictionary.Add throw.
        string stringValue = node.GetStringValue("ModelEffect");
        string[] array = stringValue.Split(',');
        item.ModelEffect = new Dictionary<long, string>();
        for (int i = 0; i < array.Length; i++)
        {
            string[] array2 = array[i].Split(':');
            if (array2.Length != 2)
            {
                continue;
            }

            long key = GameTools.LongParse(array2[0]);
            string value = array2[1];
            item.ModelEffect.Add(key, value);
        }

        sRandom.Add(item.ID, node.GetByteValue("Random"));
        // Parsed like an item's Compose: semicolon-separated id,count pairs, with malformed pieces
        // skipped.
        string stringValue2 = node.GetStringValue("Compose");
        string[] array3 = stringValue2.Split(';');
        List<ItemCost> list = new List<ItemCost>();
        for (int i = 0; i < array3.Length; i++)
        {
            string[] array4 = array3[i].Split(',');
            if (array4.Length == 2)
            {
                ItemCost itemCost = new ItemCost();
                itemCost.ID = GameTools.LongParse(array4[0]);
                itemCost.Count = GameTools.IntParse(array4[1]);
                list.Add(itemCost);
            }
        }

        item.Compose = list;
        // Same Way parsing as for items; left null when empty.
        string stringValue3 = node.GetStringValue("Way");
        if (!string.IsNullOrEmpty(stringValue3))
        {
            string[] array5 = stringValue3.Split(',');
            List<int> ways = new List<int>();
            for (int i = 0; i < array5.Length; i++)
            {
                int num = GameTools.IntParse(array5[i]);
                ways.Add(num);
            }

            item.Way = ways;
        }

        mEquipDic[item.ID] = item;
        // Only equipment with Auction 1 and a positive SubType is added to mAuctionEquipList, in
        // file order.
        if (item.CanSellInAuction == 1 && item.SubType > 0)
        {
            mAuctionEquipList.Add(item);
        }
    }

    /// <summary>
    /// Returns null when the ID is not in mItemDic, including before the item asset has loaded.
    /// </summary>
    public static ItemDataItem GetItem(long itemId)
    {
        ItemDataItem value = null;
        if (mItemDic.TryGetValue(itemId, out value))
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// Linear scan returning the first entry, in dictionary enumeration order, whose ItemType and
    /// Level both match, or null.
    /// </summary>
    public static ItemDataItem GetItemByItemTypeAndLevel(int itemType, int level)
    {
        foreach (KeyValuePair<long, ItemDataItem> item in mItemDic)
        {
            if (item.Value.ItemType == itemType && item.Value.Level == level)
            {
                return item.Value;
            }
        }

        return null;
    }

    public static EquipDataItem GetEquip(long equipId)
    {
        EquipDataItem value = null;
        if (mEquipDic.TryGetValue(equipId, out value))
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// Returns the equipment's effect name for the given stone, or an empty string if the equipment
    /// or its entry is missing. The final return is needed because a failed TryGetValue sets value
    /// to null.
    /// </summary>
    public static string GetEquipEffect(long equipId, long stoneId)
    {
        string value = string.Empty;
        EquipDataItem equip = GetEquip(equipId);
        if (equip == null)
        {
            return value;
        }

        if (equip.ModelEffect.TryGetValue(stoneId, out value))
        {
            return value;
        }

        return string.Empty;
    }

    /// <summary>
    /// Copies one medicine type's rows into a new Lua table as a 1-based sequence, so a type with
    /// two rows gives keys 1 and 2. Returns null for an unknown type. Order follows the inner
    /// dictionary's enumeration.
    /// </summary>
    public static LuaTable GetMedicineItemByLuaTable(int type )
    {
        Dictionary<long ,MedicineItem> medicineList = null;
        if( !mMedicineDic.TryGetValue(type , out medicineList ) )
        {
            return null;
        }

        int n = 1;
        LuaTable luaTable = LuaManager.Instance.Lua.NewTable();

        foreach (var medicine in medicineList )
        {
            luaTable.Set<long, MedicineItem>(n , medicine.Value);
            n++;
        }

        return luaTable;
    }

    /// <summary>
    /// Checks every type's inner dictionary, so the cost grows with the number of medicine types
    /// rather than being a single lookup.
    /// </summary>
    public static bool IsMedicineItem(long itemId)
    {
        foreach (KeyValuePair<int, Dictionary<long, MedicineItem>> item in mMedicineDic)
        {
            if (item.Value.ContainsKey(itemId))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Scans all items and returns each one whose main, sub and min auction types all match. Every
    /// comparison reads a per-ID table through a property. Returns an empty list, not null, when
    /// nothing matches.
    /// </summary>
    public static List<ItemDataItem> GetItemListByAuctionType(int mainType, int subType, int minType)
    {
        List<ItemDataItem> list = new List<ItemDataItem>();
        foreach (KeyValuePair<long, ItemDataItem> item in mItemDic)
        {
            ItemDataItem value = item.Value;
            if (value.MainTypeID == mainType && value.SubType == subType && value.MinType == minType)
            {
                list.Add(value);
            }
        }

        return list;
    }

    /// <summary>
    /// Like GetItemListByAuctionType, but ignores the min type.
    /// </summary>
    public static List<ItemDataItem> GetPmItemListByAuctionType(int mainType, int subType)
    {
        List<ItemDataItem> list = new List<ItemDataItem>();
        foreach (KeyValuePair<long, ItemDataItem> item in mItemDic)
        {
            ItemDataItem value = item.Value;
            if (value.MainTypeID == mainType && value.SubType == subType)
            {
                list.Add(value);
            }
        }

        return list;
    }

    /// <summary>
    /// Looks up the genre for mainType and returns an empty list if none is found. A genre with
    /// Uncommon 0 matches equipment by its regular type IDs; any other value matches by its
    /// Uncommon type IDs.
    /// </summary>
    public static List<EquipDataItem> GetEquipListBySuctionType(int mainType, int subType, int minType)
    {
        List<EquipDataItem> list = new List<EquipDataItem>();
        AuctionGenreInfo genreInfo = AuctionData.GetGenreInfo(1, mainType);
        if (genreInfo == null)
        {
            return list;
        }

        foreach (KeyValuePair<long, EquipDataItem> item in mEquipDic)
        {
            EquipDataItem value = item.Value;
            if (genreInfo.Uncommon == 0)
            {
                if (value.MainTypeID == mainType && value.SubType == subType && value.MinType == minType)
                {
                    list.Add(value);
                }
            }
            else if (value.UncommonMainTypeID == mainType && value.UncommonSubType == subType &&
                     value.UncommonMinType == minType)
            {
                list.Add(value);
            }
        }

        return list;
    }

    /// <summary>
    /// Matches equipment on main and sub type only, using the regular type IDs without consulting
    /// the genre.
    /// </summary>
    public static List<EquipDataItem> GetPmEquipListByAuctionType(int mainType, int subType)
    {
        List<EquipDataItem> list = new List<EquipDataItem>();
        foreach (KeyValuePair<long, EquipDataItem> item in mEquipDic)
        {
            EquipDataItem value = item.Value;
            if (value.MainTypeID == mainType && value.SubType == subType)
            {
                list.Add(value);
            }
        }

        return list;
    }

    /// <summary>
    /// Item rows keyed by ID; cleared and refilled by the item callback.
    /// </summary>
    public static Dictionary<long, ItemDataItem> mItemDic = new Dictionary<long, ItemDataItem>();

    /// <summary>
    /// Items eligible for auction, appended in parse order by AddItemData.
    /// </summary>
    public static List<ItemDataItem> mAuctionItemList = new List<ItemDataItem>();

    public static Dictionary<long, EquipDataItem> mEquipDic = new Dictionary<long, EquipDataItem>();

    public static List<EquipDataItem> mAuctionEquipList = new List<EquipDataItem>();

    /// <summary>
    /// Medicine rows keyed by Type, then by item ID.
    /// </summary>
    public static Dictionary<int , Dictionary<long ,MedicineItem>> mMedicineDic = new Dictionary<int , Dictionary<long ,MedicineItem>>();

    /// <summary>
    /// Each flag is set by its load callback once it receives a TextAsset and is read only by
    /// DataLoaded.
    /// </summary>
    private static bool itemLoaded = false;

    private static bool equipmentLoaded = false;

    private static bool medicineLoaded = false;

    /// <summary>
    /// sItemType, sRandom, sIsSell and sIsUse are filled only by AddEquipData.
    /// </summary>
    public static DefValueDic<long, byte> sItemType = new DefValueDic<long, byte>(0);

    public static DefValueDic<long, byte> sRandom = new DefValueDic<long, byte>(0);

    public static DefValueDic<long, byte> sIsSell = new DefValueDic<long, byte>(0);

    public static DefValueDic<long, int> sIsUse = new DefValueDic<long, int>(0);

    /// <summary>
    /// These four tables are filled only by AddItemData and read through ItemDataItem properties.
    /// </summary>
    public static DefValueDic<long, ushort> sLimitMaxLevel = new DefValueDic<long, ushort>(0);

    public static DefValueDic<long, string> sEffectID = new DefValueDic<long, string>(string.Empty);

    public static DefValueDic<long, string> sEffectValue1 = new DefValueDic<long, string>(string.Empty);

    public static DefValueDic<long, string> sEffectValue2 = new DefValueDic<long, string>(string.Empty);

    /// <summary>
    /// From here on, tables are filled by both AddItemData and AddEquipData under the row's ID.
    /// </summary>
    public static DefValueDic<long, int> sGuildAuctionBidPrice = new DefValueDic<long, int>(0);

    public static DefValueDic<long, int> sWorldAuctionBidPrice = new DefValueDic<long, int>(0);

    public static DefValueDic<long, int> sWorldAuctionBuyPrice = new DefValueDic<long, int>(0);

    public static DefValueDic<long, int> sGuildAuctionBidMaxPrice = new DefValueDic<long, int>(0);

    public static DefValueDic<long, byte> sMainTypeID = new DefValueDic<long, byte>(0);

    public static DefValueDic<long, ushort> sSubType = new DefValueDic<long, ushort>(0);

    public static DefValueDic<long, ushort> sMinType = new DefValueDic<long, ushort>(0);

    public static DefValueDic<long, byte> sUncommon = new DefValueDic<long, byte>(0);

    public static DefValueDic<long, int> sPreSellTime = new DefValueDic<long, int>(0);
}
