/*
 * Plain data holder: three public integer fields, with no behaviour.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class Draw_prize_free
{
    public int ID;
    public int FreeTime;
    public int Time;

    public Draw_prize_free()
    {
    }
}
