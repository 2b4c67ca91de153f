// Stands in for the Unity engine (UnityEngine): the frame loop that the engine runs (EngineLoop, not an
// engine name: the host and tests drive it), Time, and AsyncOperation.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    // One frame (Tick): time advances by a fixed step; pending scene loads and finished async operations are
    // taken up; Start for scripts not started yet; FixedUpdate steps; Update; Invoke timers; coroutines;
    // LateUpdate; coroutines waiting for the end of the frame; then the objects destroyed this frame go.
    public static class EngineLoop
    {
        public const float FrameStep = 1f / 30f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static bool quitRequested;

        // Run paces frames to real time (one FrameStep each) so that sockets, threads and web requests
        // keep step with the game's clock; tests may turn it off.
        public static bool Paced = true;

        // Hooks for other stand-ins in this assembly that act once a frame.
        internal static event Action BeforeUpdate;
        // Counts the frames' Update phases (scripts' Update and the coroutines after it); InUpdate while
        // one runs. The animators are evaluated after it, as Unity evaluates them after Update.
        internal static int UpdatePass;
        internal static bool InUpdate;
        internal static event Action AfterLateUpdate;

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float time;
            public float rate;
            public bool cancelled;
        }

        // ---- the loop ----
        public static void Tick()
        {
            Time.BeginFrame();
            SceneManagement.SceneManager.ProcessPending();
            foreach (AsyncOperation op in operations.ToArray()) op.Poll();
            operations.RemoveAll(o => o.isDone);

            MonoBehaviour[] list = behaviours.ToArray();
            foreach (MonoBehaviour mb in list)
            {
                if (mb.m_Started || !Live(mb) || !mb.isActiveAndEnabled || !mb.m_Awoken) continue;
                mb.m_Started = true;
                mb.SendEngineMessage("Start");
            }
            list = behaviours.ToArray();
            while (Time.AdvanceFixed())
                foreach (MonoBehaviour mb in list)
                    if (mb.m_Started && Live(mb) && mb.isActiveAndEnabled) mb.SendEngineMessage("FixedUpdate");
            if (BeforeUpdate != null) BeforeUpdate();
            UpdatePass++;
            InUpdate = true;
            try
            {
                foreach (MonoBehaviour mb in list)
                    if (mb.m_Started && Live(mb) && mb.isActiveAndEnabled) mb.SendEngineMessage("Update");
                RunInvokes();
                RunCoroutines(false);
            }
            finally { InUpdate = false; }
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.m_Started && Live(mb) && mb.isActiveAndEnabled) mb.SendEngineMessage("LateUpdate");
            if (AfterLateUpdate != null) AfterLateUpdate();
            RunCoroutines(true);
            RunDestroys();
            behaviours.RemoveAll(b => b.m_Destroyed);
        }

        // Runs frames until Application.Quit or maxFrames frames (maxFrames <= 0: no bound), then ends the
        // application: OnApplicationQuit to every script, PlayerPrefs saved. Returns the number of frames run.
        public static int Run(int maxFrames)
        {
            quitRequested = false;
            int frames = 0;
            Stopwatch sw = Stopwatch.StartNew();
            while (!quitRequested && (maxFrames <= 0 || frames < maxFrames))
            {
                Tick();
                frames++;
                if (Paced)
                {
                    double ahead = frames * (double)FrameStep - sw.Elapsed.TotalSeconds;
                    if (ahead > 0) System.Threading.Thread.Sleep((int)(ahead * 1000));
                }
            }
            DeliverQuit();
            return frames;
        }

        // Destroys every object, forgets coroutines, invokes and pending work, resets time (for tests).
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (!Object.IsNull(go) && go.transform.parent == null) go.DestroyNow();
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            operations.Clear();
            quitRequested = false;
            Time.Reset();
            SceneManagement.SceneManager.ResetState();
            PlayerPrefs.Reload();
        }

        // Points Application's paths (and so Resources, StreamingAssets, persistent data, PlayerPrefs) at
        // another repository-like root holding assets/ (tests use a temporary folder); null: the default root.
        public static void SetRoot(string root)
        {
            Application.SetRoot(root);
            Resources.ClearCache();
            PlayerPrefs.Reload();
        }

        internal static void RequestQuit() { quitRequested = true; }
        public static bool QuitRequested { get { return quitRequested; } }

        static void DeliverQuit()
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (Live(mb)) mb.SendEngineMessage("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        // Sends OnApplicationPause(paused) / OnApplicationFocus to every script (the host may use it).
        public static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (Live(mb)) mb.SendEngineMessage("OnApplicationPause", paused);
        }

        static bool Live(MonoBehaviour mb) { return !mb.m_Destroyed && mb.m_GameObject != null; }

        // ---- registry ----
        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Unregister(GameObject go) { objects.Remove(go); }
        internal static void Register(MonoBehaviour mb) { behaviours.Add(mb); }
        internal static IEnumerable<GameObject> LiveObjects()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.m_Destroyed) yield return go;
        }
        internal static int RootIndex(Transform t)
        {
            int i = 0;
            foreach (GameObject go in objects)
            {
                if (go.transform.parent != null) continue;
                if (ReferenceEquals(go.transform, t)) return i;
                i++;
            }
            return -1;
        }
        internal static List<GameObject> Roots()
        {
            var l = new List<GameObject>();
            foreach (GameObject go in objects) if (!go.m_Destroyed && go.transform.parent == null) l.Add(go);
            return l;
        }

        // Active objects and their components of the type, in creation order.
        internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
        {
            bool goType = type.IsAssignableFrom(typeof(GameObject));
            foreach (GameObject go in objects.ToArray())
            {
                if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy)) continue;
                if (goType && type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (Object.IsNull(c) || !type.IsInstanceOfType(c)) continue;
                    yield return c;
                }
            }
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj.m_DestroyPending && delay > 0f) return;
            if (delay <= 0f) obj.m_DestroyPending = true;
            pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
        }
        static void RunDestroys()
        {
            if (pendingDestroy.Count == 0) return;
            var due = new List<Object>();
            for (int i = 0; i < pendingDestroy.Count; i++)
            {
                if (pendingDestroy[i].Value <= Time.time + 1E-05f)
                {
                    due.Add(pendingDestroy[i].Key);
                    pendingDestroy.RemoveAt(i--);
                }
            }
            foreach (Object o in due) if (!o.m_Destroyed) o.DestroyNow();
        }

        // ---- coroutines ----
        internal static void AddCoroutine(Coroutine c) { coroutines.Add(c); }
        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.m_Done || c.m_Running) continue;
                MonoBehaviour o = c.m_Owner;
                if (o.m_Destroyed || o.m_GameObject == null || !o.m_GameObject.activeInHierarchy) { c.m_Done = true; continue; }
                if (c.WaitsForEndOfFrame != endOfFrame) continue;
                // What yields in a frame resumes in a later one (only the end-of-frame wait ends in the same frame).
                if (!endOfFrame && c.m_SteppedFrame == Time.frameCount) continue;
                if (c.Ready) c.Step();
            }
            coroutines.RemoveAll(c => c.m_Done);
        }
        internal static void StopCoroutine(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in coroutines)
                if (ReferenceEquals(c.m_Owner, owner) && which(c)) c.m_Done = true;
        }
        internal static void StopCoroutinesOf(MonoBehaviour owner, object unused)
        {
            foreach (Coroutine c in coroutines)
                if (ReferenceEquals(c.m_Owner, owner)) c.m_Done = true;
        }

        // ---- invokes ----
        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + Math.Max(0f, delay), rate = rate });
        }
        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in invokes)
                if (ReferenceEquals(e.owner, owner) && (method == null || e.method == method)) e.cancelled = true;
            invokes.RemoveAll(e => e.cancelled);
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in invokes)
                if (!e.cancelled && ReferenceEquals(e.owner, owner) && (method == null || e.method == method)) return true;
            return false;
        }
        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.cancelled) continue;
                if (e.owner.m_Destroyed) { e.cancelled = true; continue; }
                if (e.time > Time.time + 1E-05f) continue;
                if (e.rate > 0f) e.time += e.rate; else e.cancelled = true;
                if (!e.owner.m_GameObject.activeInHierarchy) continue;
                var m = Messages.Pick(e.owner.GetType(), e.method, null, false);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
                else Messages.Call(e.owner, m, null);
            }
            invokes.RemoveAll(e => e.cancelled);
        }

        // ---- async operations ----
        internal static void AddOperation(AsyncOperation op) { operations.Add(op); }
    }

    // Time as the frame loop advances it: every frame takes EngineLoop.FrameStep (scaled by timeScale).
    public static class Time
    {
        static float s_Time, s_UnscaledTime, s_DeltaTime, s_FixedTime, s_LevelLoadTime;
        static int s_FrameCount;
        static float s_TimeScale = 1f;
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        public static float unscaledTime { get { return s_UnscaledTime; } }
        public static float unscaledDeltaTime { get { return s_FrameCount > 0 ? EngineLoop.FrameStep : 0f; } }
        public static float smoothDeltaTime { get { return s_DeltaTime; } }
        public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = Math.Max(0f, value); } }
        public static int frameCount { get { return s_FrameCount; } }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get { return s_FixedTime; } }
        public static float fixedUnscaledDeltaTime { get { return fixedDeltaTime; } }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static int captureFramerate { get; set; }

        internal static void BeginFrame()
        {
            s_FrameCount++;
            s_DeltaTime = EngineLoop.FrameStep * s_TimeScale;
            s_Time += s_DeltaTime;
            s_UnscaledTime += EngineLoop.FrameStep;
        }
        internal static bool AdvanceFixed()
        {
            float step = fixedDeltaTime > 0f ? fixedDeltaTime : 0.02f;
            if (s_FixedTime + step > s_Time + 1E-06f) return false;
            s_FixedTime += step;
            return true;
        }
        internal static void LevelLoaded() { s_LevelLoadTime = s_Time; }
        internal static void Reset()
        {
            s_Time = s_UnscaledTime = s_DeltaTime = s_FixedTime = s_LevelLoadTime = 0f;
            s_FrameCount = 0;
            s_TimeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }

    // An operation that finishes on a later frame. Subclasses say when their work is done (IsWorkDone);
    // the frame loop then sets isDone and fires completed, never in the frame the operation began.
    public partial class AsyncOperation : YieldInstruction
    {
        bool m_Done;
        readonly int m_StartFrame;
        Action<AsyncOperation> m_Completed;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }

        public AsyncOperation()
        {
            m_StartFrame = Time.frameCount;
            EngineLoop.AddOperation(this);
        }

        public bool isDone { get { return m_Done; } }
        public virtual float progress { get { return m_Done ? 1f : (IsWorkDone() ? 0.9f : 0f); } }
        public event Action<AsyncOperation> completed
        {
            add { if (m_Done) value(this); else m_Completed += value; }
            remove { m_Completed -= value; }
        }

        internal virtual bool IsWorkDone() { return true; }
        internal virtual void OnDone() { }

        internal void Poll()
        {
            if (m_Done || Time.frameCount <= m_StartFrame || !IsWorkDone()) return;
            m_Done = true;
            OnDone();
            if (m_Completed != null)
            {
                try { m_Completed(this); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }
}
