/*
 * Reuses Point objects as a stack: GetPoint pops the last pooled node or allocates one at (0, 0),
 * and RemovePoint resets a node and pushes it while the pool holds at most 200.
 */
using System.Collections.Generic;

/// <summary>
/// 对象池
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class PointPool
{
    private static int MaxPoolCount = 200;

    private static List<Point> mPathPointPool = Allocator.CreateList<Point>(MaxPoolCount);

    public static Point GetPoint()
    {
        if (mPathPointPool.Count > 0)
        {
            Point point = mPathPointPool[mPathPointPool.Count - 1];
            mPathPointPool.RemoveAt(mPathPointPool.Count - 1);
            return point;
        }
        else
        {
            return new Point(0, 0);
        }
    }

    public static void RemovePoint(Point point)
    {
        if (MaxPoolCount < mPathPointPool.Count) return;

        point.Reset();
        mPathPointPool.Add(point);
    }

}
