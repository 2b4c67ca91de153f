/*
 * Holds one item ID and count parsed from a Compose entry.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class ItemCost
{
    public long ID;

    public int Count;
}
