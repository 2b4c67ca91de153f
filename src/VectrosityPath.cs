/*
 * Draws a 2D point line with Vectrosity on this object's Canvas, adding a Canvas if there is none.
 * The line is built on the first DrawnPath call rather than in Start. AddPoint and DrawnLine use
 * pathLine directly, so that first call must come before them. DrawnPath replaces all points and
 * redraws, AddPoint appends one point, and Clear empties both lists and redraws.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using Vectrosity;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class VectrosityPath : MonoBehaviour
{
    public Texture LineTex;
    public Color LineColor;
    public VectorLine pathLine;
    /// <summary>
    /// Only cleared, here and in Clear; the drawn points live in pathLine.points2.
    /// </summary>
    public List<Vector2> Paths;
    public bool IsFrist = true;
    protected void Start()
    {
    }

    void MyStart()
    {
        Paths = new List<Vector2>();
        pathLine = new VectorLine("Line", new List<Vector2>(), LineTex, 3.0f, LineType.Points);
        pathLine.color = LineColor;
        pathLine.textureScale = 1;
        Canvas canvas = GetComponent<Canvas>();
        if (canvas == null)
        {
            canvas = gameObject.AddComponent<Canvas>();
        }
        pathLine.SetCanvas(canvas);
        pathLine.Draw();

        // Puts the canvas's first child at the origin with unit scale once the first Draw has run.
        canvas.transform.GetChild(0).localPosition = Vector3.zero;
        canvas.transform.GetChild(0).localScale = Vector3.one;
    }

    public void DrawnPath(List<Vector2> path)
    {
        if (IsFrist)
        {
            IsFrist = false;
            MyStart();
        }

        // Clearing before refilling makes the line show exactly the given path.
        pathLine.points2.Clear();
        for (int i = 0; i < path.Count; i++)
        {
            pathLine.points2.Add(path[i]);
        }
        pathLine.Draw();
    }

    [ContextMenu("DrawnLine")]
    public void DrawnLine()
    {
        pathLine.Draw();
    }

    public void AddPoint(Vector2 pos)
    {
        pathLine.points2.Add(pos);
        pathLine.Draw();
    }

    [ContextMenu("Clear")]
    public void Clear()
    {
        if (Paths != null)
        {
            Paths.Clear();
        }
        if (pathLine != null)
        {
            if (pathLine.points2 != null)
            {
                pathLine.points2.Clear();
            }
            pathLine.Draw();
        }
    }
}
