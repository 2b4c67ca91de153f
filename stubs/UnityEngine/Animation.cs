// Stands in for the Unity engine's animation module: Animator and its state info, controllers,
// StateMachineBehaviour, AnimationCurve, Keyframe and Gradient. Nothing is posed or blended; the
// Animator keeps its parameters and the state last played on each layer (taking effect at its next
// update, as the engine's does: an Update call, or the next frame), whose normalized time
// runs with the clock over a plain length of one second. A controller names its states and their
// StateMachineBehaviours (a .controller file, see Resources); an Animator starts in the first, entered
// through its behaviours at the Animator's first update, and starts afresh there (new behaviours, its
// parameters cleared) when it is enabled again or its controller is set; an active Animator's current
// states get OnStateUpdate at each frame's end but the one they were entered in; a state played calls
// OnStateExit of the state left and OnStateEnter of the state entered (a behaviour's exception is
// logged and the rest go on), and at the Animator's update (not when a state is read) a state with an
// exit state goes on to it once played through, one with a bool's (or an int's value's) state to that
// state while the bool is set (the int has that value). A state's clip events call their method by name
// on the Animator's object as its normalized time passes theirs. Curves and gradients evaluate for real.
using System;
using System.Collections.Generic;
using UnityEngine.Animations;

namespace UnityEngine
{
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class RuntimeAnimatorController : Object
    {
        internal class State
        {
            public string name;
            public Type[] behaviours;
            public string exit; // the state it goes on to when it has played once, or null
            public List<KeyValuePair<string, string>> on = new List<KeyValuePair<string, string>>(); // (BOOL or Int=value, state): goes on to the state while the bool is set or the int has that value
            public List<Event> events = new List<Event>();
        }
        // A clip event: the method called with its argument (or none) at a normalized time.
        internal class Event { public float time; public string method; public object arg; }
        // The states in order (the first is the default).
        internal readonly List<State> states = new List<State>();
    }

    public class AnimationClip : Object
    {
        public float length = 1f;
    }

    public class AnimatorControllerParameter
    {
        public string name;
        public AnimatorControllerParameterType type;
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        internal float length;
        internal float normalized;
        internal float stateSpeed;
        internal int hash;
        internal int layerIndex;

        public int shortNameHash { get { return hash; } }
        public int nameHash { get { return hash; } }
        public int fullPathHash { get { return Animator.StringToHash(LayerName() + "." + stateName); } }
        public float normalizedTime { get { return normalized; } }
        public float speed { get { return stateSpeed; } }

        string LayerName() { return layerIndex == 0 ? "Base Layer" : "Layer" + layerIndex; }

        /// <summary>True for the state's short name or its "Layer.State" path.</summary>
        public bool IsName(string name)
        {
            int h = Animator.StringToHash(name);
            return h == hash || h == fullPathHash;
        }
    }

    public class Animator : Behaviour
    {
        class LayerState
        {
            public string name = "";
            public int hash;
            public float time; // seconds played, scaled by speed
            public float lastClock;
            public float fired; // the time up to which the state's clip events have been called
            public int entered = -1; // the frame the state was entered in
        }

        readonly Dictionary<int, AnimatorControllerParameter> parameters = new Dictionary<int, AnimatorControllerParameter>();
        readonly Dictionary<int, object> values = new Dictionary<int, object>();
        readonly Dictionary<int, LayerState> layers = new Dictionary<int, LayerState>();

        /// <summary>The plain length every state is taken to last.</summary>
        const float StateLength = 1f;

        public float speed = 1f;
        public bool applyRootMotion;
        public bool logWarnings = true;
        RuntimeAnimatorController controller;
        public RuntimeAnimatorController runtimeAnimatorController { get { return controller; } set { controller = value; Restart(); } }

        internal override void OnEnabled() { Restart(); running.Add(this); }
        internal override void OnDisabled() { running.Remove(this); }

        // The default state again, entered through new behaviours at the next update, the parameters cleared.
        void Restart()
        {
            layers.Clear();
            pending.Clear();
            behaviours.Clear();
            values.Clear();
            started = false;
            if (isActiveAndEnabled) Layer(0);
        }


        static readonly uint[] crcTable = MakeTable();

        static uint[] MakeTable()
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        // Every name hashed so far, so that a state or parameter set by hash still has its name.
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        /// <summary>CRC-32 of the name's UTF-8 bytes.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
                crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            int h = (int)(crc ^ 0xFFFFFFFFu);
            lock (names) names[h] = name ?? "";
            return h;
        }

