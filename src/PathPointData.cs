/*
 * Wraps one serializable list of uint point indices; Clear empties it and then nulls it, so the
 * field reads as null rather than empty afterwards.
 */
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
[System.Serializable]
public class PathPointData
{
    /// <summary>
    /// key 当前节点 value 指向下一个节点的下标
    /// </summary>
    public List<uint> CurPointToPointIndexList;

    public PathPointData()
    {
    }

    public void Clear()
    {
        if (CurPointToPointIndexList != null)
        {
            CurPointToPointIndexList.Clear();
            CurPointToPointIndexList = null;
        }
    }
}
