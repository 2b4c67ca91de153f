/*
 * Each frame that game time runs, this redraws a LineRenderer from start to end, sampled at points
 * made by recursively halving the segment. When band transforms are set, start and end first move
 * to the band positions plus their offsets, so the line follows them. CollectLinePos adds each
 * piece's start to the shared list, and Update appends the end point before copying the list into
 * the renderer.
 */
using System.Collections.Generic;
using UnityEngine;
[RequireComponent(typeof(LineRenderer))]
[ExecuteInEditMode]
public class SWGUVStaticLine : MonoBehaviour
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

    public Transform start;

    public Transform endBand;

    public Transform startBand;

    public Vector3 startOffset = Vector3.zero;
    public Vector3 endOffset = Vector3.zero;
    public float mSpeed = 0.2f;

    LineRenderer _lineRender;
    List<Vector3> _linePosList;
    void Awake()
    {
        _lineRender = GetComponent<LineRenderer>();
        _linePosList = new List<Vector3>();
    }
    void Update()
    {
        if (GameTools.TimeScale != 0)
        {
            if (startBand != null)
            {
                // This moves the start transform itself, and start is not null-checked here, so
                // start must be assigned whenever startBand is.
                start.position = startBand.position + startOffset;
            }

            if (endBand != null)
            {
                end.position = endBand.position + endOffset;
            }

            _linePosList.Clear();
            // Displacement 8 with detail 1 halves through 8, 4, 2, 1 and 0.5, giving 16 equal
            // pieces and 17 points once the end is added.
            CollectLinePos(start.position, end.position, displacement);
            _linePosList.Add(end.position);
            _lineRender.positionCount = _linePosList.Count;
            for (int i = 0, imax = _linePosList.Count; i < imax; i++)
            {
                _lineRender.SetPosition(i, _linePosList[i]);
            }
        }
    }
    /// <summary>
    /// Only the start of each piece is recorded, which is why Update appends end.position after
    /// this returns.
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
