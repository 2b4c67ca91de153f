// Stands in for DOTween (Demigiant): Tween, Tweener, TweenerCore, Sequence and the DOTween entry
// point. A tween advances with the engine's frames (a hidden DOTween object's Update, LateUpdate
// and FixedUpdate drive it), eases its value from the start to the end value, loops, and calls
// its callbacks; a finished tween is killed unless SetAutoKill(false).
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps each tween in a static list until it is killed, and creates a hidden runner object
    /// whenever none exists; each frame the runner steps the listed tweens whose update type
    /// matches. On its first step after the delay, a tween reads its start value and then applies
    /// the eased position through its plugin. A sequence takes its children out of that list and
    /// moves them by time itself.
    /// </summary>
    public abstract class Tween
    {
        public object target;
        public object id;
        public TweenCallback onComplete;
        public TweenCallback onUpdate;
        public TweenCallback onKill;
        public TweenCallback onStepComplete;

        internal float duration;
        internal float delay;
        internal float delayElapsed;
        internal float elapsed;
        internal int loops = 1;
        internal int completedLoops;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = Ease.OutQuad;
        internal AnimationCurve easeCurve;
        internal bool autoKill = true;
        internal bool isPlaying = true;
        internal bool isComplete;
        internal bool killed;
        internal bool started;
        internal UpdateType updateType = UpdateType.Normal;
        internal bool isIndependentUpdate;
        internal bool owned;

        /// <summary>Reads the start value from the target.</summary>
        internal abstract void Startup();

        /// <summary>Applies the value at eased position p (0 = start, 1 = end).</summary>
        internal abstract void Apply(float p);

        internal float Eased(float t)
        {
            if (easeCurve != null)
            {
                return easeCurve.Evaluate(t);
            }
            return EaseFunctions.Evaluate(easeType, t);
        }

        /// <summary>Shows the tween at a time inside its current loop.</summary>
        internal void Goto(float time)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            float t = duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
            if (loopType == LoopType.Yoyo && (completedLoops % 2) == 1)
            {
                t = 1f - t;
            }
            Apply(Eased(t));
        }

        /// <summary>One frame of dt seconds.</summary>
        internal void Step(float dt)
        {
            if (killed || !isPlaying || isComplete)
            {
                return;
            }
            if (TargetGone())
            {
                DOTween.KillTween(this, false);
                return;
            }
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay)
                {
                    return;
                }
                dt = delayElapsed - delay;
            }
            elapsed += dt;
            if (elapsed < duration)
            {
                Goto(elapsed);
                if (onUpdate != null) onUpdate();
                return;
            }
            float overflow = elapsed - duration;
            elapsed = duration;
            Goto(duration);
            if (onUpdate != null) onUpdate();
            completedLoops++;
            if (loops < 0 || completedLoops < loops)
            {
                if (onStepComplete != null) onStepComplete();
                elapsed = duration > 0f ? Mathf.Min(overflow, duration) : 0f;
                Goto(elapsed);
                return;
            }
            if (onStepComplete != null) onStepComplete();
            isComplete = true;
            isPlaying = false;
            if (onComplete != null) onComplete();
            if (autoKill)
            {
                DOTween.KillTween(this, false);
            }
        }

        bool TargetGone()
        {
            // A destroyed engine object compares equal to null.
            UnityEngine.Object unityTarget = target as UnityEngine.Object;
            return !ReferenceEquals(unityTarget, null) && unityTarget == null;
        }

        internal void RewindInternal()
        {
            elapsed = 0f;
            delayElapsed = 0f;
            completedLoops = 0;
            isComplete = false;
            if (started)
            {
                Goto(0f);
            }
        }

        internal void FinishInternal()
        {
            if (isComplete)
            {
                return;
            }
            if (loops > 0)
            {
                completedLoops = loops - 1;
            }
            elapsed = duration;
            Goto(duration);
            isComplete = true;
            isPlaying = false;
            if (onComplete != null) onComplete();
        }
    }

    public abstract class Tweener : Tween
    {
        /// <summary>Gives the tween a new end value; snapStartValue reads the start again.</summary>
        public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue = false);
    }


    /// <summary>A timeline of tweens, each placed at a time; its own ease drives them.</summary>
    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> children = new List<KeyValuePair<float, Tween>>();

        internal Sequence()
        {
            easeType = Ease.Linear;
        }

        internal void Insert(float atTime, Tween tween)
        {
            DOTween.Adopt(tween);
            children.Add(new KeyValuePair<float, Tween>(atTime, tween));
            duration = Mathf.Max(duration, atTime + tween.duration);
        }

        internal override void Startup()
        {
        }

        internal override void Apply(float p)
        {
            float time = p * duration;
            foreach (KeyValuePair<float, Tween> child in children)
            {
                if (time >= child.Key || child.Value.started)
                {
                    // Children are only moved to a time here, so their own loops and callbacks
                    // never run inside a sequence, unlike DOTween, which plays the loops and
                    // callbacks of nested tweens.
                    child.Value.Goto(time - child.Key);
                }
            }
        }
    }

    /// <summary>The entry point: DOTween.To and the list of running tweens.</summary>
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent runner;

        public static TweenerCore<float, float, NoOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return To(LerpPlugins.Float, getter, setter, endValue, duration);
        }

        public static TweenerCore<Vector2, Vector2, NoOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return To(LerpPlugins.Vector2, getter, setter, endValue, duration);
        }

        public static TweenerCore<Vector3, Vector3, NoOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return To(LerpPlugins.Vector3, getter, setter, endValue, duration);
        }

        public static TweenerCore<Color, Color, NoOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return To(LerpPlugins.Color, getter, setter, endValue, duration);
        }

        public static TweenerCore<T1, T2, TPlugOptions> To<T1, T2, TPlugOptions>(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration) where TPlugOptions : struct
        {
            TweenerCore<T1, T2, TPlugOptions> t = new TweenerCore<T1, T2, TPlugOptions>();
            t.plugin = plugin;
            t.getter = getter;
            t.setter = setter;
            t.endValue = endValue;
            t.duration = duration;
            Add(t);
            return t;
        }

        internal static Sequence NewSequence()
        {
            Sequence s = new Sequence();
            Add(s);
            return s;
        }

        static void Add(Tween t)
        {
            tweens.Add(t);
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
        }

        /// <summary>A tween placed in a sequence is run by the sequence, not on its own.</summary>
        internal static void Adopt(Tween t)
        {
            t.owned = true;
            tweens.Remove(t);
        }

        internal static void KillTween(Tween t, bool complete)
        {
            if (t.killed)
            {
                return;
            }
            if (complete)
            {
                t.FinishInternal();
            }
            t.killed = true;
            t.isPlaying = false;
            tweens.Remove(t);
            if (t.onKill != null) t.onKill();
        }

        /// <summary>The running tweens whose target is the given object.</summary>
        internal static List<Tween> TweensOf(object target)
        {
            List<Tween> found = new List<Tween>();
            foreach (Tween t in tweens)
            {
                if (t.target != null && t.target.Equals(target))
                {
                    found.Add(t);
                }
            }
            return found;
        }

        internal static void Update(UpdateType type, float dt, float unscaledDt)
        {
            Tween[] current = tweens.ToArray();
            foreach (Tween t in current)
            {
                if (t.updateType == type && !t.killed)
                {
                    t.Step(t.isIndependentUpdate ? unscaledDt : dt);
                }
            }
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>A Tweener carrying its value type, end value type and options (plugOptions).</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue;
        public T2 endValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal ABSTweenPlugin<T1, T2, TPlugOptions> plugin;

        internal override void Startup()
        {
            startValue = plugin.ConvertToStartValue(this, getter());
        }

        internal override void Apply(float p)
        {
            plugin.EvaluateAndApply(this, p);
        }

        public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue = false)
        {
            endValue = (T2)ConvertValue(newEndValue, typeof(T2));
            if (snapStartValue)
            {
                started = false;
            }
            elapsed = 0f;
            completedLoops = 0;
            isComplete = false;
            return this;
        }

        static object ConvertValue(object value, Type type)
        {
            if (value is Vector2 && type == typeof(Vector3))
            {
                Vector2 v = (Vector2)value;
                return new Vector3(v.x, v.y, 0f);
            }
            if (value is Vector3 && type == typeof(Vector2))
            {
                Vector3 v = (Vector3)value;
                return new Vector2(v.x, v.y);
            }
            if (value != null && type.IsPrimitive && value.GetType() != type)
            {
                return Convert.ChangeType(value, type);
            }
            return value;
        }
    }

    /// <summary>The hidden object whose frame messages advance the tweens.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(UpdateType.Normal, Time.deltaTime, Time.unscaledDeltaTime);
        }

        void LateUpdate()
        {
            DOTween.Update(UpdateType.Late, Time.deltaTime, Time.unscaledDeltaTime);
        }

        void FixedUpdate()
        {
            DOTween.Update(UpdateType.Fixed, Time.fixedDeltaTime, Time.fixedDeltaTime);
        }
    }
}
