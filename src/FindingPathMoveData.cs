/*
 * Plain data holder for one path-following move: target point, speed and two flags.
 */
using UnityEngine;
using XLua;


[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class FindingPathMoveData
{
    public Vector3 mTarget = Vector3.zero;
    public float mSpeed = 0.0F;
    public bool mSysInvoke = false;
    public bool mIncludeFindPath = false;
}
