// Stands in for Vectrosity, the line-drawing library: a VectorLine keeps its points, colour and
// texture settings and has an object of its own under the canvas it is set on. Drawing is not
// rebuilt: Draw only marks the points as drawn.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
    public enum LineType { Continuous, Discrete, Points }

    public class VectorLine
    {
        public Color color = Color.white;
        public float textureScale;
        public Texture texture;
        public float lineWidth;
        public LineType lineType;
        public List<Vector2> points2;
        public readonly GameObject rectTransformObject;

        public VectorLine(string name, List<Vector2> points, Texture texture, float width, LineType lineType)
        {
            points2 = points;
            this.texture = texture;
            lineWidth = width;
            this.lineType = lineType;
            rectTransformObject = new GameObject(name, typeof(RectTransform));
        }

        /// <summary>How many points the last Draw took.</summary>
        public int drawnCount { get; private set; }

        public void SetCanvas(Canvas canvas)
        {
            rectTransformObject.transform.SetParent(canvas.transform, false);
        }

        public void Draw()
        {
            drawnCount = points2.Count;
        }
    }
}