        static string NameOf(int hash)
        {
            string n;
            lock (names) return names.TryGetValue(hash, out n) ? n : hash.ToString();
        }

        LayerState Layer(int layer)
        {
            if (layer < 0) layer = 0;
            LayerState s;
            if (!layers.TryGetValue(layer, out s))
            {
                s = new LayerState();
                s.lastClock = Time.time;
                layers[layer] = s;
                if (layer == 0 && runtimeAnimatorController != null && runtimeAnimatorController.states.Count > 0)
                {
                    s.name = runtimeAnimatorController.states[0].name;
                    s.hash = StringToHash(s.name);
                    if (!dueThisFrame.Contains(this)) dueThisFrame.Add(this);
                }
            }
            return s;
        }

        readonly Dictionary<int, StateMachineBehaviour[]> behaviours = new Dictionary<int, StateMachineBehaviour[]>();

        // The controller's state of that hash, or null.
        RuntimeAnimatorController.State StateOf(int hash)
        {
            if (runtimeAnimatorController != null)
                foreach (var st in runtimeAnimatorController.states)
                    if (StringToHash(st.name) == hash) return st;
            return null;
        }

        // The behaviours on the controller's state of that hash, made once for this Animator.
        StateMachineBehaviour[] Behaviours(int hash)
        {
            StateMachineBehaviour[] list;
            if (behaviours.TryGetValue(hash, out list)) return list;
            RuntimeAnimatorController.State st = StateOf(hash);
            list = st == null ? new StateMachineBehaviour[0] : Array.ConvertAll(st.behaviours, t => (StateMachineBehaviour)ScriptableObject.CreateInstance(t));
            behaviours[hash] = list;
            return list;
        }

        // The clock moves each layer's state on by the time passed since it was last looked at, calling the
        // clip events passed (each loop); at the Animator's update (not when its state is read) a state goes
        // on to the state of a bool of its that is set (an int at its value), and one played through to its
        // exit state.
        void Advance(LayerState s, int layer, bool update)
        {
            float now = Time.time;
            if (isActiveAndEnabled) s.time += (now - s.lastClock) * speed;
            s.lastClock = now;
            RuntimeAnimatorController.State state = entering ? null : StateOf(s.hash);
            if (state == null) return;
            foreach (RuntimeAnimatorController.Event e in state.events)
            {
                float at = e.time * StateLength;
                if (s.time > at) at += (float)Math.Ceiling((s.time - at) / StateLength - 1f) * StateLength; // its last pass before now
                if (at >= s.fired && at < s.time) gameObject.SendMessage(e.method, e.arg, SendMessageOptions.RequireReceiver);
            }
            s.fired = s.time;
            if (!update) return;
            foreach (var t in state.on)
                if (Holds(t.Key)) { Enter(StringToHash(t.Value), layer, 0f, Time.time); return; }
            if (s.time >= StateLength && state.exit != null) Enter(StringToHash(state.exit), layer, 0f, Time.time);
        }

        bool Holds(string condition)
        {
            int eq = condition.IndexOf('=');
            return eq < 0 ? GetBool(condition) : GetInteger(condition.Substring(0, eq)) == int.Parse(condition.Substring(eq + 1));
        }

        // ---- states ----

