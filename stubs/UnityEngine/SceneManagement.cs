// Stands in for the Unity engine (UnityEngine.SceneManagement): scenes are names only. Loading one destroys
// the root objects not kept by DontDestroyOnLoad (single mode) and fires the scene events; nothing is read.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }

        public int handle { get { return m_Handle; } }
        public string name { get { return SceneManager.NameOf(m_Handle); } set { } }
        /// <summary>
        /// The path is always built from the name under a fixed folder, whereas Unity returns the
        /// scene asset's real path.
        /// </summary>
        public string path { get { return "Assets/Scenes/" + name + ".unity"; } }
        public int buildIndex { get { return SceneManager.BuildIndexOf(name); } }
        public bool isLoaded { get { return SceneManager.IsLoaded(m_Handle); } }
        public bool IsValid() { return m_Handle != 0; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        public GameObject[] GetRootGameObjects()
        {
            var l = new List<GameObject>();
            foreach (GameObject go in EngineLoop.Roots())
                if (go.m_Scene.m_Handle == m_Handle && !go.m_DontDestroyOnLoad) l.Add(go);
            return l.ToArray();
        }
        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            rootGameObjects.AddRange(GetRootGameObjects());
        }
        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
        public override bool Equals(object o) { return o is Scene && ((Scene)o).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    public static class SceneManager
    {
        // The first scene, the one the host builds (its objects are made before any load).
        public const string FirstSceneName = "Launch";

        static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        static readonly List<int> s_Loaded = new List<int>();
        static readonly List<string> s_BuildScenes = new List<string>();
        static int s_NextHandle = 1;
        static int s_Active;
        static readonly List<PendingLoad> s_Pending = new List<PendingLoad>();

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        class PendingLoad
        {
            public string name;
            public LoadSceneMode mode;
            public SceneLoadOperation op;
        }

        // A scene load runs on a later frame; allowSceneActivation = false holds it at progress 0.9.
        sealed class SceneLoadOperation : AsyncOperation
        {
            internal bool m_Loaded;
            internal override bool IsWorkDone() { return m_Loaded; }
            public override float progress { get { return m_Loaded ? 1f : 0.9f; } }
        }

        static SceneManager() { ResetState(); }

        internal static void ResetState()
        {
            s_Names.Clear(); s_Loaded.Clear(); s_Pending.Clear();
            s_NextHandle = 1;
            s_Active = NewScene(FirstSceneName);
            s_Loaded.Add(s_Active);
        }
        static int NewScene(string name)
        {
            int h = s_NextHandle++;
            s_Names[h] = name;
            return h;
        }
        internal static string NameOf(int handle) { string n; return s_Names.TryGetValue(handle, out n) ? n : ""; }
        internal static bool IsLoaded(int handle) { return s_Loaded.Contains(handle); }
        internal static int BuildIndexOf(string name)
        {
            return s_BuildScenes.IndexOf(name);
        }

        // The scene names in build order (the host may set them; buildIndex looks names up here).
        public static void SetBuildScenes(params string[] names)
        {
            s_BuildScenes.Clear();
            s_BuildScenes.AddRange(names);
        }

        public static int sceneCount { get { return s_Loaded.Count; } }
        public static int sceneCountInBuildSettings { get { return s_BuildScenes.Count; } }
        public static Scene GetActiveScene() { return new Scene(s_Active); }
        public static Scene GetSceneAt(int index) { return new Scene(s_Loaded[index]); }
        public static Scene GetSceneByName(string name)
        {
            foreach (int h in s_Loaded) if (s_Names[h] == name) return new Scene(h);
            return new Scene(0);
        }
        public static bool SetActiveScene(Scene scene)
        {
            if (!s_Loaded.Contains(scene.m_Handle)) return false;
            Scene old = GetActiveScene();
            s_Active = scene.m_Handle;
            if (activeSceneChanged != null && old != scene) activeSceneChanged(old, scene);
            return true;
        }

        /// <summary>
        /// A build index outside the list still loads a scene, named "Scene" plus the index,
        /// whereas Unity logs an error and loads nothing.
        /// </summary>
        static string NameFor(int buildIndex)
        {
            if (buildIndex >= 0 && buildIndex < s_BuildScenes.Count) return s_BuildScenes[buildIndex];
            return "Scene" + buildIndex;
        }

        // Like the engine: the load happens at the start of the next frame.
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(NameFor(sceneBuildIndex), LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(NameFor(sceneBuildIndex), mode); }
        /// <summary>
        /// Any name is queued and later loaded as an empty scene, whereas Unity logs an error and
        /// loads nothing for a scene not in the build settings.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            s_Pending.Add(new PendingLoad { name = sceneName, mode = mode });
        }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameFor(sceneBuildIndex), LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadSceneAsync(NameFor(sceneBuildIndex), mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new SceneLoadOperation();
            s_Pending.Add(new PendingLoad { name = sceneName, mode = mode, op = op });
            return op;
        }
        public static AsyncOperation UnloadSceneAsync(string sceneName) { return UnloadSceneAsync(GetSceneByName(sceneName)); }
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            var op = new SceneLoadOperation();
            // The unload is done within this call and the returned operation is already complete,
            // whereas Unity unloads over later frames.
            Unload(scene.m_Handle);
            op.m_Loaded = true;
            return op;
        }

        internal static void ProcessPending()
        {
            if (s_Pending.Count == 0) return;
            foreach (PendingLoad p in s_Pending.ToArray())
            {
                // A held async load is skipped and later queued loads still go ahead in this stub,
                // whereas Unity makes later operations wait behind it.
                if (p.op != null && !p.op.allowSceneActivation) continue;
                s_Pending.Remove(p);
                DoLoad(p.name, p.mode);
                if (p.op != null) p.op.m_Loaded = true;
            }
        }

        // A handler's exception is logged, as the engine does, and the load goes on.
        static void Safe(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static void Unload(int handle)
        {
            if (!s_Loaded.Contains(handle)) return;
            foreach (GameObject go in EngineLoop.Roots())
                if (go.m_Scene.m_Handle == handle && !go.m_DontDestroyOnLoad) go.DestroyNow();
            s_Loaded.Remove(handle);
            if (sceneUnloaded != null) Safe(() => sceneUnloaded(new Scene(handle)));
        }

        static void DoLoad(string name, LoadSceneMode mode)
        {
            Scene old = GetActiveScene();
            if (mode == LoadSceneMode.Single)
                foreach (int h in s_Loaded.ToArray()) Unload(h);
            int handle = NewScene(name);
            s_Loaded.Add(handle);
            if (mode == LoadSceneMode.Single)
            {
                s_Active = handle;
                foreach (GameObject go in EngineLoop.Roots())
                    if (go.m_DontDestroyOnLoad) go.m_Scene = new Scene(handle);
                Time.LevelLoaded();
            }
            Scene scene = new Scene(handle);
            if (sceneLoaded != null) Safe(() => sceneLoaded(scene, mode));
            if (mode == LoadSceneMode.Single && activeSceneChanged != null) Safe(() => activeSceneChanged(old, scene));
        }
    }
}
