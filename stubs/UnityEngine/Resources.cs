// Stands in for the Unity engine (UnityEngine): Resources, TextAsset, AssetBundle and their requests, read
// from the repository's assets/ folder.
// Resources.Load("a/b") reads assets/Resources/a/b.<ext>, trying .txt, .xml, .json, .bytes, .lua.txt, then
// .prefab, then .asset, then .controller, then .mat, then .wav, then .png (a Texture2D of its header's size; a Sprite over it when that type is asked for), then the name with no extension (names match exactly, else ignoring case). A data file
// loads as a TextAsset (text and bytes). A prefab is plain: a .prefab file or a folder of that name loads as a
// GameObject of that name, outside the scene, for Instantiate to copy. An empty .prefab file (or a folder) is
// an empty GameObject. Otherwise each line of the file names one object and what to put on it, in tokens
// separated by spaces or tabs (a token in double quotes may hold spaces): its path under the root ("." for
// the root itself; missing parents are made), then the component type names to add (UnityEngine.*,
// UnityEngine.UI.* or the game's, by short name), `tag=NAME` to set the object's tag, and
// `Type.member=value` to set a field or property of a component of that type added on this or an earlier
// line of the object, e.g.
//     . Camera tag=MainCamera Camera.farClipPlane=300
//     Frame/Name RectTransform Text
//     "Bip001/Bip001 Pelvis" Transform
//     . PrefabsCollector PrefabsCollector.prefabs=UI/A,UI/B
// A value is read by the member's type: a component on a prefab's object is the one on the object at that
// path in the same prefab ("." the root), another UnityEngine.Object is the resource at that Resources path (an
// array or list of them: paths separated by ","), numbers, bool, string and enums are parsed from the text,
// a list or array of those has its items separated by "," (a list of lists or of serializable classes: by
// ";"), a serializable class or struct (Vector3 too) has its fields' values in declaration order separated
// by "|".
// A .asset file is a ScriptableObject: its first line the type name, then one `member=value` line per field
// (values as above), e.g.
//     SceneDecData
//     SceneWidth=4
//     DecDataList=0,1;0,0
// A .controller file is an animator controller (RuntimeAnimatorController): one line a state, its name
// then the StateMachineBehaviour types on it, `exit=STATE` for the state it goes on to once played
// through, `BOOL>STATE` for the state it goes on to while the bool parameter is set, `INT=N>STATE` for
// the state it goes on to while the int parameter is N, and `@T=Method(arg)` for a clip event: at
// normalized time T the method is called by name, with the argument (an int, float or string; none if
// empty), on the Animator's object's scripts, as SendMessage does (the first state is the default), e.g.
//     Idle IdleController Run>Run Attack=1>normalAttack_Combo_1
//     JumpEnd exit=Idle
//     normalAttack_Combo_1 AttackController exit=Idle Attack=2>normalAttack_Combo_2 @0.3=OnSendAttack2Server(1)
// A .mat file is a material placeholder: it loads as a blank Material (no shader). A .wav file loads as an
// AudioClip whose length its header gives (the data's size over the byte rate); nothing is played. A .png
// file loads as a Texture2D of the size in its header (no pixels); asked for a Sprite, as that texture's sprite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        string m_Text;

        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text)
        {
            m_Text = text ?? "";
            m_Bytes = new UTF8Encoding(false).GetBytes(m_Text);
        }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }
        public string text
        {
            get
            {
                if (m_Text == null)
                {
                    int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                    m_Text = Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
                }
                return m_Text;
            }
        }
        public long dataSize { get { return m_Bytes.Length; } }
        public override string ToString() { return text; }
    }

    static class AssetFiles
    {
        internal static readonly string[] DataExtensions = { ".txt", ".xml", ".json", ".bytes", ".lua.txt" };

        // The path with each part matched exactly, else ignoring case; null when nothing matches.
        internal static string Resolve(string baseDir, string relative, bool wantDir)
        {
            string cur = baseDir;
            string[] parts = relative.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                bool last = i == parts.Length - 1;
                string exact = Path.Combine(cur, parts[i]);
                if (last ? (wantDir ? Directory.Exists(exact) : File.Exists(exact)) : Directory.Exists(exact)) { cur = exact; continue; }
                if (!Directory.Exists(cur)) return null;
                string found = null;
                IEnumerable<string> entries = (last && !wantDir) ? Directory.EnumerateFiles(cur) : Directory.EnumerateDirectories(cur);
                foreach (string e in entries)
                    if (string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase)) { found = e; break; }
                if (found == null) return null;
                cur = found;
            }
            return cur;
        }

        static bool Wants(Type type, Type asset) { return type == null || type.IsAssignableFrom(asset); }
        // A typed ScriptableObject load (e.g. a profile class) reads the .asset, whose first line names the type.
        static ScriptableObject Scriptable(Type type, string file)
        {
            if (file == null || !(Wants(type, typeof(ScriptableObject)) || typeof(ScriptableObject).IsAssignableFrom(type))) return null;
            ScriptableObject so = LoadScriptable(file);
            return so != null && (type == null || type.IsInstanceOfType(so)) ? so : null;
        }

        // Loads the asset at baseDir/name as the type asks (null type: any).
        internal static Object Load(string baseDir, string name, Type type)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (Wants(type, typeof(TextAsset)))
            {
                foreach (string ext in DataExtensions)
                {
                    string f = Resolve(baseDir, name + ext, false);
                    if (f != null) return ReadText(f, name);
                }
            }
            if (Wants(type, typeof(GameObject)))
            {
                string prefab = Resolve(baseDir, name + ".prefab", false);
                if (prefab != null) return LoadPrefab(prefab);
                if (Resolve(baseDir, name, true) != null)
                    return GameObject.NewAsset(Path.GetFileName(name.TrimEnd('/')));
            }
            ScriptableObject so = Scriptable(type, Resolve(baseDir, name + ".asset", false));
            if (so != null) return so;
            if (Wants(type, typeof(RuntimeAnimatorController)))
            {
                string controller = Resolve(baseDir, name + ".controller", false);
                if (controller != null) return LoadController(controller);
            }
            foreach (string ext in new[] { ".mat", ".wav", ".png" })
            {
                string f = Resolve(baseDir, name + ext, false);
                if (f != null && (Wants(type, ext == ".mat" ? typeof(Material) : ext == ".wav" ? typeof(AudioClip) : typeof(Texture2D)) || ext == ".png" && type == typeof(Sprite))) return LoadFile(f, type);
            }
            if (Wants(type, typeof(TextAsset)))
            {
                string f = Resolve(baseDir, name, false);
                if (f != null) return ReadText(f, name);
            }
            return null;
        }

        internal static TextAsset ReadText(string file, string name)
        {
            TextAsset t = new TextAsset(File.ReadAllBytes(file));
            string n = Path.GetFileName(name);
            if (n.EndsWith(".lua.txt", StringComparison.OrdinalIgnoreCase)) n = n.Substring(0, n.Length - 8);
            else if (Path.HasExtension(n)) n = Path.GetFileNameWithoutExtension(n);
            t.name = n;
            return t;
        }

        internal static Object LoadFile(string file, Type type)
        {
            if (file.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase))
                return Wants(type, typeof(GameObject)) ? LoadPrefab(file) : null;
            if (file.EndsWith(".asset", StringComparison.OrdinalIgnoreCase))
                return Scriptable(type, file);
            if (file.EndsWith(".mat", StringComparison.OrdinalIgnoreCase))
                return Wants(type, typeof(Material)) ? new Material((Shader)null) { name = Path.GetFileNameWithoutExtension(file) } : null;
            if (file.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
                return Wants(type, typeof(AudioClip)) ? LoadClip(file) : null;
            if (file.EndsWith(".png", StringComparison.OrdinalIgnoreCase) && (Wants(type, typeof(Texture2D)) || type == typeof(Sprite)))
            {
                int w = 2, h = 2;
                WWW.ImageSize(File.ReadAllBytes(file), ref w, ref h);
                Texture2D texture = new Texture2D(w, h) { name = Path.GetFileNameWithoutExtension(file) };
                return type == typeof(Sprite) ? Sprite.Create(texture, new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f)) : (Object)texture;
            }
            return Wants(type, typeof(TextAsset)) ? ReadText(file, Path.GetFileName(file)) : null;
        }

        // A clip from a .wav file: its length from the "fmt " chunk's byte rate and the "data" chunk's size.
        static AudioClip LoadClip(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            int byteRate = 0, data = 0;
            for (int at = 12; at + 8 <= b.Length; at += 8 + ((BitConverter.ToInt32(b, at + 4) + 1) & ~1))
            {
                string id = Encoding.ASCII.GetString(b, at, 4);
                if (id == "fmt " && at + 20 <= b.Length) byteRate = BitConverter.ToInt32(b, at + 16);
                else if (id == "data") data = BitConverter.ToInt32(b, at + 4);
            }
            return new AudioClip { name = Path.GetFileNameWithoutExtension(file), length = byteRate > 0 ? (float)data / byteRate : 0f };
        }

        // The prefab a .prefab file describes (format in the header comment).
        static GameObject LoadPrefab(string file)
        {
            GameObject root = GameObject.NewAsset(Path.GetFileNameWithoutExtension(file));
            foreach (string line in File.ReadAllLines(file))
            {
                List<string> parts = Tokens(line);
                if (parts.Count == 0) continue;
                Transform t = root.transform;
                if (parts[0] != ".")
                    foreach (string n in parts[0].Split('/'))
                    {
                        Transform child = t.Find(n);
                        if (child == null)
                        {
                            child = GameObject.NewAsset(n).transform;
                            child.SetParent(t, false);
                        }
                        t = child;
                    }
                GameObject go = t.gameObject;
                for (int i = 1; i < parts.Count; i++)
                {
                    int eq = parts[i].IndexOf('=');
                    if (parts[i].StartsWith("tag=", StringComparison.Ordinal)) go.tag = parts[i].Substring(4);
                    else if (eq > 0)
                    {
                        string target = parts[i].Substring(0, eq);
                        int dot = target.LastIndexOf('.');
                        Type c = dot > 0 ? ComponentType(target.Substring(0, dot)) : null;
                        Component comp = c != null ? go.GetComponent(c) : null;
                        if (comp == null) Debug.LogError("Prefab " + file + ": no component for " + parts[i]);
                        else SetMember(comp, target.Substring(dot + 1), parts[i].Substring(eq + 1), file);
                    }
                    else
                    {
                        Type c = ComponentType(parts[i]);
                        if (c == null) Debug.LogError("Prefab " + file + ": no component type " + parts[i]);
                        else go.AddComponent(c);
                    }
                }
            }
            return root;
        }

        static Type ComponentType(string name)
        {
            Assembly a = typeof(GameObject).Assembly;
            return a.GetType(name) ?? a.GetType("UnityEngine." + name) ?? a.GetType("UnityEngine.UI." + name);
        }

        // A line's tokens: separated by spaces or tabs, a double-quoted token may hold them.
        static List<string> Tokens(string line)
        {
            var tokens = new List<string>();
            var cur = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char ch in line)
            {
                if (ch == '"') { quoted = !quoted; any = true; }
                else if (!quoted && (ch == ' ' || ch == '\t'))
                {
                    if (any) tokens.Add(cur.ToString());
                    cur.Length = 0;
                    any = false;
                }
                else { cur.Append(ch); any = true; }
            }
            if (any) tokens.Add(cur.ToString());
            return tokens;
        }

        // An animator controller from a .controller file (format in the header comment).
        static RuntimeAnimatorController LoadController(string file)
        {
            var c = new RuntimeAnimatorController { name = Path.GetFileNameWithoutExtension(file) };
            foreach (string line in File.ReadAllLines(file))
            {
                List<string> parts = Tokens(line);
                if (parts.Count == 0) continue;
                var state = new RuntimeAnimatorController.State { name = parts[0] };
                var types = new List<Type>();
                for (int i = 1; i < parts.Count; i++)
                {
                    if (parts[i].StartsWith("@", StringComparison.Ordinal)) { state.events.Add(ClipEvent(parts[i])); continue; }
                    int to = parts[i].IndexOf('>');
                    if (to > 0) { state.on.Add(new KeyValuePair<string, string>(parts[i].Substring(0, to), parts[i].Substring(to + 1))); continue; }
                    if (parts[i].StartsWith("exit=", StringComparison.Ordinal)) { state.exit = parts[i].Substring(5); continue; }
                    Type t = ComponentType(parts[i]);
                    if (t != null) types.Add(t);
                    else Debug.LogError("Controller " + file + ": no behaviour type " + parts[i]);
                }
                state.behaviours = types.ToArray();
                c.states.Add(state);
            }
            return c;
        }

        // A clip event from its `@T=Method(arg)` token.
        static RuntimeAnimatorController.Event ClipEvent(string token)
        {
            int eq = token.IndexOf('='), open = token.IndexOf('(', eq);
            string arg = open < 0 ? "" : token.Substring(open + 1).TrimEnd(')');
            int i;
            float f;
            var e = new RuntimeAnimatorController.Event { time = float.Parse(token.Substring(1, eq - 1), CultureInfo.InvariantCulture) };
            e.method = open < 0 ? token.Substring(eq + 1) : token.Substring(eq + 1, open - eq - 1);
            if (int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) e.arg = i;
            else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) e.arg = f;
            else if (arg.Length > 0) e.arg = arg;
            return e;
        }

        // A ScriptableObject from a .asset file (format in the header comment).
        static ScriptableObject LoadScriptable(string file)
        {
            string[] lines = File.ReadAllLines(file);
            ScriptableObject so = lines.Length > 0 ? ScriptableObject.CreateInstance(lines[0].Trim()) : null;
            if (so == null) { Debug.LogError("Asset " + file + ": no ScriptableObject type"); return null; }
            so.name = Path.GetFileNameWithoutExtension(file);
            for (int i = 1; i < lines.Length; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0) SetMember(so, lines[i].Substring(0, eq).Trim(), lines[i].Substring(eq + 1).Trim(), file);
            }
            return so;
        }

        const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static void SetMember(object target, string member, string text, string file)
        {
            FieldInfo f = target.GetType().GetField(member, MemberFlags);
            PropertyInfo p = f == null ? target.GetType().GetProperty(member, MemberFlags) : null;
            if (f == null && (p == null || !p.CanWrite)) { Debug.LogError(file + ": " + target.GetType().Name + " has no member " + member); return; }
            Type t = f != null ? f.FieldType : p.PropertyType;
            Transform root = typeof(Component).IsAssignableFrom(t) && target is Component ? ((Component)target).transform.root : null;
            Transform at = root == null || text == "." ? root : root.Find(text);
            object v = root != null ? (at != null ? at.GetComponent(t) : null) : ParseValue(text, t);
            if (f != null) f.SetValue(target, v);
            else p.SetValue(target, v);
        }

        static Type ItemType(Type t)
        {
            if (t.IsArray) return t.GetElementType();
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
        }

        static bool IsPlain(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t); }

        static object ParseValue(string text, Type t)
        {
            if (typeof(Object).IsAssignableFrom(t)) return Resources.Load(text, t);
            if (t == typeof(string)) return text;
            if (t.IsEnum) return Enum.Parse(t, text, true);
            if (t.IsPrimitive) return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
            Type item = ItemType(t);
            if (item != null)
            {
                char sep = IsPlain(item) ? ',' : ';';
                string[] texts = text.Length == 0 ? new string[0] : text.Split(sep);
                IList list = t.IsArray ? (IList)Array.CreateInstance(item, texts.Length) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < texts.Length; i++)
                {
                    object v = ParseValue(texts[i].Trim(), item);
                    if (t.IsArray) list[i] = v; else list.Add(v);
                }
                return list;
            }
            object o = Activator.CreateInstance(t, true);
            FieldInfo[] fields = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
            string[] values = text.Split('|');
            for (int i = 0; i < fields.Length && i < values.Length; i++) fields[i].SetValue(o, ParseValue(values[i].Trim(), fields[i].FieldType));
            return o;
        }
    }

    public static partial class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        internal static string RootDir { get { return Path.Combine(Application.AssetsPath, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = systemTypeInstance.FullName + "|" + path;
            Object o;
            if (s_Cache.TryGetValue(key, out o) && !IsNullObj(o)) return o;
            o = AssetFiles.Load(RootDir, path, systemTypeInstance == typeof(Object) ? null : systemTypeInstance);
            if (o != null) s_Cache[key] = o;
            return o;
        }
        static bool IsNullObj(Object o) { return Object.IsNull(o); }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var l = new List<T>();
            foreach (Object o in LoadAll(path, typeof(T))) l.Add((T)o);
            return l.ToArray();
        }
        // Every asset in the folder and below (or the one file of that name).
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            Type want = systemTypeInstance == typeof(Object) ? null : systemTypeInstance;
            var result = new List<Object>();
            string dir = AssetFiles.Resolve(RootDir, path ?? "", true) ?? (string.IsNullOrEmpty(path) ? RootDir : null);
            if (dir != null && Directory.Exists(dir))
            {
                var files = new List<string>(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
                files.Sort(StringComparer.Ordinal);
                foreach (string f in files)
                {
                    Object o = AssetFiles.LoadFile(f, want);
                    if (o != null) result.Add(o);
                }
            }
            else
            {
                Object o = Load(path, systemTypeInstance);
                if (o != null) result.Add(o);
            }
            return result.ToArray();
        }

        internal static void ClearCache() { s_Cache.Clear(); }

        public static void UnloadAsset(Object assetToUnload)
        {
            if (ReferenceEquals(assetToUnload, null)) return;
            foreach (var kv in new List<KeyValuePair<string, Object>>(s_Cache))
                if (ReferenceEquals(kv.Value, assetToUnload)) s_Cache.Remove(kv.Key);
        }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        readonly Object m_Asset;
        internal ResourceRequest(Object asset) { m_Asset = asset; }
        public Object asset { get { return m_Asset; } }
    }

    // A bundle is a folder under the assets folder (its files are its assets), or one file (its only asset),
    // or bytes in memory (one TextAsset).
    public partial class AssetBundle : Object
    {
        string m_Dir;
        string m_File;
        byte[] m_Bytes;
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

        static string Locate(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = path.Substring(7);
            if (Directory.Exists(path) || File.Exists(path)) return path;
            string rel = Path.Combine(Application.AssetsPath, path);
            if (Directory.Exists(rel) || File.Exists(rel)) return rel;
            return null;
        }

        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            string found = Locate(path);
            if (found == null)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle b = new AssetBundle();
            if (Directory.Exists(found)) b.m_Dir = found; else b.m_File = found;
            b.name = Path.GetFileName(found.TrimEnd('/', '\\'));
            s_Loaded.Add(b);
            return b;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(LoadFromFile(path)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return new AssetBundleCreateRequest(LoadFromFile(path)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset) { return new AssetBundleCreateRequest(LoadFromFile(path)); }
        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0u); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            if (binary == null) return null;
            AssetBundle b = new AssetBundle();
            b.m_Bytes = (byte[])binary.Clone();
            b.name = "memory";
            s_Loaded.Add(b);
            return b;
        }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }
        public static AssetBundle[] GetAllLoadedAssetBundles() { s_Loaded.RemoveAll(IsNull); return s_Loaded.ToArray(); }
        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in s_Loaded.ToArray()) b.Unload(unloadAllObjects);
        }

        public bool isStreamedSceneAssetBundle { get { return false; } }

        public string[] GetAllAssetNames()
        {
            var names = new List<string>();
            if (m_Dir != null)
            {
                foreach (string f in Directory.GetFiles(m_Dir, "*", SearchOption.AllDirectories))
                    names.Add(Path.GetRelativePath(m_Dir, f).Replace('\\', '/').ToLowerInvariant());
                names.Sort(StringComparer.Ordinal);
            }
            else if (m_File != null) names.Add(Path.GetFileName(m_File).ToLowerInvariant());
            else if (m_Bytes != null) names.Add(name);
            return names.ToArray();
        }
        public string[] GetAllScenePaths() { return new string[0]; }
        public bool Contains(string assetName) { return LoadAsset(assetName, typeof(Object)) != null; }

        public Object LoadAsset(string assetName) { return LoadAsset(assetName, typeof(Object)); }
        public T LoadAsset<T>(string assetName) where T : Object { return LoadAsset(assetName, typeof(T)) as T; }
        // A name matches a file by its path in the bundle or its file name, with or without extension, ignoring case.
        public Object LoadAsset(string assetName, Type type)
        {
            if (m_Destroyed || string.IsNullOrEmpty(assetName)) return null;
            Type want = type == typeof(Object) ? null : type;
            if (m_Bytes != null)
                return (want == null || want.IsAssignableFrom(typeof(TextAsset))) ? new TextAsset(m_Bytes) { name = name } : null;
            if (m_File != null)
                return Matches(m_File, Path.GetDirectoryName(m_File), assetName) ? AssetFiles.LoadFile(m_File, want) : null;
            Object direct = AssetFiles.Load(m_Dir, assetName, want);
            if (direct != null) return direct;
            foreach (string f in Directory.GetFiles(m_Dir, "*", SearchOption.AllDirectories))
                if (Matches(f, m_Dir, assetName))
                {
                    Object o = AssetFiles.LoadFile(f, want);
                    if (o != null) return o;
                }
            return null;
        }
        static bool Matches(string file, string dir, string assetName)
        {
            string n = assetName.Replace('\\', '/');
            string rel = Path.GetRelativePath(dir, file).Replace('\\', '/');
            string fileName = Path.GetFileName(file);
            return string.Equals(rel, n, StringComparison.OrdinalIgnoreCase)
                || string.Equals(fileName, n, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileNameWithoutExtension(fileName), Path.GetFileName(n), StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.ChangeExtension(rel, null), n, StringComparison.OrdinalIgnoreCase);
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest(new[] { LoadAsset(name) }); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return new AssetBundleRequest(new Object[] { LoadAsset<T>(name) }); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(new[] { LoadAsset(name, type) }); }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object
        {
            var l = new List<T>();
            foreach (Object o in LoadAllAssets(typeof(T))) l.Add((T)o);
            return l.ToArray();
        }
        public Object[] LoadAllAssets(Type type)
        {
            Type want = type == typeof(Object) ? null : type;
            var l = new List<Object>();
            if (m_Destroyed) return l.ToArray();
            if (m_Bytes != null || m_File != null) { Object o = LoadAsset(name, type); if (o != null) l.Add(o); return l.ToArray(); }
            var files = new List<string>(Directory.GetFiles(m_Dir, "*", SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            foreach (string f in files)
            {
                Object o = AssetFiles.LoadFile(f, want);
                if (o != null) l.Add(o);
            }
            return l.ToArray();
        }
        public AssetBundleRequest LoadAllAssetsAsync() { return new AssetBundleRequest(LoadAllAssets()); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            s_Loaded.Remove(this);
            m_Destroyed = true;
        }
    }

    public partial class AssetBundleRequest : AsyncOperation
    {
        readonly Object[] m_Assets;
        internal AssetBundleRequest(Object[] assets) { m_Assets = assets; }
        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_Bundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) { m_Bundle = bundle; }
        public AssetBundle assetBundle { get { return m_Bundle; } }
    }
}
