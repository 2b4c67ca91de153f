// Stands in for the Unity engine (UnityEngine): MonoBehaviour (messages found by reflection, coroutines,
// Invoke), ScriptableObject, Coroutine and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_Started;
        /// <summary>
        /// Starts false in this stub; in Unity it starts true.
        /// </summary>
        public bool useGUILayout { get; set; }

        internal override void OnAwake() { SendEngineMessage("Awake"); }
        internal override void OnEnabled() { SendEngineMessage("OnEnable"); }
        internal override void OnDisabled()
        {
            SendEngineMessage("OnDisable");
        }
        internal override void OnBecameInactive()
        {
            base.OnBecameInactive();
            EngineLoop.StopCoroutinesOf(this, null);
        }
        internal override void OnDestroying()
        {
            EngineLoop.StopCoroutinesOf(this, null);
            EngineLoop.CancelInvokes(this, null);
            if (m_Awoken) SendEngineMessage("OnDestroy");
        }

        // Calls a message by name if the script has one (no parameters, or one for OnApplicationPause and the like).
        internal object SendEngineMessage(string message)
        {
            MethodInfo m = Messages.Pick(GetType(), message, null, false);
            if (m == null) return null;
            object r = Messages.Call(this, m, null);
            IEnumerator e = r as IEnumerator;
            if (e != null && !m_Destroyed && isActiveAndEnabled) StartCoroutine(e);
            return r;
        }
        internal void SendEngineMessage(string message, object arg)
        {
            MethodInfo m = Messages.Pick(GetType(), message, arg, true);
            if (m != null) Messages.Call(this, m, arg);
        }
        internal bool HasMessage(string message) { return Messages.Pick(GetType(), message, null, false) != null; }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine, null);
            EngineLoop.AddCoroutine(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Pick(GetType(), methodName, value, true);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator e = (IEnumerator)Messages.Call(this, m, value);
            if (e == null) return null;
            Coroutine c = StartCoroutine(e);
            if (c != null) c.m_MethodName = methodName;
            return c;
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopCoroutine(IEnumerator routine) { if (routine != null) EngineLoop.StopCoroutine(this, c => c.m_Root == routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) EngineLoop.StopCoroutine(this, c => c == routine); }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutine(this, c => c.m_MethodName == methodName); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutinesOf(this, null); }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }
        public void CancelInvoke() { EngineLoop.CancelInvokes(this, null); }
        public void CancelInvoke(string methodName) { EngineLoop.CancelInvokes(this, methodName); }
        public bool IsInvoking() { return EngineLoop.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.Message("Awake");
            so.Message("OnEnable");
            return so;
        }
        public static ScriptableObject CreateInstance(string className)
        {
            // Searches only the types of the assembly that defines ScriptableObject, by short or
            // full name, and gives null when none matches; Unity also finds script classes in the
            // game's own assemblies.
            foreach (Type t in typeof(ScriptableObject).Assembly.GetTypes())
                if ((t.Name == className || t.FullName == className) && typeof(ScriptableObject).IsAssignableFrom(t))
                    return CreateInstance(t);
            return null;
        }
        void Message(string n)
        {
            foreach (MethodInfo m in Messages.Lookup(GetType(), n))
                if (m.GetParameters().Length == 0) { Messages.Call(this, m, null); return; }
        }
        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            Message("OnDisable");
            Message("OnDestroy");
            m_Destroyed = true;
        }
        /// <summary>
        /// Does nothing in this stub; in Unity it marks the object as changed for the editor.
        /// </summary>
        public void SetDirty() { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_Until = -1f;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        public override bool keepWaiting
        {
            get
            {
                if (m_Until < 0f) m_Until = Time.realtimeSinceStartup + waitTime;
                if (Time.realtimeSinceStartup < m_Until) return true;
                m_Until = -1f;
                return false;
            }
        }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested, at once) and what the
    // top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        float m_WaitUntil;
        internal bool m_Done;
        internal bool m_Running;
        internal int m_SteppedFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
        {
            m_Owner = owner; m_Root = root; m_MethodName = methodName;
            m_Stack.Push(root);
        }

        internal bool WaitsForEndOfFrame { get { return m_Wait is WaitForEndOfFrame; } }

        internal bool Ready
        {
            get
            {
                object w = m_Wait;
                if (w == null || w is WaitForEndOfFrame || w is WaitForFixedUpdate) return true;
                if (w is WaitForSeconds) return Time.time >= m_WaitUntil;
                CustomYieldInstruction cy = w as CustomYieldInstruction;
                if (cy != null) return !cy.keepWaiting;
                AsyncOperation op = w as AsyncOperation;
                if (op != null) return op.isDone;
                Coroutine co = w as Coroutine;
                if (co != null) return co.m_Done;
                return true;
            }
        }

        // Runs the coroutine up to its next yield.
        internal void Step()
        {
            if (m_Done || m_Running) return;
            m_Running = true;
            m_SteppedFrame = Time.frameCount;
            m_Wait = null;
            try
            {
                while (m_Stack.Count > 0)
                {
                    if (m_Done) return;
                    IEnumerator top = m_Stack.Peek();
                    bool more;
                    try { more = top.MoveNext(); }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        m_Done = true;
                        return;
                    }
                    if (!more) { m_Stack.Pop(); continue; }
                    object cur = top.Current;
                    IEnumerator nested = cur as IEnumerator;
                    if (nested != null && !(cur is CustomYieldInstruction)) { m_Stack.Push(nested); continue; }
                    m_Wait = cur;
                    WaitForSeconds ws = cur as WaitForSeconds;
                    if (ws != null) m_WaitUntil = Time.time + ws.m_Seconds;
                    return;
                }
                m_Done = true;
            }
            finally { m_Running = false; }
        }
    }
}
