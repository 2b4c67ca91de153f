/*
 * Pairs a name string with a price stored as a double.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class RmbItem
{
    public string Name;

    public double Price;
}
