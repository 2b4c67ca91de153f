/*
 * A health ratio with role and boss flags. It is marked for xLua's GC-optimized passing of value
 * types.
 */
using UnityEngine;

[XLua.GCOptimize(XLua.OptimizeFlag.Default)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public struct UpdateBloodData
{
    public float hpRatio;
    public bool isRole;
    public bool isBoss;
}
