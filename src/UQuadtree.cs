using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An object kept in the scene quadtree: its box (centre and half size, the ground plane being
/// x and z) and the swapping of its content in and out.
/// </summary>
public interface IQtUserData
{
    Vector3 GetCenter();
    Vector3 GetExtends();
    void SwapIn();
    void SwapOut();
    bool IsSwapInCompleted();
    bool IsSwapOutCompleted();
}

public static class UQtAlgo
{
    /// <summary>Whether the object's box, seen from above (x, z), overlaps the rectangle.</summary>
    public static bool Intersects(Rect bound, IQtUserData userData)
    {
        Vector3 center = userData.GetCenter();
        Vector3 extends = userData.GetExtends();
        return center.x - extends.x <= bound.xMax && center.x + extends.x >= bound.xMin
            && center.z - extends.z <= bound.yMax && center.z + extends.z >= bound.yMin;
    }

    /// <summary>Distance from a point to the rectangle; 0 inside it.</summary>
    public static float Distance(Rect bound, Vector2 point)
    {
        float dx = Mathf.Max(bound.xMin - point.x, 0f, point.x - bound.xMax);
        float dy = Mathf.Max(bound.yMin - point.y, 0f, point.y - bound.yMax);
        return Mathf.Sqrt(dx * dx + dy * dy);
    }
}

/// <summary>
/// A cell at the bottom of the tree: it holds the objects that overlap it and swaps them in or
/// out together.
/// </summary>
public class UQtLeaf : UQtNode
{
    private readonly List<IQtUserData> _affectedObjects = new List<IQtUserData>();
    private bool _swappedIn;

    public UQtLeaf(Rect bound) : base(bound)
    {
    }

    public List<IQtUserData> AffectedObjects
    {
        get { return _affectedObjects; }
    }

    public bool IsSwappedIn
    {
        get { return _swappedIn; }
    }

    public override void Receive(IQtUserData userData)
    {
        if (UQtAlgo.Intersects(Bound, userData) && !_affectedObjects.Contains(userData))
        {
            _affectedObjects.Add(userData);
        }
    }

    public void SwapIn()
    {
        _swappedIn = true;
        for (int i = 0; i < _affectedObjects.Count; ++i)
        {
            _affectedObjects[i].SwapIn();
        }
    }

    public void SwapOut()
    {
        _swappedIn = false;
        for (int i = 0; i < _affectedObjects.Count; ++i)
        {
            _affectedObjects[i].SwapOut();
        }
    }
}

/// <summary>
/// The scene's quadtree: the bound is split in four until a cell is smaller than
/// UQtConfig.CellSizeThreshold. Update takes the focus point (world x, z): cells nearer than
/// CellSwapInDist swap their objects in, cells farther than CellSwapOutDist swap them out (an
/// object in a cell still swapped in is swapped in again after a neighbour swaps it out). After
/// the first update the cells are checked again only when the point has moved and
/// SwapTriggerInterval has passed.
/// </summary>
public class UQuadtree
{
    private readonly UQtNode _root;
    private readonly List<UQtLeaf> _leaves = new List<UQtLeaf>();
    private Vector2 _focusPoint;
    private bool _updated;
    private float _lastSwapTime;

    public UQuadtree(Rect bound)
    {
        _root = Build(bound);
    }

    public Rect SceneBound
    {
        get { return _root.Bound; }
    }

    public Vector2 FocusPoint
    {
        get { return _focusPoint; }
    }

    private UQtNode Build(Rect bound)
    {
        if (bound.width <= UQtConfig.CellSizeThreshold && bound.height <= UQtConfig.CellSizeThreshold)
        {
            UQtLeaf leaf = new UQtLeaf(bound);
            _leaves.Add(leaf);
            return leaf;
        }
        float halfWidth = bound.width * 0.5f;
        float halfHeight = bound.height * 0.5f;
        UQtNode node = new UQtNode(bound);
        UQtNode[] subNodes = new UQtNode[UQtNode.SubCount];
        subNodes[0] = Build(new Rect(bound.xMin, bound.yMin, halfWidth, halfHeight));
        subNodes[1] = Build(new Rect(bound.xMin + halfWidth, bound.yMin, halfWidth, halfHeight));
        subNodes[2] = Build(new Rect(bound.xMin, bound.yMin + halfHeight, halfWidth, halfHeight));
        subNodes[3] = Build(new Rect(bound.xMin + halfWidth, bound.yMin + halfHeight, halfWidth, halfHeight));
        node.SetSubNodes(subNodes);
        return node;
    }

    public void Receive(IQtUserData userData)
    {
        _root.Receive(userData);
    }

    /// <summary>The leaves holding an object.</summary>
    public List<UQtLeaf> FindLeaves(IQtUserData userData)
    {
        List<UQtLeaf> found = new List<UQtLeaf>();
        for (int i = 0; i < _leaves.Count; ++i)
        {
            if (_leaves[i].AffectedObjects.Contains(userData))
            {
                found.Add(_leaves[i]);
            }
        }
        return found;
    }

    public void Update(Vector2 focusPoint)
    {
        if (_updated)
        {
            if (focusPoint == _focusPoint || Time.time - _lastSwapTime < UQtConfig.SwapTriggerInterval)
            {
                return;
            }
        }
        _updated = true;
        _focusPoint = focusPoint;
        _lastSwapTime = Time.time;

        for (int i = 0; i < _leaves.Count; ++i)
        {
            UQtLeaf leaf = _leaves[i];
            if (leaf.IsSwappedIn && UQtAlgo.Distance(leaf.Bound, focusPoint) > UQtConfig.CellSwapOutDist)
            {
                leaf.SwapOut();
            }
        }
        for (int i = 0; i < _leaves.Count; ++i)
        {
            UQtLeaf leaf = _leaves[i];
            if (leaf.IsSwappedIn || UQtAlgo.Distance(leaf.Bound, focusPoint) <= UQtConfig.CellSwapInDist)
            {
                leaf.SwapIn();
            }
        }
    }
}