        public bool HasState(int layerIndex, int stateID) { return runtimeAnimatorController != null; }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, float.NegativeInfinity); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }

        // A state played takes effect at the Animator's next update: an Update call, or the engine's own
        // once the frame it was played in is over; until then the state info still tells of the old state.
        class Pending { public int hash; public float normalizedTime; public float clock; public int frame; }
        readonly Dictionary<int, Pending> pending = new Dictionary<int, Pending>();
        static readonly List<Animator> dueThisFrame = new List<Animator>();

        static Animator() { EngineLoop.AfterLateUpdate += UpdateAll; }

        static readonly List<Animator> running = new List<Animator>(); // the enabled ones on active objects

        // Animators to update at the frame's end: played in it, or started (their default state entered);
        // then every active one's current states are updated.
        static void UpdateAll()
        {
            Animator[] list = dueThisFrame.ToArray();
            dueThisFrame.Clear();
            foreach (Animator a in list) a.ApplyPending(true);
            foreach (Animator a in running.ToArray()) a.UpdateStates();
        }

        // OnStateUpdate to each layer's current state, but in the frame it was entered in.
        void UpdateStates()
        {
            foreach (var l in new List<KeyValuePair<int, LayerState>>(layers))
            {
                if (!isActiveAndEnabled) return;
                AnimatorStateInfo info = Info(l.Key, true);
                if (l.Value.entered != Time.frameCount) Tell(l.Value.hash, b => b.OnStateUpdate(this, info, l.Key));
            }
        }

        // Calls each behaviour of the state; one's exception is logged, as the engine does, and the rest go on.
        void Tell(int hash, Action<StateMachineBehaviour> call)
        {
            foreach (StateMachineBehaviour b in Behaviours(hash))
            {
                try { call(b); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            pending[layer < 0 ? 0 : layer] = new Pending { hash = stateNameHash, normalizedTime = normalizedTime, clock = Time.time, frame = Time.frameCount };
            if (!dueThisFrame.Contains(this)) dueThisFrame.Add(this);
        }

        [NonSerialized] bool started; // a copy starts afresh

        void ApplyPending(bool now)
        {
            if (now && !started && runtimeAnimatorController != null && runtimeAnimatorController.states.Count > 0)
            {
                started = true;
                entering = true;
                Layer(0).entered = Time.frameCount;
                try { Tell(Layer(0).hash, b => b.OnStateEnter(this, Info(0), 0)); }
                finally { entering = false; }
            }
            foreach (var p in new List<KeyValuePair<int, Pending>>(pending))
            {
                if (!now && p.Value.frame == Time.frameCount) continue;
                pending.Remove(p.Key);
                Enter(p.Value.hash, p.Key, p.Value.normalizedTime, p.Value.clock);
            }
        }

        bool entering; // while the state left and the state entered are told

        void Enter(int stateNameHash, int layer, float normalizedTime, float clock)
        {
            bool was = entering;
            entering = true;
            try { EnterState(stateNameHash, layer, normalizedTime, clock); }
            finally { entering = was; }
        }

        void EnterState(int stateNameHash, int layer, float normalizedTime, float clock)
        {
            LayerState s = Layer(layer);
            s.lastClock = clock;
            bool same = s.hash == stateNameHash;
            int index = layer < 0 ? 0 : layer;
            if (!same) Tell(s.hash, b => b.OnStateExit(this, Info(index), index));
            s.hash = stateNameHash;
            s.name = NameOf(stateNameHash);
            if (!float.IsNegativeInfinity(normalizedTime)) s.time = normalizedTime * StateLength;
            else if (!same) s.time = 0f;
            s.fired = s.time;
            if (same) return;
            s.entered = Time.frameCount;
            Tell(s.hash, b => b.OnStateEnter(this, Info(index), index));
        }

        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateHashName, float transitionDuration, int layer, float normalizedTime) { Play(stateHashName, layer, normalizedTime); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            ApplyPending(false);
            return Info(layerIndex);
        }

        AnimatorStateInfo Info(int layerIndex, bool update = false)
        {
            LayerState s = Layer(layerIndex);
            Advance(s, layerIndex, update);
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.stateName = s.name;
            info.hash = s.hash;
            info.length = StateLength;
            info.normalized = s.time / StateLength;
            info.stateSpeed = 1f;
            info.layerIndex = layerIndex < 0 ? 0 : layerIndex;
            return info;
        }

        public bool IsInTransition(int layerIndex) { return false; }

        /// <summary>Moves every layer's state on by deltaTime (scaled by speed).</summary>
        public void Update(float deltaTime)
        {
            ApplyPending(true);
            foreach (var l in new List<KeyValuePair<int, LayerState>>(layers))
            {
                l.Value.time += deltaTime * speed;
                Advance(l.Value, l.Key, true);
            }
        }

        // ---- parameters ----

        void Set(int id, AnimatorControllerParameterType type, object value)
        {
            if (!parameters.ContainsKey(id))
            {
                parameters[id] = new AnimatorControllerParameter { name = NameOf(id), type = type };
            }
            values[id] = value;
        }

        T Get<T>(int id)
        {
            object v;
            return values.TryGetValue(id, out v) && v is T ? (T)v : default(T);
        }

        public void SetBool(string name, bool value) { Set(StringToHash(name), AnimatorControllerParameterType.Bool, value); }
        public void SetBool(int id, bool value) { Set(id, AnimatorControllerParameterType.Bool, value); }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        public void SetFloat(string name, float value) { Set(StringToHash(name), AnimatorControllerParameterType.Float, value); }
        public void SetFloat(int id, float value) { Set(id, AnimatorControllerParameterType.Float, value); }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public void SetFloat(int id, float value, float dampTime, float deltaTime) { SetFloat(id, value); }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public void SetInteger(string name, int value) { Set(StringToHash(name), AnimatorControllerParameterType.Int, value); }
        public void SetInteger(int id, int value) { Set(id, AnimatorControllerParameterType.Int, value); }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
        public void SetTrigger(string name) { Set(StringToHash(name), AnimatorControllerParameterType.Trigger, true); }
        public void SetTrigger(int id) { Set(id, AnimatorControllerParameterType.Trigger, true); }
        public void ResetTrigger(string name) { Set(StringToHash(name), AnimatorControllerParameterType.Trigger, false); }
        public void ResetTrigger(int id) { Set(id, AnimatorControllerParameterType.Trigger, false); }

        /// <summary>The parameters that have been set, in the order they were first set.</summary>
        public int parameterCount { get { return parameters.Count; } }
        public AnimatorControllerParameter GetParameter(int index) { return new List<AnimatorControllerParameter>(parameters.Values)[index]; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorControllerPlayable controller) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorControllerPlayable controller) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorControllerPlayable controller) { }
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
    }

    /// <summary>Keys sorted by time; Evaluate interpolates as a cubic Hermite spline by the tangents.</summary>
    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] k;

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public AnimationCurve() : this(new Keyframe[0]) { }

        public Keyframe[] keys
        {
            get { return (Keyframe[])k.Clone(); }
            set
            {
                k = value != null ? (Keyframe[])value.Clone() : new Keyframe[0];
                Array.Sort(k, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length { get { return k.Length; } }
        public Keyframe this[int index] { get { return k[index]; } }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }

        public int AddKey(Keyframe key)
        {
            List<Keyframe> list = new List<Keyframe>(k);
            if (list.Exists(x => x.time == key.time)) return -1;
            list.Add(key);
            keys = list.ToArray();
            return Array.FindIndex(k, x => x.time == key.time);
        }

        public float Evaluate(float time)
        {
            if (k.Length == 0) return 0f;
            if (k.Length == 1 || time <= k[0].time) return k[0].value;
            Keyframe last = k[k.Length - 1];
            if (time >= last.time) return last.value;
            int i = 1;
            while (k[i].time < time) i++;
            Keyframe a = k[i - 1], b = k[i];
            float dt = b.time - a.time;
            if (dt <= 0f) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value; // stepped key
            float t = (time - a.time) / dt;
            float t2 = t * t, t3 = t2 * t;
            float h00 = 2f * t3 - 3f * t2 + 1f;
            float h10 = t3 - 2f * t2 + t;
            float h01 = -2f * t3 + 3f * t2;
            float h11 = t3 - t2;
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float s = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, s), new Keyframe(timeEnd, valueEnd, s, 0f));
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    /// <summary>Colour and alpha keys; Evaluate blends linearly between the keys around the time.</summary>
    [Serializable]
    public class Gradient
    {
        GradientColorKey[] ck = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        GradientAlphaKey[] ak = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public GradientColorKey[] colorKeys
        {
            get { return (GradientColorKey[])ck.Clone(); }
            set { ck = (GradientColorKey[])value.Clone(); Array.Sort(ck, (a, b) => a.time.CompareTo(b.time)); }
        }

        public GradientAlphaKey[] alphaKeys
        {
            get { return (GradientAlphaKey[])ak.Clone(); }
            set { ak = (GradientAlphaKey[])value.Clone(); Array.Sort(ak, (a, b) => a.time.CompareTo(b.time)); }
        }

        float Blend(int count, Func<int, float> timeOf, Func<int, float> valueOf, float time)
        {
            if (count == 0) return 1f;
            if (time <= timeOf(0)) return valueOf(0);
            for (int i = 1; i < count; i++)
            {
                if (time <= timeOf(i))
                {
                    float span = timeOf(i) - timeOf(i - 1);
                    float t = span > 0f ? (time - timeOf(i - 1)) / span : 1f;
                    return valueOf(i - 1) + (valueOf(i) - valueOf(i - 1)) * t;
                }
            }
            return valueOf(count - 1);
        }

        public Color Evaluate(float time)
        {
            float r = Blend(ck.Length, i => ck[i].time, i => ck[i].color.r, time);
            float g = Blend(ck.Length, i => ck[i].time, i => ck[i].color.g, time);
            float b = Blend(ck.Length, i => ck[i].time, i => ck[i].color.b, time);
            float a = Blend(ak.Length, i => ak[i].time, i => ak[i].alpha, time);
            return new Color(r, g, b, a);
        }
    }
}

namespace UnityEngine.Animations
{
    /// <summary>The playable handed to the 4-argument StateMachineBehaviour callbacks; it holds nothing.</summary>
    public struct AnimatorControllerPlayable { }
}
