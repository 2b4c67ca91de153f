/*
 * Extension methods that treat Point lists and dictionaries as sets of grid cells, matching cells
 * by X and Z only. Dictionary variants key a cell as X * dataHeight + Z cast to uint, so
 * dataHeight must exceed every Z for keys to stay distinct; with dataHeight 10000, cell (3, 45)
 * gets key 30045. List lookups are linear scans that skip null entries and stop at the first
 * match, and Add fills the list with points taken from PointPool.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public static class ListHelper
{
    /// <summary>
    /// Sort key for MinPoint: the cached total cost F.
    /// </summary>
    private static Func<Point, int> orderBy = (p) => { return p.F; };

    /// <summary>
    /// Adds only when the cell key is absent, so a second point at the same X and Z is ignored and
    /// false is returned; a null dictionary or point also gives false.
    /// </summary>
    public static bool TryAdd(this Dictionary<uint, Point> dict, Point point, int dataHeight)
    {
        if (dict != null && point != null)
        {
            uint index = (uint)(point.X * dataHeight + point.Z);
            if (!dict.ContainsKey(index))
            {
                dict.Add(index, point);
                return true;
            }
        }
        return false;
    }

    public static bool Contains(this Dictionary<uint, Point> dict, Point point, int dataHeight)
    {
        if (dict != null && point != null)
        {
            uint index = (uint)(point.X * dataHeight + point.Z);
            return dict.ContainsKey(index);
        }
        return false;
    }

    public static bool Contains(this Dictionary<uint, Point> dict, int x, int z, int dataHeight)
    {
        if (dict != null)
        {
            uint index = (uint)(x * dataHeight + z);
            return dict.ContainsKey(index);
        }
        return false;
    }

    public static bool Exists(this List<Point> points, Point point)
    {
        if (point == null) return false;
        int len = points.Count;
        for (int tempIdx = 0; tempIdx < len; ++tempIdx)
        {
            var tempPoint = points[tempIdx];
            if (tempPoint != null && tempPoint.X == point.X && tempPoint.Z == point.Z)
            {
                return true;
            }
        }
        return false;
    }

    public static bool Exists(this List<Point> points, int x, int z)
    {
        int len = points.Count;
        for (int tempIdx = 0; tempIdx < len; ++tempIdx)
        {
            var tempPoint = points[tempIdx];
            if (tempPoint != null && tempPoint.X == x && tempPoint.Z == z)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns a new list ordered by ascending F rather than a single point; OrderBy is stable, so
    /// ties keep their earlier order and the cheapest node ends up at index 0.
    /// </summary>
    public static List<Point> MinPoint(this List<Point> points)
    {
        return points.OrderBy(orderBy).ToList();
    }

    public static void Add(this List<Point> points, int x, int z)
    {
        Point point = PointPool.GetPoint();
        point.X = x;
        point.Z = z;
        points.Add(point);
    }

    public static Point Get(this List<Point> points, Point point)
    {
        if (point == null) return null;
        int len = points.Count;
        for (int tempIdx = 0; tempIdx < len; ++tempIdx)
        {
            var tempPoint = points[tempIdx];
            if (tempPoint != null && tempPoint.X == point.X && tempPoint.Z == point.Z)
            {
                return tempPoint;
            }
        }
        return null;
    }

    /// <summary>
    /// Removes only the first point at the cell; returning straight after Remove stops the loop
    /// before the shortened list is indexed again.
    /// </summary>
    public static void Remove(this List<Point> points, int x, int z)
    {
        int len = points.Count;
        for (int tempIdx = 0; tempIdx < len; ++tempIdx)
        {
            var tempPoint = points[tempIdx];
            if (tempPoint != null && tempPoint.X == x && tempPoint.Z == z)
            {
                points.Remove(tempPoint);
                return;
            }
        }
    }

    public static Point GetPathPoint(this List<Point> points)
    {
        int len = points.Count;
        for (int tempIdx = 0; tempIdx < len; ++tempIdx)
        {
            var tempPoint = points[tempIdx];
            if (tempPoint != null && tempPoint.IsPathPoint())
            {
                return tempPoint;
            }
        }
        return null;
    }

}
