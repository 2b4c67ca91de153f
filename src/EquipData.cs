/*
 * EquipDataItem holds an equipment row's own fields, while its read-only properties fetch other
 * columns from shared ItemData lookups using this item's ID. So a property's value depends on
 * ItemData having loaded the same ID. MedicineItem only pairs an item id with a type.
 */
using System.Collections.Generic;
using XLua;


[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class EquipDataItem
{
    /// <summary>
    /// Key passed to every ItemData lookup below, so changing it changes what all properties
    /// return.
    /// </summary>
    public long ID;
    public string Photo;
	public string Script;
	public byte EquipType;
	public bool isMaterial;
    public int SortPriority;
	public byte ColorLevel;
	public int Level;
	public ushort LimitLevel;
	public int LimitMaxLevel;
	public int SellPrice;
	public byte JobLimit;
	public long SuitId;
	public string PackId;
	public List<ItemCost> Compose;
	public string Resource;
	public string Model;
	public Dictionary<long,string> ModelEffect;
	public List<int> Way;
	public string BandTrans;
	public bool CanMake;
	public int CanSellInAuction;
	public int UncommonMainTypeID;
	public int UncommonSubType;
	public int UncommonMinType;
	public int BasePrice;

    public byte ItemType
    {
        get { return ItemData.sItemType.GetValue(ID); }
    }

    

    public int IsUse
    {
        get { return ItemData.sIsUse.GetValue(ID); }
    }

    public byte IsSell
    {
        get { return ItemData.sIsSell.GetValue(ID); }
    }

    public byte CantBaptize
    {
        // Reads ItemData.sRandom rather than a lookup named after this property.
        get { return ItemData.sRandom.GetValue(ID); }
    }

    public byte MainTypeID
    {
        get { return ItemData.sMainTypeID.GetValue(ID); }
    }

    public ushort SubType
    {
        get { return ItemData.sSubType.GetValue(ID); }
    }

    public int MinType
    {
        get { return ItemData.sMinType.GetValue(ID); }
    }

    public byte Uncommon
    {
        get { return ItemData.sUncommon.GetValue(ID); }
    }


    public int PreSellTime
    {
        get { return ItemData.sPreSellTime.GetValue(ID); }
    }
    public int GuildAuctionBidPrice
    {
        get { return ItemData.sGuildAuctionBidPrice.GetValue(ID); }
    }
    public int WorldAuctionBidPrice
    {
        get { return ItemData.sWorldAuctionBidPrice.GetValue(ID); }
    }
    public int WorldAuctionBuyPrice
    {
        get { return ItemData.sWorldAuctionBuyPrice.GetValue(ID); }
    }
    public int GuildAuctionBidMaxPrice
    {
        get { return ItemData.sGuildAuctionBidMaxPrice.GetValue(ID); }
    }
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(XLua.GenFlag.No)]
public class MedicineItem
{
    public long itemId;
    public int type;
}
