/*
 * Holds item IDs to collect that share one Count.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestCollectItem
{
    public List<long> Items;
    public int Count;

    public QuestCollectItem()
    {
        Items = new List<long>();
        Count = 0;
    }
}
