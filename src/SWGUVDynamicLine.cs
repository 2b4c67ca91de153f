/*
 * Each frame that game time runs, this draws a LineRenderer from start to end, sampled at points
 * made by recursively halving the segment. CollectLinePos fills the shared point list with the
 * start of each piece. Update then appends the end point and copies the list into the renderer, so
 * every point lies on the straight segment.
 */
using System.Collections.Generic;
using UnityEngine;
[ExecuteInEditMode]
[RequireComponent(typeof(LineRenderer))]
public class SWGUVDynamicLine : MonoBehaviour
{
    public Transform end;
    /// <summary>
    /// shu du
    /// </summary>
    public float detail = 1;
    /// <summary>
    /// pian yi liang
    /// </summary>
    public float displacement = 2;
    public float mSpeed = 0.2f;

    public Transform start;

    LineRenderer _lineRender;
    List<Vector3> _linePosList;
    void Awake()
    {
        _lineRender = GetComponent<LineRenderer>();
        _linePosList = new List<Vector3>();
    }
    void Update()
    {
        if (start == null || end == null)
        {
            return;
        }
        // While game time is paused, the rebuild is skipped and the last drawn line stays.
        if (GameTools.TimeScale != 0)
        {
            _linePosList.Clear();
            CollectLinePos(start.position, end.position, displacement);
            // CollectLinePos records only the start of each piece, so the final point has to be
            // added here.
            _linePosList.Add(end.position);
            _lineRender.positionCount = _linePosList.Count;
            for (int i = 0, imax = _linePosList.Count; i < imax; i++)
            {
                _lineRender.SetPosition(i, _linePosList[i]);
            }
        }
    }
    /// <summary>
    /// Halves displace at each level until it falls below detail. With displacement 2 and detail 1,
    /// the values go 2, 1, 0.5, so the segment splits into four equal pieces and the line gets five
    /// points. A displacement already below detail yields just start and end.
    /// </summary>
    void CollectLinePos(Vector3 startPos, Vector3 destPos, float displace)
    {
        if (displace < detail)
        {
            _linePosList.Add(startPos);
        }
        else
        {
            float midX = (startPos.x + destPos.x) / 2;
            float midY = (startPos.y + destPos.y) / 2;
            float midZ = (startPos.z + destPos.z) / 2;
            Vector3 midPos = new Vector3(midX, midY, midZ);

            CollectLinePos(startPos, midPos, displace / 2);
            CollectLinePos(midPos, destPos, displace / 2);
        }
    }
}
