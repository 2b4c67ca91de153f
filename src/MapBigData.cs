/*
 * One map_big_positon row: its ID and its parsed SpecialPoint items.
 */
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class MapBigData
{
    public string ID;

    public List<MapBigItemData> MapItemList;
}
