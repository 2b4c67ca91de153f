/// <summary>
/// One key and value pair of a config row, e.g. a purchase count and its price in VipRightItem.
/// </summary>
[XLua.LuaCallCSharp]
public class CustKeyValue
{
    public int key;
    public int value;
}
