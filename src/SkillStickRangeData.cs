/*
 * Plain record of an id, three float range values and an integer type.
 */
using System;
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillStickRangeData
{
    public long ID;
    public float Range;
    public float CustomRange;
    public float SmallRange;
    public int Type;
}
