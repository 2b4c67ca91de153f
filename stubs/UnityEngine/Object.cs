// Stands in for the Unity engine (UnityEngine): Object, the base of every engine object, with Instantiate,
// Destroy, FindObjectOfType and the "destroyed object equals null" rule.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Gives each engine object an id, a name and the rule that a missing or destroyed object
    /// equals null. Instantiate copies a GameObject hierarchy through ObjectCloner, which copies
    /// fields by reflection and re-points references into the copy, then places the clone and
    /// activates it. Destroy is scheduled through EngineLoop, and the find calls read from
    /// EngineLoop.
    /// </summary>
    [Flags]
    public enum HideFlags
    {
        None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8,
        DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public partial class Object
    {
        static int nextInstanceId;
        int m_InstanceID = System.Threading.Interlocked.Increment(ref nextInstanceId);
        string m_Name = "";
        internal bool m_Destroyed;
        internal bool m_DestroyPending;
        public HideFlags hideFlags { get; set; }

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public int GetInstanceID() { return m_InstanceID; }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object)) return false;
            return this == o;
        }
        public override int GetHashCode() { return m_InstanceID; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // ---- Instantiate ----
        public static Object Instantiate(Object original) { return CloneRoot(original, null, false, null, null); }
        public static Object Instantiate(Object original, Transform parent) { return CloneRoot(original, parent, false, null, null); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return CloneRoot(original, parent, instantiateInWorldSpace, null, null);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return CloneRoot(original, null, true, position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return CloneRoot(original, parent, true, position, rotation);
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)CloneRoot(original, null, false, null, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)CloneRoot(original, parent, false, null, null); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)CloneRoot(original, parent, worldPositionStays, null, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)CloneRoot(original, null, true, position, rotation);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)CloneRoot(original, parent, true, position, rotation);
        }

        static Object CloneRoot(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcGo == null && srcComp != null) srcGo = srcComp.gameObject;
            if (srcGo == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = ObjectCloner.CloneTree(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            Transform t = clone.transform;
            if (position.HasValue)
            {
                if (parent != null) t.SetParentInternal(parent, false);
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if (parent != null)
            {
                if (worldSpace)
                {
                    Vector3 p = t.localPosition; Quaternion r = t.localRotation; Vector3 s = t.localScale;
                    t.SetParentInternal(parent, false);
                    t.position = p; t.rotation = r;
                    t.localScale = t.parent != null ? DivScale(s, t.parent.lossyScale) : s;
                }
                else t.SetParentInternal(parent, false);
            }
            ObjectCloner.Activate(clone);
            if (srcComp != null) return map[srcComp];
            return clone;
        }
        static Vector3 DivScale(Vector3 s, Vector3 by)
        {
            return new Vector3(by.x != 0f ? s.x / by.x : s.x, by.y != 0f ? s.y / by.y : s.y, by.z != 0f ? s.z / by.z : s.z);
        }

        // A copy of a plain asset (not a GameObject or Component): a member-wise copy with its own id.
        internal virtual Object CloneObject()
        {
            Object o = (Object)MemberwiseClone();
            o.m_InstanceID = System.Threading.Interlocked.Increment(ref nextInstanceId);
            o.m_Destroyed = false;
            o.m_DestroyPending = false;
            return o;
        }

        // ---- Destroy ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// The allowDestroyingAssets flag is ignored here, so any object is destroyed at once.
        /// Unity refuses to destroy an asset unless this flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        // Destroys this object at once; engine objects with a hierarchy override it.
        internal virtual void DestroyNow() { m_Destroyed = true; }

        /// <summary>
        /// Here a child object, or a component on one, marks the root of its hierarchy. Unity only
        /// accepts root GameObjects or components on them, and warns otherwise.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go == null) return;
            go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        // ---- Find ----
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in EngineLoop.FindAll(type, false)) return o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (Object o in EngineLoop.FindAll(typeof(T), false)) list.Add((T)o);
            return list.ToArray();
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (Object o in EngineLoop.FindAll(type, false)) list.Add(o);
            return list.ToArray();
        }
    }

    // Copies a GameObject hierarchy the way the engine's Instantiate does: every object and component,
    // the serialized fields of the game's scripts (public or [SerializeField], of serializable types),
    // all fields of the engine's own stand-in components, references into the copied hierarchy re-pointed
    // to their copies.
    static class ObjectCloner
    {
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneNode(src, map, pairs);
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            return root;
        }

        static GameObject CloneNode(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            Transform st = src.transform;
            GameObject go = new GameObject(src.name, st is RectTransform, true);
            map[src] = go;
            go.m_Active = src.m_Active;
            go.m_Tag = src.m_Tag;
            go.layer = src.layer;
            go.isStatic = src.isStatic;
            Transform t = go.transform;
            map[st] = t;
            t.CopyLocalFrom(st);
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || Object.IsNull(c)) continue;
                Component nc = go.AttachNew(c.GetType(), false);
                Behaviour sb = c as Behaviour;
                if (sb != null) ((Behaviour)nc).m_Enabled = sb.m_Enabled;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            for (int i = 0; i < st.childCount; i++)
            {
                GameObject child = CloneNode(st.GetChild(i).gameObject, map, pairs);
                child.transform.SetParentInternal(t, false);
            }
            return go;
        }

        internal static void Activate(GameObject go)
        {
            if (go.activeInHierarchy) go.RunActivation();
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        static bool IsCoreType(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(Transform) || t == typeof(RectTransform);
        }
        static bool IsEngineType(Type t)
        {
            string ns = t.Namespace;
            return ns != null && (ns == "UnityEngine" || ns.StartsWith("UnityEngine.", StringComparison.Ordinal));
        }

        static FieldInfo[] CopiedFields(Type type)
        {
            lock (fieldCache)
            {
                FieldInfo[] result;
                if (fieldCache.TryGetValue(type, out result)) return result;
                var list = new List<FieldInfo>();
                for (Type t = type; t != null && !IsCoreType(t); t = t.BaseType)
                {
                    bool engine = IsEngineType(t);
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
                        if (engine || IsSerialized(f)) list.Add(f);
                    }
                }
                result = list.ToArray();
                fieldCache[type] = result;
                return result;
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsNotSerialized) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            return IsSerializableType(f.FieldType, 0);
        }

        static bool IsSerializableType(Type t, int depth)
        {
            if (depth > 7) return false;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType(), depth + 1);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0], depth + 1);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericType) return false;
            if (t.IsValueType && IsEngineType(t)) return true;
            return t.IsSerializable;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in CopiedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map, 0, IsEngineType(f.DeclaringType)));
        }

        static object CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth, bool shallow)
        {
            // A null field stays null in the copy. Unity's serializer instead gives a null field
            // of a serializable plain class a new default instance.
            if (v == null) return null;
            Object uo = v as Object;
            if (!ReferenceEquals(uo, null))
            {
                Object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : uo;
            }
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (depth > 7) return v;
            Array arr = v as Array;
            if (arr != null && arr.Rank == 1)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), t.GetElementType(), map, depth + 1, shallow), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v) list.Add(CopyValue(item, t.GetGenericArguments()[0], map, depth + 1, shallow));
                return list;
            }
            // Other collections (dictionaries, sets) held by the engine's components: the copy gets its own.
            if (shallow && t.IsGenericType && t.Namespace == "System.Collections.Generic" && v is IEnumerable
                && t.GetGenericTypeDefinition() != typeof(Stack<>))
            {
                try { return Activator.CreateInstance(t, v); }
                catch (Exception e) when (e is MissingMethodException || e is AmbiguousMatchException) { return v; }
            }
            // An event's listeners added at run time stay with the original (a copy starts with none).
            bool isEvent = v is Events.UnityEventBase;
            // A struct is returned as it is, so object references held inside it still point at
            // the original hierarchy. Unity re-points them to the copies.
            if (!isEvent && (shallow || t.IsValueType || typeof(Delegate).IsAssignableFrom(t) || !t.IsSerializable)) return v;
            object dst;
            try { dst = Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return v; }
            foreach (FieldInfo f in CopiedFields(t))
                f.SetValue(dst, CopyValue(f.GetValue(v), f.FieldType, map, depth + 1, false));
            return dst;
        }
    }
}
