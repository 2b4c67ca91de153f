// Stands in for the Unity engine's UI graphics (UnityEngine.UI): Graphic, Image, RawImage, Text,
// the mesh effects and the vertex helper, with Font and UIVertex. Nothing is drawn; members keep
// what is set. A Text's preferred size is a plain estimate from its characters and font size.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Font : Object { }

    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Color32 color;
        public Vector2 uv0;
    }
}

namespace UnityEngine.UI
{
    /// <summary>Vertices and triangle indices, as the mesh effects edit them.</summary>
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> verts = new List<UIVertex>();
        readonly List<int> indices = new List<int>();

        public void Clear() { verts.Clear(); indices.Clear(); }

        /// <summary>One vertex per triangle corner, in index order.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in indices) stream.Add(verts[i]);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = this.verts.Count;
            this.verts.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) indices.Add(start + i);
        }

        public void Dispose() { Clear(); }
    }

    public abstract class Graphic : UIBehaviour
    {
        readonly List<UnityAction> dirtyVertices = new List<UnityAction>();
        Material m_Material;

        public Color color = Color.white;
        public bool raycastTarget = true;

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        static Material s_Default;
        public static Material defaultGraphicMaterial
        {
            get { if (s_Default == null) s_Default = new Material(Shader.Find("UI/Default")); return s_Default; }
        }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { m_Material = value; SetMaterialDirty(); } }
        public virtual Texture mainTexture { get { return null; } }

        public virtual void SetAllDirty() { SetVerticesDirty(); SetMaterialDirty(); }

        public virtual void SetVerticesDirty()
        {
            foreach (UnityAction a in dirtyVertices.ToArray()) a();
        }

        /// <summary>
        /// This does nothing in this stub, whereas Unity's Graphic, when active, registers itself
        /// with the canvas update registry for a material rebuild and calls its material-dirty
        /// callback.
        /// </summary>
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }

        public void RegisterDirtyVerticesCallback(UnityAction action) { if (action != null) dirtyVertices.Add(action); }

        /// <summary>The vertices this graphic would draw, after its mesh effects.</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        [Obsolete("Use OnPopulateMesh instead.")]
        protected virtual void OnFillVBO(List<UIVertex> vbo) { }

        protected override void OnEnable() { SetAllDirty(); }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        Sprite m_Sprite;
        float m_FillAmount = 1f;

        public Sprite overrideSprite;
        public Type type;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetAllDirty(); } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }

        Sprite activeSprite { get { return overrideSprite != null ? overrideSprite : sprite; } }

        public override Texture mainTexture { get { return activeSprite != null ? activeSprite.texture : null; } }
        public float preferredWidth { get { return activeSprite != null ? activeSprite.rect.width : 0f; } }
        public float preferredHeight { get { return activeSprite != null ? activeSprite.rect.height : 0f; } }

        /// <summary>Sizes the rect to the sprite's pixel size.</summary>
        public override void SetNativeSize()
        {
            if (activeSprite == null || rectTransform == null) return;
            // This uses the sprite rect's raw pixel size. Unity's Image divides it by its
            // pixelsPerUnit, sets anchorMax to anchorMin and marks the graphic dirty, none of
            // which this stub does.
            rectTransform.sizeDelta = new Vector2(activeSprite.rect.width, activeSprite.rect.height);
        }
    }

    public class RawImage : MaskableGraphic
    {
        Texture m_Texture;
        public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture { get { return m_Texture; } set { m_Texture = value; SetMaterialDirty(); } }
        public override Texture mainTexture { get { return m_Texture; } }

        public override void SetNativeSize()
        {
            if (m_Texture == null || rectTransform == null) return;
            // Unity's RawImage rounds each side to whole pixels and sets anchorMax to anchorMin,
            // whereas this stub keeps the unrounded product and leaves the anchors as they are.
            rectTransform.sizeDelta = new Vector2(m_Texture.width * uvRect.width, m_Texture.height * uvRect.height);
        }
    }

    public class Text : MaskableGraphic
    {
        string m_Text = "";

        public Font font;
        public int fontSize = 14;
        public float lineSpacing = 1f;
        public bool supportRichText = true;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (v == m_Text) return;
                m_Text = v;
                SetVerticesDirty();
            }
        }

        // Plain estimate: a narrow (ASCII) character is half the font size wide, any other a full
        // size; rich-text tags take no room.
        static string Plain(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s, "<[^>]*>", "");
        }

        public virtual float preferredWidth
        {
            get
            {
                float best = 0f;
                foreach (string line in (supportRichText ? Plain(m_Text) : m_Text).Split('\n'))
                {
                    float w = 0f;
                    foreach (char c in line) w += c < 128 ? fontSize * 0.5f : fontSize;
                    best = Math.Max(best, w);
                }
                return best;
            }
        }

        public virtual float preferredHeight
        {
            get { return m_Text.Length == 0 ? 0f : m_Text.Split('\n').Length * fontSize * lineSpacing; }
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public abstract void ModifyMesh(VertexHelper vh);
        public virtual void ModifyMesh(Mesh mesh) { }
    }

    public class Shadow : BaseMeshEffect
    {
        /// <summary>
        /// This body is empty, so the mesh is left unchanged, whereas Unity's Shadow adds an
        /// offset, tinted copy of the vertices; Outline here inherits this and does nothing either.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow { }
}
