/*
 * Plain record pairing an ID with a Count, with no logic.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestItemCount
{
    public long ID;
    public int Count;

    public QuestItemCount()
    {
    }
}
