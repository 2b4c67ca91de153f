// Stands in for the Unity engine (UnityEngine): GameObject, Component, Behaviour, with activation, components
// and messages sent by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        Transform m_Transform;
        internal bool m_Active = true;
        internal string m_Tag = "Untagged";
        internal bool m_DontDestroyOnLoad;
        // A loaded prefab (Resources, AssetBundle): outside every scene, never active, only copied.
        internal bool m_IsAsset;
        internal SceneManagement.Scene m_Scene;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, false) { }
        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0, false)
        {
            foreach (Type t in components)
                if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }
        internal GameObject(string name, bool rect, bool internalUse)
        {
            this.name = name;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            m_Scene = SceneManagement.SceneManager.GetActiveScene();
            EngineLoop.Register(this);
        }
        internal static GameObject NewAsset(string name)
        {
            GameObject go = new GameObject(name, false, true);
            go.m_IsAsset = true;
            EngineLoop.Unregister(go);
            return go;
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Takes any integer here; Unity accepts only layers 0 to 31 and reports an error for any
        /// other value.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Stores any string, and null becomes "Untagged". Unity instead raises an error for a tag
        /// that is not defined in the project.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public bool CompareTag(string t) { return m_Tag == t; }
        public SceneManagement.Scene scene { get { return m_Scene; } }

        public bool activeSelf { get { return m_Active; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_Active || t.m_GameObject.m_IsAsset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_Active == value) return;
            bool was = activeInHierarchy;
            m_Active = value;
            bool now = activeInHierarchy;
            if (!was && now) RunActivation();
            else if (was && !now) RunDeactivation();
        }

        // Awake (first time) and OnEnable for this object and its active children, as they become active.
        internal void RunActivation()
        {
            if (m_Destroyed || !m_Active) return;
            foreach (Component c in m_Components.ToArray())
            {
                if (m_Destroyed || !activeInHierarchy) return;
                c.OnBecameActive();
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.m_GameObject.RunActivation();
        }
        internal void RunDeactivation()
        {
            foreach (Component c in m_Components.ToArray()) c.OnBecameInactive();
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.m_GameObject.m_Active) child.m_GameObject.RunDeactivation();
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return m_Transform;
            if (componentType == typeof(RectTransform))
            {
                if (!(m_Transform is RectTransform)) ReplaceTransform(new RectTransform());
                return m_Transform;
            }
            foreach (object a in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                RequireComponent rc = (RequireComponent)a;
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            }
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            Component c = AttachNew(componentType, true);
            if (activeInHierarchy) c.OnBecameActive();
            return c;
        }
        internal Component AttachNew(Type type, bool fresh)
        {
            Component c;
            Component.s_Constructing = this;
            try { c = (Component)Activator.CreateInstance(type, true); }
            finally { Component.s_Constructing = null; }
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) EngineLoop.Register(mb);
            return c;
        }
        void ReplaceTransform(Transform nt)
        {
            Transform old = m_Transform;
            nt.m_GameObject = this;
            nt.CopyLocalFrom(old);
            nt.m_Parent = old.m_Parent;
            if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = nt;
            nt.m_Children.AddRange(old.m_Children);
            foreach (Transform ch in nt.m_Children) ch.m_Parent = nt;
            old.m_Children.Clear();
            m_Components[m_Components.IndexOf(old)] = nt;
            m_Transform = nt;
            old.m_Destroyed = true;
        }
        internal void RemoveComponent(Component c) { m_Components.Remove(c); }

        static bool Matches(Component c, Type t) { return !IsNull(c) && t.IsInstanceOfType(c); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (Matches(c, type)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (!IsNull(c) && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in m_Components) if (Matches(c, typeof(T))) list.Add((T)(object)c);
            return list.ToArray();
        }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components) if (Matches(c, typeof(T))) results.Add((T)(object)c);
        }
        public Component[] GetComponents(Type type)
        {
            var list = new List<Component>();
            foreach (Component c in m_Components) if (Matches(c, type)) list.Add(c);
            return list.ToArray();
        }
        public void GetComponents(Type type, List<Component> results)
        {
            results.Clear();
            foreach (Component c in m_Components) if (Matches(c, type)) results.Add(c);
        }

        // Depth first: this object, then its children in order.
        internal void Collect(Type type, bool includeInactive, bool children, List<Component> into, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
                if (Matches(c, type)) { into.Add(c); if (firstOnly) return; }
            if (!children) return;
            foreach (Transform ch in m_Transform.m_Children)
            {
                ch.m_GameObject.Collect(type, includeInactive, true, into, firstOnly);
                if (firstOnly && into.Count > 0) return;
            }
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            Collect(type, includeInactive, true, l, true);
            return l.Count > 0 ? l[0] : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var l = new List<Component>();
            Collect(typeof(T), includeInactive, true, l, false);
            T[] r = new T[l.Count];
            for (int i = 0; i < r.Length; i++) r[i] = (T)(object)l[i];
            return r;
        }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren<T>(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            Collect(type, includeInactive, true, l, false);
            return l.ToArray();
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public T GetComponentInParent<T>(bool includeInactive) { return (T)(object)GetComponentInParent(typeof(T), includeInactive); }
        public Component GetComponentInParent(Type type) { return GetComponentInParent(type, false); }
        public Component GetComponentInParent(Type type, bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.m_GameObject.activeInHierarchy) continue;
                Component c = t.m_GameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var l = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.m_GameObject.activeInHierarchy) continue;
                l.AddRange(t.m_GameObject.GetComponents<T>());
            }
            return l.ToArray();
        }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInParent<T>(includeInactive));
        }
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && !t.m_GameObject.activeInHierarchy) continue;
                l.AddRange(t.m_GameObject.GetComponents(type));
            }
            return l.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.SendTo(this, methodName, value, true) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent) any |= Messages.SendTo(t.m_GameObject, methodName, value, true);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        bool Broadcast(string methodName, object parameter)
        {
            if (!activeInHierarchy) return false;
            bool any = Messages.SendTo(this, methodName, parameter, true);
            foreach (Transform ch in m_Transform.m_Children.ToArray()) any |= ch.m_GameObject.Broadcast(methodName, parameter);
            return any;
        }

        // ---- finding ----
        // A name finds an active object anywhere; a path "a/b/c" starts at a root object ("/a/b" the same).
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in EngineLoop.LiveObjects())
                {
                    if (go.m_Transform.m_Parent != null || go.name != rootName || !go.activeInHierarchy) continue;
                    if (slash < 0) return go;
                    Transform t = go.m_Transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in EngineLoop.LiveObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// A tag that no object carries gives null here, even when the tag is not defined in the
        /// project; Unity raises an error for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.LiveObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }
        /// <summary>
        /// An undefined tag gives an empty array in this stub, while Unity raises an error for it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var l = new List<GameObject>();
            foreach (GameObject go in EngineLoop.LiveObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) l.Add(go);
            return l.ToArray();
        }

        // An object named after the shape with a mesh filter, a renderer and the shape's collider (no mesh data;
        // Plane and Quad, whose collider is a mesh collider, get none).
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            switch (type)
            {
                case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
                case PrimitiveType.Capsule:
                case PrimitiveType.Cylinder: go.AddComponent<CapsuleCollider>(); break;
                case PrimitiveType.Cube: go.AddComponent<BoxCollider>(); break;
            }
            return go;
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (activeInHierarchy) RunDeactivation();
            DestroyTree();
            if (m_Transform.m_Parent != null) m_Transform.m_Parent.m_Children.Remove(m_Transform);
            m_Transform.m_Parent = null;
        }
        void DestroyTree()
        {
            foreach (Transform ch in m_Transform.m_Children.ToArray()) ch.m_GameObject.DestroyTree();
            foreach (Component c in m_Components.ToArray())
                if (!(c is Transform)) c.DestroyComponent(false);
            m_Destroyed = true;
            m_Transform.m_Destroyed = true;
            EngineLoop.Unregister(this);
        }
        internal override Object CloneObject()
        {
            throw new InvalidOperationException("GameObjects are copied by Instantiate");
        }
    }

    public partial class Component : Object
    {
        [ThreadStatic] internal static GameObject s_Constructing;
        internal GameObject m_GameObject;
        internal bool m_Awoken;

        protected Component() { m_GameObject = s_Constructing; }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }
        public override string name
        {
            get { return m_GameObject != null ? m_GameObject.name : base.name; }
            set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; }
        }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool CompareTag(string t) { return m_GameObject.CompareTag(t); }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public bool TryGetComponent<T>(out T component) { return m_GameObject.TryGetComponent(out component); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_GameObject.GetComponents(results); }
        public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type type) { return m_GameObject.GetComponentInChildren(type); }
        public Component GetComponentInChildren(Type type, bool includeInactive) { return m_GameObject.GetComponentInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(List<T> results) { m_GameObject.GetComponentsInChildren(results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInChildren(includeInactive, results); }
        public Component[] GetComponentsInChildren(Type type) { return m_GameObject.GetComponentsInChildren(type); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return m_GameObject.GetComponentInParent(type); }
        public T[] GetComponentsInParent<T>() { return m_GameObject.GetComponentsInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive) { return m_GameObject.GetComponentsInParent<T>(includeInactive); }
        public void GetComponentsInParent<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInParent(includeInactive, results); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
        public void SendMessageUpwards(string methodName) { m_GameObject.SendMessageUpwards(methodName); }
        public void SendMessageUpwards(string methodName, object value) { m_GameObject.SendMessageUpwards(methodName, value); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessageUpwards(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_GameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_GameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_GameObject.BroadcastMessage(methodName, parameter, options); }

        // Lifecycle hooks; MonoBehaviour turns them into its messages.
        internal virtual void OnBecameActive() { m_Awoken = true; }
        internal virtual void OnBecameInactive() { }
        internal virtual void OnDestroying() { }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (this is Transform) { Debug.LogError("Can't destroy Transform component of '" + name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead."); return; }
            DestroyComponent(true);
        }
        internal void DestroyComponent(bool single)
        {
            if (m_Destroyed) return;
            if (single && m_GameObject != null && m_GameObject.activeInHierarchy) OnBecameInactive();
            OnDestroying();
            m_Destroyed = true;
            if (single && m_GameObject != null) m_GameObject.RemoveComponent(this);
        }
        internal override Object CloneObject()
        {
            throw new InvalidOperationException("Components are copied with their GameObject by Instantiate");
        }
    }

    public partial class Behaviour : Component
    {
        internal bool m_Enabled = true;
        internal bool m_EnableDelivered;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_Destroyed || !m_Awoken || m_GameObject == null || !m_GameObject.activeInHierarchy) return;
                if (value) DeliverEnable(); else DeliverDisable();
            }
        }
        public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }

        internal override void OnBecameActive()
        {
            if (!m_Awoken) { m_Awoken = true; OnAwake(); }
            if (m_Destroyed || !m_GameObject.activeInHierarchy) return;
            if (m_Enabled) DeliverEnable();
        }
        internal override void OnBecameInactive()
        {
            if (m_Enabled) DeliverDisable();
        }
        internal void DeliverEnable()
        {
            if (m_EnableDelivered) return;
            m_EnableDelivered = true;
            OnEnabled();
        }
        internal void DeliverDisable()
        {
            if (!m_EnableDelivered) return;
            m_EnableDelivered = false;
            OnDisabled();
        }
        internal virtual void OnAwake() { }
        internal virtual void OnEnabled() { }
        internal virtual void OnDisabled() { }
    }

    // Finds and calls the game's methods by name (Awake, Update, SendMessage targets...), private or public.
    static class Messages
    {
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

        internal static MethodInfo[] Lookup(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            lock (cache)
            {
                MethodInfo[] found;
                if (cache.TryGetValue(key, out found)) return found;
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        bool overridden = false;
                        foreach (MethodInfo have in list)
                            if (have.GetBaseDefinition() == m.GetBaseDefinition() || SameParams(have, m)) { overridden = true; break; }
                        if (!overridden) list.Add(m);
                    }
                }
                found = list.ToArray();
                cache[key] = found;
                return found;
            }
        }
        static bool SameParams(MethodInfo a, MethodInfo b)
        {
            ParameterInfo[] pa = a.GetParameters(), pb = b.GetParameters();
            if (pa.Length != pb.Length) return false;
            for (int i = 0; i < pa.Length; i++) if (pa[i].ParameterType != pb[i].ParameterType) return false;
            return true;
        }

        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> noArgCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        // The method with no parameter, or one whose single parameter takes the value.
        internal static MethodInfo Pick(Type type, string name, object value, bool allowOneArg)
        {
            if (!allowOneArg)
            {
                var key = new KeyValuePair<Type, string>(type, name);
                MethodInfo found;
                lock (noArgCache)
                {
                    if (noArgCache.TryGetValue(key, out found)) return found;
                }
                found = PickSlow(type, name, null, false);
                lock (noArgCache) noArgCache[key] = found;
                return found;
            }
            return PickSlow(type, name, value, true);
        }
        static MethodInfo PickSlow(Type type, string name, object value, bool allowOneArg)
        {
            MethodInfo none = null;
            foreach (MethodInfo m in Lookup(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) none = none ?? m;
                else if (allowOneArg && ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
                    return m;
            }
            return none;
        }

        static readonly Dictionary<MethodInfo, int> paramCounts = new Dictionary<MethodInfo, int>();
        static int ParamCount(MethodInfo m)
        {
            lock (paramCounts)
            {
                int n;
                if (!paramCounts.TryGetValue(m, out n)) paramCounts[m] = n = m.GetParameters().Length;
                return n;
            }
        }

        internal static object Call(object target, MethodInfo m, object value)
        {
            try
            {
                return ParamCount(m) == 0 ? m.Invoke(target, null) : m.Invoke(target, new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // Calls methodName on every script of the object, enabled or not. True when one took it.
        // Inactive objects get no messages.
        internal static bool SendTo(GameObject go, string methodName, object value, bool allowOneArg)
        {
            bool any = false;
            if (!go.activeInHierarchy) return false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (IsNullObj(mb)) continue;
                MethodInfo m = Pick(mb.GetType(), methodName, value, allowOneArg);
                if (m == null) continue;
                any = true;
                object r = Call(mb, m, value);
                System.Collections.IEnumerator e = r as System.Collections.IEnumerator;
                if (e != null && mb.isActiveAndEnabled) mb.StartCoroutine(e);
            }
            return any;
        }
        static bool IsNullObj(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
    }
}
