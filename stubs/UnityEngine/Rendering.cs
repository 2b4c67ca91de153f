// Stands in for the Unity engine: cameras, lights, renderers, materials, shaders, textures,
// sprites and meshes. Nothing is drawn; members keep what is set. Camera projections are real
// maths from the camera's transform, field of view and the screen size.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>
    /// Enumerations and classes that let code written against Unity's rendering types run without
    /// drawing anything. State lives in plain fields and dictionaries. Materials and shaders key
    /// their properties by the integer ids that Shader.PropertyToID hands out in order from 1.
    /// Cameras and lights add themselves to static lists that shed entries comparing equal to null
    /// whenever they are queried. Temporary render textures come back from a static pool matched on
    /// width, height, depth and format. Camera conversions run world to viewport to screen and
    /// back, through the camera's transform, field of view and pixel rect.
    /// </summary>
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }
    public enum ShadowQuality { Disable, HardOnly, All }
    public enum ShadowResolution { Low, Medium, High, VeryHigh }
    public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7, RHalf = 15, R8 = 16 }

    public class Camera : Behaviour
    {
        static readonly List<Camera> all = new List<Camera>();

        public Camera() { all.Add(this); }

        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public bool allowHDR;
        public bool allowMSAA = true;
        public bool useOcclusionCulling = true;
        public float[] layerCullDistances = new float[32];

        static IEnumerable<Camera> Live()
        {
            all.RemoveAll(c => c == null);
            return all;
        }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Live())
                    if (c.isActiveAndEnabled && c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (Camera c in Live()) if (c.isActiveAndEnabled) list.Add(c);
                return list.ToArray();
            }
        }

        public Rect pixelRect
        {
            get
            {
                float w = targetTexture != null ? targetTexture.width : Screen.width;
                float h = targetTexture != null ? targetTexture.height : Screen.height;
                return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
            }
        }

        public float aspect
        {
            get { Rect r = pixelRect; return r.height > 0f ? r.width / r.height : 1f; }
        }

        // Half the height of the view at distance 1 (perspective) or in world units (orthographic).
        float HalfHeight(float dist)
        {
            return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * dist;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(local.z);
            float w = h * aspect;
            float x = w != 0f ? local.x / w : 0f;
            float y = h != 0f ? local.y / h : 0f;
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            float w = h * aspect;
            Vector3 local = new Vector3((position.x * 2f - 1f) * w, (position.y * 2f - 1f) * h, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.width != 0f ? (position.x - r.x) / r.width : 0f,
                               r.height != 0f ? (position.y - r.y) / r.height : 0f, position.z);
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1f));
            return new Ray(near, far - near);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        /// <summary>World to camera space; the camera looks down -z, as in the engine.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 flip = Matrix4x4.Scale(new Vector3(1f, 1f, -1f));
                return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
            }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (orthographic)
                    return Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect,
                                           -orthographicSize, orthographicSize, nearClipPlane, farClipPlane);
                return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            }
        }

        public void CopyFrom(Camera other)
        {
            if (other == null) return;
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
            orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
            cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
            targetTexture = other.targetTexture; rect = other.rect; allowHDR = other.allowHDR;
            allowMSAA = other.allowMSAA; useOcclusionCulling = other.useOcclusionCulling;
            layerCullDistances = (float[])other.layerCullDistances.Clone();
            transform.position = other.transform.position; transform.rotation = other.transform.rotation;
        }

        // Drawing is inert.
        public void Render() { }
        public void RenderWithShader(Shader shader, string replacementTag) { }
    }

    public class Light : Behaviour
    {
        static readonly List<Light> all = new List<Light>();
        public Light() { all.Add(this); }

        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f;
        public LightShadows shadows;
        public int cullingMask = -1;

        public static Light[] GetLights(LightType type, int layer)
        {
            all.RemoveAll(l => l == null);
            return all.FindAll(l => l.type == type && (layer < 0 || l.gameObject.layer == layer)).ToArray();
        }
    }

    public class Renderer : Component
    {
        Material[] mats = new Material[0];
        bool instanced;

        public bool enabled = true;
        public int sortingOrder;
        public int sortingLayerID;
        public string sortingLayerName = "Default";
        public ShadowCastingMode shadowCastingMode = ShadowCastingMode.On;
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
        /// <summary>
        /// Here bounds is a plain field that stays a zero-size box at the origin unless assigned;
        /// in Unity it is the world-space box the engine computes from the renderer's mesh and
        /// transform.
        /// </summary>
        public Bounds bounds;
        MaterialPropertyBlock block;

        public Material sharedMaterial
        {
            get { return mats.Length > 0 ? mats[0] : null; }
            set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])mats.Clone(); }
            set { mats = value != null ? (Material[])value.Clone() : new Material[0]; instanced = false; }
        }

        // As in the engine, reading material(s) gives this renderer its own copies.
        void Instance()
        {
            if (instanced) return;
            for (int i = 0; i < mats.Length; i++)
                if (mats[i] != null) mats[i] = new Material(mats[i]);
            instanced = true;
        }

        public Material material
        {
            get { Instance(); return sharedMaterial; }
            set { sharedMaterial = value; instanced = true; }
        }

        public Material[] materials
        {
            get { Instance(); return (Material[])mats.Clone(); }
            set { sharedMaterials = value; instanced = true; }
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties) { block = properties; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
        public SkinQuality quality;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public float startWidth = 1f, endWidth = 1f;
        public Color startColor = Color.white, endColor = Color.white;

        public int positionCount
        {
            get { return points.Length; }
            set { Array.Resize(ref points, Math.Max(0, value)); }
        }

        public void SetPosition(int index, Vector3 position) { points[index] = position; }
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
        public float startWidth = 1f, endWidth = 1f;
        public void Clear() { }
    }

    /// <summary>A named property store; Shader.PropertyToID maps names to ids.</summary>
    public class MaterialPropertyBlock
    {
        internal readonly Dictionary<int, object> values = new Dictionary<int, object>();
        public void SetColor(string name, Color value) { values[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { values[nameID] = value; }
        public void SetFloat(string name, float value) { values[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { values[nameID] = value; }
    }

    public class Material : Object
    {
        readonly Dictionary<int, object> props = new Dictionary<int, object>();
        readonly HashSet<string> keywords = new HashSet<string>();
        readonly Dictionary<string, bool> passes = new Dictionary<string, bool>();
        int queue = -1;

        public Shader shader;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        // Instantiate gives the copy its own property store.
        internal override Object CloneObject() { return new Material(this); }

        public void CopyPropertiesFromMaterial(Material source)
        {
            foreach (KeyValuePair<int, object> kv in source.props) props[kv.Key] = kv.Value;
            keywords.Clear();
            keywords.UnionWith(source.keywords);
            foreach (KeyValuePair<string, bool> kv in source.passes) passes[kv.Key] = kv.Value;
            queue = source.queue;
        }

        T Get<T>(int id, T fallback)
        {
            object v;
            return props.TryGetValue(id, out v) && v is T ? (T)v : fallback;
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public int renderQueue
        {
            get { return queue >= 0 ? queue : (shader != null ? shader.renderQueue : 2000); }
            set { queue = value; }
        }

        public string[] shaderKeywords
        {
            get { return new List<string>(keywords).ToArray(); }
            set { keywords.Clear(); if (value != null) keywords.UnionWith(value); }
        }

        /// <summary>The stand-in shader declares every property.</summary>
        public bool HasProperty(string name) { return shader != null || props.ContainsKey(Shader.PropertyToID(name)); }
        public bool HasProperty(int nameID) { return shader != null || props.ContainsKey(nameID); }

        public void SetFloat(string name, float value) { props[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { props[nameID] = value; }
        public float GetFloat(string name) { return GetFloat(Shader.PropertyToID(name)); }
        public float GetFloat(int nameID) { return Get(nameID, 0f); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetColor(string name, Color value) { props[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { props[nameID] = value; }
        public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
        public Color GetColor(int nameID) { return Get(nameID, Color.white); }
        public void SetVector(string name, Vector4 value) { props[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { props[nameID] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { props[Shader.PropertyToID(name)] = value; }
        public void SetMatrix(int nameID, Matrix4x4 value) { props[nameID] = value; }
        public void SetTexture(string name, Texture value) { props[Shader.PropertyToID(name)] = value; }
        public void SetTexture(int nameID, Texture value) { props[nameID] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(Shader.PropertyToID(name), null); }
        public void SetTextureOffset(string name, Vector2 value) { props[Shader.PropertyToID(name + "_ST.offset")] = value; }
        public void SetTextureScale(string name, Vector2 value) { props[Shader.PropertyToID(name + "_ST.scale")] = value; }

        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }

        public void SetShaderPassEnabled(string passName, bool enabled) { passes[passName] = enabled; }
        public bool GetShaderPassEnabled(string passName)
        {
            bool on;
            return !passes.TryGetValue(passName, out on) || on;
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        static readonly HashSet<string> globalKeywords = new HashSet<string>();
        static readonly Dictionary<int, object> globals = new Dictionary<int, object>();

        public int maximumLOD = -1;
        public int renderQueue = 2000;

        /// <summary>Nothing is rendered, so every shader counts as supported.</summary>
        public bool isSupported { get { return true; } }

        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                int id;
                if (!ids.TryGetValue(name ?? "", out id)) { id = ids.Count + 1; ids[name ?? ""] = id; }
                return id;
            }
        }

        /// <summary>Any shader name is found; the same name gives the same shader.</summary>
        public static Shader Find(string name)
        {
            // In Unity, Find gives null for a name that no shader has. Here only a null or empty
            // name gives null.
            if (string.IsNullOrEmpty(name)) return null;
            Shader s;
            if (!found.TryGetValue(name, out s) || s == null)
            {
                s = new Shader();
                s.name = name;
                found[name] = s;
            }
            return s;
        }

        public static void EnableKeyword(string keyword) { globalKeywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { globalKeywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return globalKeywords.Contains(keyword); }

        public static void SetGlobalFloat(string name, float value) { globals[PropertyToID(name)] = value; }
        public static void SetGlobalFloat(int nameID, float value) { globals[nameID] = value; }
        public static void SetGlobalColor(string name, Color value) { globals[PropertyToID(name)] = value; }
        public static void SetGlobalColor(int nameID, Color value) { globals[nameID] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { globals[PropertyToID(name)] = value; }
        public static void SetGlobalVector(int nameID, Vector4 value) { globals[nameID] = value; }
        public static void SetGlobalTexture(string name, Texture value) { globals[PropertyToID(name)] = value; }
        public static void SetGlobalTexture(int nameID, Texture value) { globals[nameID] = value; }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals[PropertyToID(name)] = value; }
        public static void SetGlobalMatrix(int nameID, Matrix4x4 value) { globals[nameID] = value; }
        public static void SetGlobalBuffer(string name, ComputeBuffer value) { globals[PropertyToID(name)] = value; }
        public static void SetGlobalBuffer(int nameID, ComputeBuffer value) { globals[nameID] = value; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode;
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public TextureFormat format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            pixels = new Color[Math.Max(0, width * height)];
        }

        static Texture2D white;
        public static Texture2D whiteTexture
        {
            get
            {
                if (white == null)
                {
                    white = new Texture2D(4, 4);
                    for (int i = 0; i < white.pixels.Length; i++) white.pixels[i] = Color.white;
                }
                return white;
            }
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= width || y >= height) return;
            pixels[y * width + x] = color;
        }

        internal override Object CloneObject()
        {
            Texture2D t = (Texture2D)base.CloneObject();
            t.pixels = (Color[])pixels.Clone();
            return t;
        }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }

        public Color32[] GetPixels32()
        {
            Color32[] r = new Color32[pixels.Length];
            for (int i = 0; i < r.Length; i++) r[i] = pixels[i];
            return r;
        }

        public void SetPixels32(Color32[] colors)
        {
            for (int i = 0; i < colors.Length && i < pixels.Length; i++) pixels[i] = colors[i];
        }

        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        public bool Resize(int width, int height)
        {
            this.width = width; this.height = height;
            pixels = new Color[Math.Max(0, width * height)];
            return true;
        }
    }

    public class Cubemap : Texture { }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> pool = new List<RenderTexture>();
        bool created;

        public int depth;
        public RenderTextureFormat format;
        public bool autoGenerateMips = true;
        public int antiAliasing = 1;
        public static RenderTexture active;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width; this.height = height; this.depth = depth; this.format = format;
        }

        public bool Create() { created = true; return true; }
        public bool IsCreated() { return created; }
        public void Release() { created = false; }
        public void DiscardContents() { }
        public void MarkRestoreExpected() { }

        public static RenderTexture GetTemporary(int width, int height)
        {
            return GetTemporary(width, height, 0, RenderTextureFormat.Default);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            for (int i = 0; i < pool.Count; i++)
            {
                RenderTexture rt = pool[i];
                if (rt != null && rt.width == width && rt.height == height && rt.depth == depthBuffer && rt.format == format)
                {
                    pool.RemoveAt(i);
                    return rt;
                }
            }
            RenderTexture n = new RenderTexture(width, height, depthBuffer, format);
            n.Create();
            return n;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null && !pool.Contains(temp)) pool.Add(temp);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        /// <summary>pivot is given 0..1 over the rect, as in the engine; kept in pixels.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            s.pixelsPerUnit = pixelsPerUnit;
            s.name = texture != null ? texture.name : "";
            return s;
        }
    }

    public struct BoneWeight
    {
        public int boneIndex0, boneIndex1, boneIndex2, boneIndex3;
        public float weight0, weight1, weight2, weight3;
    }

    public class Mesh : Object
    {
        class BlendShape
        {
            public string name;
            public readonly List<float> weights = new List<float>();
            public readonly List<Vector3[]> deltaVertices = new List<Vector3[]>();
            public readonly List<Vector3[]> deltaNormals = new List<Vector3[]>();
            public readonly List<Vector3[]> deltaTangents = new List<Vector3[]>();
        }

        readonly List<int[]> subMeshes = new List<int[]> { new int[0] };
        readonly List<BlendShape> shapes = new List<BlendShape>();

        /// <summary>
        /// These are plain fields, so a read returns the mesh's own array, and changing its
        /// elements changes the mesh at once. In Unity, each read of these properties returns a
        /// fresh copy, and changes count only once the array is assigned back.
        /// </summary>
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector4[] tangents = new Vector4[0];
        public Color[] colors = new Color[0];
        public Vector2[] uv = new Vector2[0];
        public Vector2[] uv2 = new Vector2[0];
        public Vector2[] uv3 = new Vector2[0];
        public Vector2[] uv4 = new Vector2[0];
        public Matrix4x4[] bindposes = new Matrix4x4[0];
        public BoneWeight[] boneWeights = new BoneWeight[0];
        public bool isReadable = true;

        public int vertexCount { get { return vertices.Length; } }

        public int subMeshCount
        {
            get { return subMeshes.Count; }
            set
            {
                while (subMeshes.Count < value) subMeshes.Add(new int[0]);
                if (value >= 0 && subMeshes.Count > value) subMeshes.RemoveRange(value, subMeshes.Count - value);
            }
        }

        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] s in subMeshes) all.AddRange(s);
                return all.ToArray();
            }
            // No index is checked against the vertices, and bounds are left as they were until
            // RecalculateBounds is called. Unity rejects triangles that index past the vertex
            // array with an error, and it recalculates bounds when triangles are assigned.
            set { subMeshes.Clear(); subMeshes.Add(value != null ? (int[])value.Clone() : new int[0]); }
        }

        public int[] GetTriangles(int submesh) { return (int[])subMeshes[submesh].Clone(); }

        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh >= subMeshes.Count) subMeshCount = submesh + 1;
            subMeshes[submesh] = (int[])triangles.Clone();
        }

        Bounds m_Bounds;
        public Bounds bounds { get { return m_Bounds; } set { m_Bounds = value; } }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { m_Bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices) b.Encapsulate(v);
            m_Bounds = b;
        }

        /// <summary>
        /// Normals stay as they are here; Unity computes them from the triangles and vertex
        /// positions.
        /// </summary>
        public void RecalculateNormals() { }
        public void UploadMeshData(bool markNoLongerReadable) { if (markNoLongerReadable) isReadable = false; }

        public void Clear()
        {
            vertices = new Vector3[0]; normals = new Vector3[0]; tangents = new Vector4[0]; colors = new Color[0];
            uv = new Vector2[0]; uv2 = new Vector2[0]; uv3 = new Vector2[0]; uv4 = new Vector2[0];
            subMeshes.Clear(); subMeshes.Add(new int[0]);
        }

        public int blendShapeCount { get { return shapes.Count; } }
        public string GetBlendShapeName(int shapeIndex) { return shapes[shapeIndex].name; }
        public int GetBlendShapeFrameCount(int shapeIndex) { return shapes[shapeIndex].weights.Count; }
        public float GetBlendShapeFrameWeight(int shapeIndex, int frameIndex) { return shapes[shapeIndex].weights[frameIndex]; }

        public void GetBlendShapeFrameVertices(int shapeIndex, int frameIndex, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            BlendShape s = shapes[shapeIndex];
            CopyInto(s.deltaVertices[frameIndex], deltaVertices);
            CopyInto(s.deltaNormals[frameIndex], deltaNormals);
            CopyInto(s.deltaTangents[frameIndex], deltaTangents);
        }

        public void AddBlendShapeFrame(string shapeName, float frameWeight, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            BlendShape s = shapes.Find(x => x.name == shapeName);
            if (s == null) { s = new BlendShape { name = shapeName }; shapes.Add(s); }
            s.weights.Add(frameWeight);
            s.deltaVertices.Add(deltaVertices != null ? (Vector3[])deltaVertices.Clone() : new Vector3[0]);
            s.deltaNormals.Add(deltaNormals != null ? (Vector3[])deltaNormals.Clone() : new Vector3[0]);
            s.deltaTangents.Add(deltaTangents != null ? (Vector3[])deltaTangents.Clone() : new Vector3[0]);
        }

        public void ClearBlendShapes() { shapes.Clear(); }

        static void CopyInto(Vector3[] from, Vector3[] to)
        {
            if (to != null) Array.Copy(from, to, Math.Min(from.Length, to.Length));
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
        public Mesh mesh
        {
            // The getter returns the shared mesh itself. Unity's MeshFilter.mesh instead gives
            // this filter its own copy the first time it is read, so edits made through it reach
            // every user of the shared mesh here but not in Unity.
            get { return sharedMesh; }
            set { sharedMesh = value; }
        }
    }

    /// <summary>Draws nothing; buffers keep their data.</summary>
    public class ComputeBuffer : IDisposable
    {
        Array data;
        public int count { get; private set; }
        public int stride { get; private set; }
        public ComputeBuffer(int count, int stride) { this.count = count; this.stride = stride; }
        public void SetData(Array data) { this.data = data; }
        public void Release() { data = null; }
        public void Dispose() { Release(); }
    }

    public static class Graphics
    {
        /// <summary>
        /// No Blit overload copies or draws anything here, so dest keeps whatever it held. In
        /// Unity, Blit draws source into dest, or into the active target, through the material.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void Blit(Texture source, Material mat) { }
        public static void Blit(Texture source, Material mat, int pass) { }
        public static void ExecuteCommandBuffer(CommandBuffer buffer) { }
    }

    public static class QualitySettings
    {
        static int level = 2;
        public static ShadowQuality shadows = ShadowQuality.All;
        public static ShadowResolution shadowResolution = ShadowResolution.Medium;
        public static int antiAliasing;
        /// <summary>
        /// Only the level number is stored here. In Unity, switching level also applies that
        /// level's settings, such as shadows, shadow resolution and anti-aliasing, so the static
        /// fields above keep their values here where Unity's would change.
        /// </summary>
        public static void SetQualityLevel(int index) { level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }

    public static class RenderSettings
    {
        public static Color fogColor = Color.gray;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
    }

    public static class StaticBatchingUtility
    {
        /// <summary>
        /// Nothing is combined here. In Unity, Combine merges the static meshes under the root into
        /// batches.
        /// </summary>
        public static void Combine(GameObject staticBatchRoot) { }
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }

    /// <summary>Commands are recorded nowhere; nothing is drawn.</summary>
    public class CommandBuffer : System.IDisposable
    {
        public string name = "";
        public void Clear() { }
        public void Release() { }
        public void Dispose() { }
        public void SetRenderTarget(RenderTexture rt) { }
        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor) { }
        public void SetViewport(Rect pixelRect) { }
        public void SetViewProjectionMatrices(Matrix4x4 view, Matrix4x4 proj) { }
        public void SetGlobalMatrix(string name, Matrix4x4 value) { }
        public void SetGlobalMatrix(int nameID, Matrix4x4 value) { }
        public void SetGlobalFloat(string name, float value) { }
        public void SetGlobalFloat(int nameID, float value) { }
        public void DrawRenderer(Renderer renderer, Material material) { }
        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex) { }
        public void DrawRenderer(Renderer renderer, Material material, int submeshIndex, int shaderPass) { }
    }
}
