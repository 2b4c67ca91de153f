/*
 * Display settings for one mapproperty row, stored by MapData under MapId; each float is parsed
 * with the invariant culture.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MapPrperty
{
    public string MapId;

    public string MapName;

    public float MinScale;

    public float MaxScale;

    public float OriScale;

    public float MapOffsetX;

    public float MapOffsetY;

    public float MapViewSize;

    public float AncherX;

    public float AncherY;
}
