/*
 * Keeps a process-wide static table from an integer key to a byte flag. A key counts as an
 * occlusion point only when it is present and its value equals 0x40. Clear empties the table for
 * every caller.
 */
using System.Collections.Generic;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class OcclusionNpcGroup
{
    public static Dictionary<int, byte> mOcclusionNpcGroupData = new Dictionary<int, byte>();

    public static bool IsOccPoint(int xz)
    {
        // A missing key returns false, not an exception.
        if (mOcclusionNpcGroupData.ContainsKey(xz))
        {
            if (mOcclusionNpcGroupData[xz] == 0x40)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    public static void Clear()
    {
        mOcclusionNpcGroupData.Clear();
    }
}
