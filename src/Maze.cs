/*
 * Grid path search over the walkable data of WalkableDataManager, with two modes sharing one open
 * list and one closed dictionary. The four-argument RequestPath walks the link graph of waypoints,
 * costing each hop by squared distance with no heuristic, while the longer overload runs A* over
 * the 8 neighbours of each cell with height, collision and corner checks. Both repeatedly sort the
 * open list by F, move the cheapest node into CloseDict, then expand it, relaxing an existing open
 * node or adding a new one. Found routes are written into paths as Vector3 with Y 0, after which
 * Clear returns nodes to PointPool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 自动寻路
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class Maze
{
    /// <summary>
    /// Multiplier for closed-set keys; each request overwrites it with the manager's DataHeight so
    /// keys match the index scheme decoded in FlagPoints.
    /// </summary>
    public int WALKABLE_DATAHEIGHT = 10000;
    public const int FIND_COUNT = 2000;
    public const int FIND_POINT_COUNT = 4000;
    /// <summary>
    /// Move costs scaled by ten: 14 approximates a diagonal step of about 1.414 cells and 10 a
    /// straight one; H_STEP and STEP are heuristic weights per Manhattan cell.
    /// </summary>
    public const int OBLIQUE = 14;
    public const int STEP = 10;
    public const int H_STEP = 3;

    /// <summary>
    /// Nodes in OpenList and CloseDict belong to the Maze until Clear pools them; flagPoints and
    /// surroundPoints hold fresh pooled candidates for a single expansion.
    /// </summary>
    private List<Point> OpenList = Allocator.CreateList<Point>(200);
    private Dictionary<uint, Point> CloseDict = Allocator.CreateDictionary<uint, Point>(201);
    private List<Point> flagPoints = Allocator.CreateList<Point>(0);
    private List<Point> surroundPoints = Allocator.CreateList<Point>(9);

    public Maze()
    {
        
    }

    /// <summary>
    /// 寻找全路径点
    /// </summary>
    public void RequestPath(Point start, Point end, ref List<Vector3> paths)
    {
        WALKABLE_DATAHEIGHT = WalkableDataManager.Instance.DataHeight;
        OpenList.Clear();
        CloseDict.Clear();
        OpenList.Add(start);

        while (OpenList.Count != 0)
        {
            // The goal is tested by cell before expanding, so the route ends at the open node with
            // end's X and Z, not necessarily at the end object itself.
            Point endPoint = OpenList.Get(end);
            if (endPoint != null)
            {
                // Paths are built before Clear because Clear resets ParentPoint on every node;
                // this overload leaves the list in end-to-start order.
                GetPathPoint(endPoint, ref paths);
                Clear();
                return;
            }

            OpenList = OpenList.MinPoint();

            Point tempStart = OpenList[0];
            OpenList.RemoveAt(0);

            CloseDict.TryAdd(tempStart, WALKABLE_DATAHEIGHT);

            if (CloseDict.Count > FIND_POINT_COUNT)
            {
                LogManager.Instance.LogError("查找次数超过", FIND_POINT_COUNT, "次");
                Clear();
                return;
            }

            FlagPoints(tempStart, ref flagPoints);  //只找存在的有连线路点

            for (int tempIdx = 0, len = flagPoints.Count; tempIdx < len; ++tempIdx)
            {
                if (OpenList.Exists(flagPoints[tempIdx]))
                {
                    FoundWayPoint(tempStart, flagPoints[tempIdx]);
                }
                else
                {
                    NotFoundWayPoint(tempStart, end, flagPoints[tempIdx]);
                }
            }
        }
        LogManager.Instance.LogError("目标点无法到达");
        Clear();
    }

    /// <summary>
    /// 寻找路径点
    /// </summary>
    #region
    /// <param name="isGetPathPoint"> 是否获取路径点 true: 获取路径点 false: 开始点与最终点</param>
    /// <param name="isSort"> 是否排序 </param>
    /// <param name="IsIgnoreCorner"> 是否忽略转角 </param>
    /// <param name="collisionSize"> 碰撞体宽度 </param>
    /// <param name="modelHeight"> 模型高度 </param>
    /// <param name="canMoveHeight"> 可以走的最大落差 </param>
    /// <param name="doDynamicCollision"> 是否需要动态碰撞 对速度有影响 </param>
    /// <returns>是否能到达目标点</returns>
    #endregion
    public bool RequestPath(Point start, Point end, ref List<Vector3> paths,
                        bool isSort, bool IsIgnoreCorner, int collisionSize, float modelHeight, float canMoveHeight,
                        bool doDynamicCollision = false, bool isGetPathPoint = true)
    {
        WALKABLE_DATAHEIGHT = WalkableDataManager.Instance.DataHeight;
        OpenList.Clear();
        CloseDict.Clear();
        OpenList.Add(start);

        int weight = 0;

        // At 3 per Manhattan cell the heuristic stays below the real cost of at least 7 per cell
        // (14 for a diagonal covering two), while 10 can exceed it and pulls harder towards end. A
        // cell 6 Manhattan cells away gets H 18 or 60.
        if (isGetPathPoint)
        {
            weight = H_STEP;
        }
        else
        {
            weight = STEP;
        }

        while (OpenList.Count != 0)
        {
            Point endPoint = OpenList.Get(end);
            if (endPoint != null)
            {
                GetPathPoint(endPoint, ref paths, isSort);
                Clear();
                return true;
            }

            if(isGetPathPoint)
            {
                // In waypoint mode the search stops at the first open node marked as a path point,
                // writing the route to it and returning false because end itself was not reached.
                Point pathPoint = OpenList.GetPathPoint();
                if (pathPoint != null)
                {
                    GetPathPoint(pathPoint, ref paths, isSort);
                    Clear();
                    return false;
                }
            }

            OpenList = OpenList.MinPoint();

            Point tempStart = OpenList[0];
            OpenList.RemoveAt(0);

            CloseDict.TryAdd(tempStart, WALKABLE_DATAHEIGHT);

            if (CloseDict.Count > FIND_COUNT)
            {
                LogManager.Instance.LogError("查找次数超过", FIND_COUNT, "次");
                return false;
            }

            // CanReach filters out closed, blocked and too-steep cells, so the centre of the 3x3
            // block, closed just above, is never returned.
            SurrroundPoints(tempStart, ref surroundPoints, IsIgnoreCorner, collisionSize, modelHeight, canMoveHeight, doDynamicCollision);

            for (int tempIdx = 0, len = surroundPoints.Count; tempIdx < len; ++tempIdx)
            {
                var tempPoint = surroundPoints[tempIdx];
                if (tempPoint == null)
                {
                    continue;
                }
                if (OpenList.Exists(tempPoint))
                {
                    FoundPoint(tempStart, tempPoint);
                }
                else
                {
                    NotFoundPoint(tempStart, end, tempPoint, weight);
                }
            }
        }
        LogManager.Instance.LogError("目标点无法到达");
        Clear();
        return false;
    }

    /// <summary>
    /// A shorter route to a cell that is already open. point is the new copy; the node inside
    /// OpenList is updated when G is lower, and the copy is always pooled.
    /// </summary>
    private void FoundPoint(Point tempStart, Point point)
    {
        Point openPoint = OpenList.Get(point);
        // ParentPoint must be set first because CalcG reads point.ParentPoint.G to add the cost so
        // far.
        point.ParentPoint = tempStart;
        int G = CalcG(tempStart, point);
        if (G < openPoint.G)
        {
            openPoint.ParentPoint = tempStart;
            openPoint.G = G;
            openPoint.CalcF();
        }
        PointPool.RemovePoint(point);
    }

    private void NotFoundPoint(Point tempStart, Point end, Point point, int weight)
    {
        point.ParentPoint = tempStart;
        point.G = CalcG(tempStart, point);
        point.H = CalcH(end, point, weight);
        point.CalcF();

        OpenList.Add(point);
    }

    /// <summary>
    /// Step cost plus the parent's G: a Manhattan offset of 2 means a diagonal, so (5,5) to (6,6)
    /// costs 14 and (5,5) to (6,5) costs 10.
    /// </summary>
    private int CalcG(Point start, Point point)
    {
        int step = Math.Abs(point.X - start.X) + Math.Abs(point.Z - start.Z) == 2 ? OBLIQUE : STEP;
        int parentG = point.ParentPoint != null ? point.ParentPoint.G : 0;
        return step + parentG;
    }

    private int CalcH(Point end, Point point, int weight)
    {
        int step = Math.Abs(point.X - end.X) + Math.Abs(point.Z - end.Z);
        return step * weight;
    }

    private void SurrroundPoints(Point point, ref List<Point> surroundPoints,
                bool IsIgnoreCorner, int collisionSize, float modelHeight, float canMoveHeight, bool doDynamicCollision = false)
    {
        surroundPoints.Clear();
        for (int x = point.X - 1; x <= point.X + 1; ++x)
        {
            for (int z = point.Z - 1; z <= point.Z + 1; ++z)
            {
                if (CanReach(point, x, z, IsIgnoreCorner, collisionSize, modelHeight, canMoveHeight, doDynamicCollision))
                {
                    surroundPoints.Add(x, z);
                }
            }
        }
    }

    private void FlagPoints(Point point, ref List<Point> linkPoint)  //找到以关键路点为跳板（中继点）能达到的真正关键点 不能再细分的
    {
        linkPoint.Clear();
        uint index = WalkableDataManager.Instance.GetPointIndex(point.X, point.Z);
        List<uint> connectPoint = WalkableDataManager.Instance.GetPathPointLinkPoint(index);
        if (connectPoint == null) return;
        uint temp = 0;
        int tempX = 0;
        int tempZ = 0;
        // Link indices use the same x * DataHeight + z scheme as CloseDict keys, so 30045 with
        // DataHeight 10000 decodes to cell (3, 45); links already closed are skipped.
        for (int tempIdx = 0, len = connectPoint.Count; tempIdx < len; ++tempIdx)
        {
            temp = connectPoint[tempIdx];
            tempX = (int)(temp / WalkableDataManager.Instance.DataHeight);
            tempZ = (int)(temp % WalkableDataManager.Instance.DataHeight);
            if (CloseDict.Contains(tempX, tempZ, WALKABLE_DATAHEIGHT)) continue;
            linkPoint.Add(tempX, tempZ);
        }
    }

    /// <summary>
    /// A waypoint hop costs its squared Euclidean length plus the parent's G: (0,0) to (3,4) adds 9
    /// + 16 = 25. ParentPoint must be set before the call.
    /// </summary>
    private int CalcWayPointG(Point start, Point point)
    {
        //G表示从起点走过来的距离
        int nX = point.X - start.X;
        int nZ = point.Z - start.Z;

        //加一起得到G  并且求一遍平方
        int G = nX * nX + nZ * nZ;
        //加上父节点的G
        int parentG = point.ParentPoint != null ? point.ParentPoint.G : 0;
        return G + parentG;
    }

    /// <summary>
    /// With H fixed at 0, F equals G and the waypoint search expands purely by accumulated cost.
    /// </summary>
    private int CalcWayPointH(Point end, Point point)
    {
        return 0;
    }

    private void FoundWayPoint(Point tempStart, Point point)
    {
        Point openPoint = OpenList.Get(point);
        point.ParentPoint = tempStart;
        int G = CalcWayPointG(tempStart, point);
        if (G < openPoint.G)
        {
            openPoint.ParentPoint = tempStart;
            openPoint.G = G; //把G改小
            openPoint.CalcF();
        }
        PointPool.RemovePoint(point);
    }

    private void NotFoundWayPoint(Point tempStart, Point end, Point point)
    {
        point.ParentPoint = tempStart;
        point.G = CalcWayPointG(tempStart, point);
        point.H = CalcWayPointH(end, point);
        point.CalcF();
        OpenList.Add(point);
    }

    private bool CanReach(int x, int z, float y, int collisionSize, float modelHeight, bool doDynamicCollision = false)
    {
        //超出索引不行
        if (WalkableDataManager.Instance.IsExceedIndex(x, z)) return false;

        //直接看有障碍的格子和碰撞检测
        return WalkableDataManager.Instance.IsValidForWalk(x, z, y, collisionSize, modelHeight, doDynamicCollision);
    }

    /// <summary>
    /// Rejects a step whose height change exceeds canMoveHeight, then a closed or blocked target,
    /// then accepts straight steps; a diagonal is also accepted when both side cells are walkable,
    /// and otherwise only when IsIgnoreCorner is true.
    /// </summary>
    private bool CanReach(Point start, int x, int z,
        bool IsIgnoreCorner, int collisionSize, float modelHeight, float canMoveHeight, bool doDynamicCollision = false)
    {
        float startY = WalkableDataManager.Instance.SampleHeight(start.X, start.Z);
        float canGoY = WalkableDataManager.Instance.SampleHeight(x, z);
        if (Math.Abs(canGoY - startY) > canMoveHeight) return false;

        //在关闭列表里的话直接不行
        if (CloseDict.Contains(x, z, WALKABLE_DATAHEIGHT) || !CanReach(x, z, canGoY, collisionSize, modelHeight, doDynamicCollision)) return false;

        //若正好是脚靠着的 直接可以
        if (Math.Abs(x - start.X) + Math.Abs(z - start.Z) == 1) return true;

        // For a diagonal step the two side cells shared by start and target are tested.
        float otherLeftY = WalkableDataManager.Instance.SampleHeight(start.X, z);
        float otherUpY = WalkableDataManager.Instance.SampleHeight(x, start.Z);

        if (CanReach(start.X, z, otherLeftY, collisionSize, modelHeight, doDynamicCollision) && CanReach(x, start.Z, otherUpY, collisionSize, modelHeight, doDynamicCollision))
        {
            return true;
        }
        else
        {
            return IsIgnoreCorner;
        }
    }

    /// <summary>
    /// Every open and closed node, including the start node passed in once it has been closed, is
    /// reset and pooled here, so callers must not keep using those points after a request.
    /// </summary>
    public void Clear()
    {
        //归还
        int len = OpenList.Count;
        for (int tempIdx = 0; tempIdx < len; ++tempIdx)
        {
            PointPool.RemovePoint(OpenList[tempIdx]);
        }
        OpenList.Clear();
        foreach (var item in CloseDict.Values)
        {
            PointPool.RemovePoint(item);
        }
        CloseDict.Clear();
    }

    /// <summary>
    /// Follows ParentPoint from the given node back to the search start, appending after any
    /// entries already in paths; isSort then reverses the whole list, including those earlier
    /// entries.
    /// </summary>
    private static void GetPathPoint(Point point, ref List<Vector3> paths, bool isSort = false)
    {
        while (point != null)
        {
            paths.Add(Allocator.CreateVector3(point.X, 0, point.Z));
            point = point.ParentPoint;
        }
        if (isSort)
        {
            SortList(ref paths);
        }
    }

    /// <summary>
    /// Reverses in place by swapping mirrored pairs; with 5 entries it swaps 0 with 4 and 1 with 3
    /// and leaves 2.
    /// </summary>
    private static void SortList(ref List<Vector3> paths)
    {
        if (paths == null || paths.Count < 2) return;
        int len = paths.Count;
        int length = len / 2;
        Vector3 tempSite;
        for (int tempIdx = 0; tempIdx < length; ++tempIdx)
        {
            tempSite = paths[tempIdx];
            paths[tempIdx] = paths[len - 1 - tempIdx];
            paths[len - 1 - tempIdx] = tempSite;
        }
    }
}
