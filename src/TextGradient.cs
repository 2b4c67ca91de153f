/*
 * Recolors the graphic's mesh with a vertical blend from bottomColor at the lowest vertex to
 * topColor at the highest. ModifyMesh pulls the mesh out as a triangle stream, ApplyGradient finds
 * the height range in one pass and sets colors in a second, and the stream replaces the old mesh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/TextGradient")]
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class TextGradient : BaseMeshEffect
{
    [SerializeField]
    private Color32 topColor = Color.white;

    [SerializeField]
    private Color32 bottomColor = Color.black;

    public override void ModifyMesh(VertexHelper vh)
    {
        // An inactive effect leaves the mesh untouched.
        if (!IsActive())
            return;

        List<UIVertex> vertexList = new List<UIVertex>();
        // The stream has three vertices per triangle, so shared corners appear more than once.
        vh.GetUIVertexStream(vertexList);

        int count = vertexList.Count;

        ApplyGradient(vertexList, 0, count);

        // Cleared first so the recolored stream replaces the mesh rather than adding to it.
        vh.Clear();
        vh.AddUIVertexTriangleStream(vertexList);
    }

    void ApplyGradient(List<UIVertex> vertexList, int start, int end)
    {
        float minY, maxY;

        if (vertexList.Count <= 0)
            return;

        UIVertex vertex;
        minY = vertexList[0].position.y;
        maxY = vertexList[0].position.y;
        for (int i = start; i < end; i++)
        {
            var tempY = vertexList[i].position.y;
            if (tempY > maxY)
            {
                maxY = tempY;
            }
            else if (tempY < minY)
            {
                minY = tempY;
            }
        }

        var deltaY = maxY - minY;

        for (int i = start; i < end; i++)
        {
            vertex = vertexList[i];
            // Example: minY 0, maxY 20 and a vertex at y 5 gives 0.25, a quarter of the way from
            // bottomColor toward topColor.
            vertex.color = Color32.Lerp(bottomColor, topColor, (vertex.position.y - minY) / deltaY);
            // UIVertex is a struct, so the edited copy must be stored back.
            vertexList[i] = vertex;
        }
    }
}
