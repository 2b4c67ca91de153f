/// <summary>
/// Categories of static data that Lua can read, grouped by tens: partner tables at 10 to 13,
/// equipment at 20 to 27, then 28 to 31. STATIC_DATA_MAX is 32, one past the last value.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public enum StaticDataType
{
    STATIC_DATA_PARTNER_LEVEL = 10,
    STATIC_DATA_PARTNER_STAR = 11,
    STATIC_DATA_PARTNER_STAGE = 12,
    STATIC_DATA_PARTNER_EQUIP = 13,
    STATIC_DATA_EQUIPMENT_BASE = 20,
    /// <summary>
    /// 21 is skipped, so this value jumps from 20 to 22.
    /// </summary>
    STATIC_DATA_EQUIPMENT_ENCHANT = 22,
    STATIC_DATA_EQUIPMENT_SUIT = 23,
    STATIC_DATA_EQUIPMENT_STR = 24,
    STATIC_DATA_EQUIPMENT_STR_SUIT = 25,
    STATIC_DATA_EQUIPMENT_SMELT = 26,
    STATIC_DATA_SHENQI = 27,
    STATIC_DATA_PARTNER_STAMP = 28,
    STATIC_DATA_MAGATAMA_STR = 30,
    STATIC_DATA_TITLE_STR = 31,
    STATIC_DATA_MAX = 32,
}
