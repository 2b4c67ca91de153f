/*
 * Pairs a time value with a sound id, holding data only.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ISkillStepSound
{
    public float time;
    public int mSoundId;
}
