/*
 * Holds one row of the item config as filled by ItemData.AddItemData. Plain fields are set
 * directly, while the expression-bodied properties fetch their values from ItemData's static
 * per-ID tables on each read.
 */
using System.Collections.Generic;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class ItemDataItem
{
    public long ID;

    public string Photo;

    public string Script;

    public byte TabType;

    public int SortPriority;

    public byte ColorLevel;

    public byte Level;

    public ushort LimitLevel;

    public int ItemType;

    public int Durability;

    public int CollectType;

    public int SellPrice;

    public byte JobLimit;

    public byte UseEffect;

    public long AimItem;

    public string PackId;

    public int UseNum;

    public long CoolDownType;

    public long CoolDownTime;

    /// <summary>
    /// Never null after parsing; empty when no valid id,count pair was present.
    /// </summary>
    public List<ItemCost> Compose;

    public byte IsUse;

    public byte IsSell;

    public string Resource;

    /// <summary>
    /// Null when the row's Way field was empty.
    /// </summary>
    public List<int> Way;

    public byte CanSellInAuction;

    public int BasePrice;

    /// <summary>
    /// Each property below does a table lookup keyed by ID on every read, so it reflects whatever
    /// the tables hold for this ID at that moment.
    /// </summary>
    public ushort LimitMaxLevel => ItemData.sLimitMaxLevel.GetValue(ID);

    public string EffectID => ItemData.sEffectID.GetValue(ID);

    public string EffectValue1 => ItemData.sEffectValue1.GetValue(ID);

    public string EffectValue2 => ItemData.sEffectValue2.GetValue(ID);

    public byte MainTypeID => ItemData.sMainTypeID.GetValue(ID);

    public ushort SubType => ItemData.sSubType.GetValue(ID);

    /// <summary>
    /// Widens the stored ushort to int.
    /// </summary>
    public int MinType => ItemData.sMinType.GetValue(ID);

    public byte Uncommon => ItemData.sUncommon.GetValue(ID);

    public int PreSellTime => ItemData.sPreSellTime.GetValue(ID);

    public int GuildAuctionBidPrice => ItemData.sGuildAuctionBidPrice.GetValue(ID);

    public int WorldAuctionBidPrice => ItemData.sWorldAuctionBidPrice.GetValue(ID);

    public int WorldAuctionBuyPrice => ItemData.sWorldAuctionBuyPrice.GetValue(ID);

    public int GuildAuctionBidMaxPrice => ItemData.sGuildAuctionBidMaxPrice.GetValue(ID);
}
