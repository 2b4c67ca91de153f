/*
 * Search node for one grid cell: X and Z locate it, G holds the accumulated cost from the start, H
 * the heuristic, F their sum used to order the open list, and ParentPoint links back along the
 * route.
 */
using System.Diagnostics;

[XLua.LuaCallCSharp(XLua.GenFlag.No), XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class Point
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Point ___ParentPoint;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int ___F;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int ___G;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int ___H;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int ___X;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int ___Z;

    public Point(int x, int z)
    {
        X = x;
        Z = z;
    }

    public Point ParentPoint{
        get
        {
            return ___ParentPoint;
        }
        set
        {
            ___ParentPoint = value;
        }
    }

    public int F{
        get{
            return ___F;
        }
        set{
            ___F = value;
        }
    }
    public int G{
        get{
            return ___G;
        }
        set{
            ___G = value;
        }
    }
    public int H{
        get{
            return ___H;
        }
        set{
            ___H = value;
        }
    }
    public int X{
        get{
            return ___X;
        }
        set{
            ___X = value;
        }
    }
    public int Z{
        get{
            return ___Z;
        }
        set{
            ___Z = value;
        }
    }

    /// <summary>
    /// F is not kept in step automatically; call this after every change to G or H.
    /// </summary>
    public void CalcF()
    {
        F = G + H;
    }

    /// <summary>
    /// True when walk data is loaded and the cell's marker has bit 64 set; without walk data no
    /// cell counts as a path point.
    /// </summary>
    public bool IsPathPoint()
    {
        if (WalkableDataManager.Instance.HaveWalkData)
        {
            return (WalkableDataManager.Instance.MainWalkMarker[X, Z] & 64) > 0;
        }
        return false;
    }

    /// <summary>
    /// Clears the parent link too, so a pooled node keeps no old route alive.
    /// </summary>
    public void Reset()
    {
        ParentPoint = null;
        F = 0;
        G = 0;
        H = 0;
        X = 0;
        Z = 0;
    }
}
