// Stands in for DOTween and DOTween Pro: the plugins that turn a tween's eased position into a
// value (plain lerps, paths, spirals, jumps, shakes, rotations, text), and the easing equations.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Plugins.Core
{
    public abstract class ABSTweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct
    {
        public abstract T2 ConvertToStartValue(TweenerCore<T1, T2, TPlugOptions> t, T1 value);

        public abstract void EvaluateAndApply(TweenerCore<T1, T2, TPlugOptions> t, float p);
    }

    /// <summary>Moves a value in a straight line from the start to the end value.</summary>
    public sealed class LerpPlugin<T> : ABSTweenPlugin<T, T, NoOptions>
    {
        readonly Func<T, T, float, T> lerp;

        public LerpPlugin(Func<T, T, float, T> lerp)
        {
            this.lerp = lerp;
        }

        public override T ConvertToStartValue(TweenerCore<T, T, NoOptions> t, T value)
        {
            return value;
        }

        public override void EvaluateAndApply(TweenerCore<T, T, NoOptions> t, float p)
        {
            t.setter(lerp(t.startValue, t.endValue, p));
        }
    }

    /// <summary>A plugin written as two functions (start value from current value, value at p).</summary>
    internal sealed class FuncPlugin<T1, T2> : ABSTweenPlugin<T1, T2, NoOptions>
    {
        readonly Func<T1, T2, T2> start;
        readonly Func<T2, T2, float, T1> evaluate;

        public FuncPlugin(Func<T1, T2, T2> start, Func<T2, T2, float, T1> evaluate)
        {
            this.start = start;
            this.evaluate = evaluate;
        }

        public override T2 ConvertToStartValue(TweenerCore<T1, T2, NoOptions> t, T1 value)
        {
            return start(value, t.endValue);
        }

        public override void EvaluateAndApply(TweenerCore<T1, T2, NoOptions> t, float p)
        {
            t.setter(evaluate(t.startValue, t.endValue, p));
        }
    }

    internal static class LerpPlugins
    {
        public static readonly LerpPlugin<float> Float = new LerpPlugin<float>((a, b, p) => a + (b - a) * p);
        public static readonly LerpPlugin<UnityEngine.Vector2> Vector2 = new LerpPlugin<UnityEngine.Vector2>((a, b, p) => a + (b - a) * p);
        public static readonly LerpPlugin<UnityEngine.Vector3> Vector3 = new LerpPlugin<UnityEngine.Vector3>((a, b, p) => a + (b - a) * p);
        public static readonly LerpPlugin<UnityEngine.Color> Color = new LerpPlugin<UnityEngine.Color>((a, b, p) => a + (b - a) * p);
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    /// <summary>The waypoints of a path tween; the tween's start position comes first.</summary>
    public class Path
    {
        public PathType type;
        public Vector3[] wps;

        public Path(PathType type, Vector3[] waypoints)
        {
            this.type = type;
            wps = waypoints;
        }

        /// <summary>The point at position p (0..1) along the path.</summary>
        public Vector3 GetPoint(float p)
        {
            int count = wps.Length;
            if (count == 0)
            {
                return Vector3.zero;
            }
            if (count == 1 || p <= 0f)
            {
                return wps[0];
            }
            if (p >= 1f)
            {
                return wps[count - 1];
            }
            if (type == PathType.Linear)
            {
                float total = 0f;
                for (int i = 1; i < count; i++) total += Vector3.Distance(wps[i - 1], wps[i]);
                float wanted = p * total;
                for (int i = 1; i < count; i++)
                {
                    float length = Vector3.Distance(wps[i - 1], wps[i]);
                    if (wanted <= length && length > 0f)
                    {
                        return wps[i - 1] + (wps[i] - wps[i - 1]) * (wanted / length);
                    }
                    wanted -= length;
                }
                return wps[count - 1];
            }
            // Catmull-Rom through every waypoint, each segment an equal share of p.
            float scaled = p * (count - 1);
            // DOTween uses its length tables to move along a curved path at an even speed, but
            // here short and long segments take the same time. For example, with 5 waypoints and p
            // 0.6, scaled is 2.4, seg is 2 and u is 0.4, so the point lies between wps[2] and
            // wps[3], with wps[1] and wps[4] as control points.
            int seg = Mathf.Min((int)scaled, count - 2);
            float u = scaled - seg;
            Vector3 p0 = wps[Mathf.Max(seg - 1, 0)];
            Vector3 p1 = wps[seg];
            Vector3 p2 = wps[seg + 1];
            Vector3 p3 = wps[Mathf.Min(seg + 2, count - 1)];
            float u2 = u * u;
            float u3 = u2 * u;
            return 0.5f * ((2f * p1) + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * u2 + (3f * p1 - p0 - 3f * p2 + p3) * u3);
        }
    }

    internal sealed class PathPlugin : ABSTweenPlugin<Vector3, Path, PathOptions>
    {
        public static readonly PathPlugin Instance = new PathPlugin();

        public override Path ConvertToStartValue(TweenerCore<Vector3, Path, PathOptions> t, Vector3 value)
        {
            Vector3[] points = new Vector3[t.endValue.wps.Length + 1];
            points[0] = value;
            Array.Copy(t.endValue.wps, 0, points, 1, t.endValue.wps.Length);
            return new Path(t.endValue.type, points);
        }

        public override void EvaluateAndApply(TweenerCore<Vector3, Path, PathOptions> t, float p)
        {
            Vector3 position = t.startValue.GetPoint(p);
            t.setter(position);
            Transform transform = t.target as Transform;
            if (transform == null)
            {
                return;
            }
            PathOptions o = t.plugOptions;
            if (o.orientType == OrientType.LookAtPosition)
            {
                transform.LookAt(o.lookAtPosition);
            }
            else if (o.orientType == OrientType.LookAtTransform && o.lookAtTransform != null)
            {
                transform.LookAt(o.lookAtTransform.position);
            }
            else if (o.orientType == OrientType.ToPath)
            {
                Vector3 ahead = t.startValue.GetPoint(Mathf.Min(1f, p + Mathf.Max(o.lookAhead, 0.0001f)));
                if (ahead != position)
                {
                    transform.LookAt(ahead);
                }
            }
        }
    }
}

namespace DG.Tweening.Plugins
{
    using DG.Tweening.Plugins.Core;

    public struct SpiralOptions
    {
        public float depth;
        public float frequency;
        public float speed;
        public SpiralMode mode;
        public bool snapping;
    }

    /// <summary>
    /// Moves from the start position around the end value (the spiral's axis): the radius grows
    /// with speed (and shrinks again in the second half for ExpandThenContract), the point turns
    /// frequency times, and depth moves it along the axis.
    /// </summary>
    public sealed class SpiralPlugin : ABSTweenPlugin<Vector3, Vector3, SpiralOptions>
    {
        static SpiralPlugin instance;

        public static ABSTweenPlugin<Vector3, Vector3, SpiralOptions> Get()
        {
            if (instance == null)
            {
                instance = new SpiralPlugin();
            }
            return instance;
        }

        public override Vector3 ConvertToStartValue(TweenerCore<Vector3, Vector3, SpiralOptions> t, Vector3 value)
        {
            return value;
        }

        public override void EvaluateAndApply(TweenerCore<Vector3, Vector3, SpiralOptions> t, float p)
        {
            SpiralOptions o = t.plugOptions;
            Vector3 axis = t.endValue.normalized;
            Vector3 side = Vector3.Cross(axis, Mathf.Abs(axis.y) < 0.99f ? Vector3.up : Vector3.right).normalized;
            Vector3 up = Vector3.Cross(side, axis);
            float grow = o.mode == SpiralMode.ExpandThenContract && p > 0.5f ? 1f - p : p;
            float radius = grow * o.speed;
            float angle = p * o.frequency * Mathf.PI * 2f;
            Vector3 value = t.startValue + (side * Mathf.Cos(angle) + up * Mathf.Sin(angle)) * radius + axis * (o.depth * p);
            if (o.snapping)
            {
                value = new Vector3(Mathf.Round(value.x), Mathf.Round(value.y), Mathf.Round(value.z));
            }
            t.setter(value);
        }
    }
}

namespace DG.Tweening
{
    /// <summary>The easing equations: Eased(t) for t in 0..1.</summary>
    internal static class EaseFunctions
    {
        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return In(t, 2);
                case Ease.OutQuad: return Out(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo:
                    if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
                    return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc:
                    return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - (-2f * t + 2f) * (-2f * t + 2f)) + 1f) / 2f;
                case Ease.InElastic: return 1f - Elastic(1f - t);
                case Ease.OutElastic: return Elastic(t);
                case Ease.InOutElastic: return t < 0.5f ? (1f - Elastic(1f - 2f * t)) / 2f : (1f + Elastic(2f * t - 1f)) / 2f;
                case Ease.InBack: return Back(t);
                case Ease.OutBack: return 1f - Back(1f - t);
                // This InOutBack reuses Back with the plain 1.70158 overshoot, while DOTween's
                // InOutBack scales the overshoot by 1.525, so the stub overshoots less at both
                // ends.
                case Ease.InOutBack: return t < 0.5f ? Back(2f * t) / 2f : 1f - Back(2f - 2f * t) / 2f;
                case Ease.InBounce: return 1f - Bounce(1f - t);
                case Ease.OutBounce: return Bounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
                default: return Out(t, 2);
            }
        }

        static float In(float t, int power) { return Mathf.Pow(t, power); }

        static float Out(float t, int power) { return 1f - Mathf.Pow(1f - t, power); }

        static float InOut(float t, int power)
        {
            return t < 0.5f ? Mathf.Pow(2f, power - 1) * Mathf.Pow(t, power) : 1f - Mathf.Pow(-2f * t + 2f, power) / 2f;
        }

        static float Back(float t)
        {
            const float s = 1.70158f;
            return t * t * ((s + 1f) * t - s);
        }

        static float Elastic(float t)
        {
            if (t <= 0f || t >= 1f) return t <= 0f ? 0f : 1f;
            return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
        }

        static float Bounce(float t)
        {
            const float n = 7.5625f;
            const float d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
