// Stands in for DOTween (Demigiant): the DO* shortcuts on engine objects, the settings chain
// (SetEase, SetLoops, OnComplete...) and the control calls (Kill, Pause, Play...) that the game's
// files call. A shortcut's tween has the object as its target.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Builds each shortcut by passing DOTween.To a getter and setter for one property, or a custom
    /// plugin where the motion is not a straight blend, and tags the tween with its object. The DO*
    /// control calls use that tag to collect the running tweens of an object, act on each of them,
    /// and return how many they found.
    /// </summary>
    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored here and in the other shortcuts that take it, unlike DOTween, where
        /// it rounds the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, x => target.position = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position.y, y => { Vector3 p = target.position; p.y = y; target.position = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        /// <summary>Scales by the given amount on top of the scale at the start.</summary>
        public static Tweener DOBlendableScaleBy(this Transform target, Vector3 byValue, float duration)
        {
            // This stub sets the scale to the start plus a share of byValue, so another tween on
            // the same scale overwrites it, unlike DOTween's blendable tweens, which add their
            // changes together.
            FuncPlugin<Vector3, Vector3> plugin = new FuncPlugin<Vector3, Vector3>((current, by) => current, (start, by, p) => start + by * p);
            return DOTween.To(plugin, () => target.localScale, x => target.localScale = x, byValue, duration).SetTarget(target);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, false, endValue, duration, mode);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Rotate(target, true, endValue, duration, mode);
        }

        /// <summary>
        /// Turns the Euler angles: Fast takes the short way round on each axis, FastBeyond360 goes
        /// to the angles as given, the AxisAdd modes add the value to the start angles.
        /// </summary>
        static Tweener Rotate(Transform target, bool local, Vector3 value, float duration, RotateMode mode)
        {
            FuncPlugin<Vector3, Vector3> plugin = new FuncPlugin<Vector3, Vector3>(
                (current, end) => current,
                (start, end, p) =>
                {
                    Vector3 to;
                    // Both AxisAdd modes add to the Euler angles in the same way in this stub,
                    // while DOTween turns WorldAxisAdd about the world axes.
                    if (mode == RotateMode.WorldAxisAdd || mode == RotateMode.LocalAxisAdd)
                    {
                        to = start + end;
                    }
                    else if (mode == RotateMode.Fast)
                    {
                        to = new Vector3(start.x + Mathf.DeltaAngle(start.x, end.x), start.y + Mathf.DeltaAngle(start.y, end.y), start.z + Mathf.DeltaAngle(start.z, end.z));
                    }
                    else
                    {
                        to = end;
                    }
                    return start + (to - start) * p;
                });
            if (local)
            {
                return DOTween.To(plugin, () => target.localEulerAngles, x => target.localEulerAngles = x, value, duration).SetTarget(target);
            }
            return DOTween.To(plugin, () => target.eulerAngles, x => target.eulerAngles = x, value, duration).SetTarget(target);
        }

        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(target, false, endValue, jumpPower, numJumps, duration);
        }

        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(target, true, endValue, jumpPower, numJumps, duration);
        }

        /// <summary>Moves straight to the end while rising jumpPower and falling back numJumps times.</summary>
        static Sequence Jump(Transform target, bool local, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            int jumps = Mathf.Max(1, numJumps);
            FuncPlugin<Vector3, Vector3> plugin = new FuncPlugin<Vector3, Vector3>(
                (current, end) => current,
                (start, end, p) =>
                {
                    float hop = (p * jumps) % 1f;
                    if (p >= 1f) hop = 0f;
                    return start + (end - start) * p + Vector3.up * (jumpPower * 4f * hop * (1f - hop));
                });
            Tweener move;
            if (local)
            {
                move = DOTween.To(plugin, () => target.localPosition, x => target.localPosition = x, endValue, duration).SetTarget(target).SetEase(Ease.Linear);
            }
            else
            {
                move = DOTween.To(plugin, () => target.position, x => target.position = x, endValue, duration).SetTarget(target).SetEase(Ease.Linear);
            }
            Sequence sequence = DOTween.NewSequence().SetTarget(target);
            sequence.Insert(0f, move);
            return sequence;
        }

        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // resolution and gizmoColor are ignored here, while DOTween uses resolution to sample
            // curved paths.
            TweenerCore<Vector3, Path, PathOptions> t = DOTween.To(PathPlugin.Instance, () => target.position, x => target.position = x, new Path(pathType, path), duration).SetTarget(target);
            t.plugOptions.mode = pathMode;
            return t;
        }

        /// <summary>Shakes around the start position; the shake dies down when fadeOut and ends at the start.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return target.DOShakePosition(duration, new Vector3(strength, strength, strength), vibrato, randomness, snapping, fadeOut);
        }

        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            // randomness and snapping are ignored in this stub, while DOTween uses randomness to
            // vary the direction of each shake.
            System.Random random = new System.Random();
            int steps = Mathf.Max(1, (int)(vibrato * duration));
            Vector3[] offsets = new Vector3[steps + 1];
            for (int i = 0; i < steps; i++)
            {
                float fade = fadeOut ? 1f - (float)i / steps : 1f;
                offsets[i] = new Vector3(
                    strength.x * fade * (float)(random.NextDouble() * 2.0 - 1.0),
                    strength.y * fade * (float)(random.NextDouble() * 2.0 - 1.0),
                    strength.z * fade * (float)(random.NextDouble() * 2.0 - 1.0));
            }
            offsets[steps] = Vector3.zero;
            FuncPlugin<Vector3, Vector3> plugin = new FuncPlugin<Vector3, Vector3>(
                (current, end) => current,
                (start, end, p) =>
                {
                    float scaled = Mathf.Clamp01(p) * steps;
                    int i = Mathf.Min((int)scaled, steps - 1);
                    float u = scaled - i;
                    return start + offsets[i] + (offsets[i + 1] - offsets[i]) * u;
                });
            return DOTween.To(plugin, () => target.localPosition, x => target.localPosition = x, strength, duration).SetTarget(target).SetEase(Ease.Linear);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.anchoredPosition, x => target.anchoredPosition = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.sizeDelta, x => target.sizeDelta = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return DOTween.To(() => target.color, x => target.color = x, endValue, duration).SetTarget(target);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration).SetTarget(target);
        }

        /// <summary>Writes the text out one character after another.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            // richTextEnabled, scrambleMode and scrambleChars are ignored here, unlike DOTween,
            // which can step over rich-text tags and show scrambled characters in the part not yet
            // written.
            FuncPlugin<string, string> plugin = new FuncPlugin<string, string>(
                (current, end) => current ?? string.Empty,
                (start, end, p) =>
                {
                    string to = end ?? string.Empty;
                    int count = Mathf.Clamp(Mathf.RoundToInt(to.Length * p), 0, to.Length);
                    return p >= 1f ? to : to.Substring(0, count);
                });
            return DOTween.To(plugin, () => target.text, x => target.text = x, endValue, duration).SetTarget(target).SetEase(Ease.Linear);
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            // This stub matches only by target, while DOTween's DOKill also finds tweens whose id
            // is this object.
            List<Tween> found = DOTween.TweensOf(target);
            foreach (Tween t in found) DOTween.KillTween(t, complete);
            return found.Count;
        }

        public static int DOPause(this Component target)
        {
            List<Tween> found = DOTween.TweensOf(target);
            foreach (Tween t in found) t.Pause();
            return found.Count;
        }

        public static int DOPlay(this Component target)
        {
            List<Tween> found = DOTween.TweensOf(target);
            foreach (Tween t in found) t.Play();
            return found.Count;
        }

        public static int DORestart(this Component target, bool includeDelay = true)
        {
            List<Tween> found = DOTween.TweensOf(target);
            foreach (Tween t in found) t.Restart(includeDelay);
            return found.Count;
        }

        public static int DORewind(this Component target, bool includeDelay = true)
        {
            List<Tween> found = DOTween.TweensOf(target);
            foreach (Tween t in found) t.Rewind(includeDelay);
            return found.Count;
        }
    }

    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }

    /// <summary>The chained settings of a tween; each returns the tween.</summary>
    public static class TweenSettingsExtensions
    {
        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.easeType = ease;
            t.easeCurve = null;
            return t;
        }

        /// <summary>A curve replaces the ease; a null curve leaves the ease as it was.</summary>
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            if (animCurve != null)
            {
                t.easeCurve = animCurve;
            }
            return t;
        }

        /// <summary>loops -1 repeats for ever.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loopType = loopType;
            return t.SetLoops(loops);
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        /// <summary>isIndependentUpdate runs the tween on unscaled time.</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween
        {
            t.updateType = updateType;
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStepComplete = action;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Vector3 lookAtPosition)
        {
            t.plugOptions.orientType = OrientType.LookAtPosition;
            t.plugOptions.lookAtPosition = lookAtPosition;
            return t;
        }

        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Transform lookAtTransform)
        {
            t.plugOptions.orientType = OrientType.LookAtTransform;
            t.plugOptions.lookAtTransform = lookAtTransform;
            return t;
        }

        /// <summary>Looks ahead along the path by lookAhead (a share of the path).</summary>
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, float lookAhead)
        {
            t.plugOptions.orientType = OrientType.ToPath;
            t.plugOptions.lookAhead = lookAhead;
            return t;
        }
    }

    /// <summary>The control calls on a tween.</summary>
    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null)
            {
                DOTween.KillTween(t, complete);
            }
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            // A null tween throws here and in the calls below that read its fields, while DOTween
            // logs a warning and returns for a null tween.
            t.isPlaying = false;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (!t.killed && !t.isComplete)
            {
                t.isPlaying = true;
            }
            return t;
        }

        public static void Restart(this Tween t, bool includeDelay = true)
        {
            if (t.killed)
            {
                return;
            }
            t.Rewind(includeDelay);
            t.isPlaying = true;
        }

        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            if (t.killed)
            {
                return;
            }
            t.RewindInternal();
            if (!includeDelay)
            {
                t.delayElapsed = t.delay;
            }
            t.isPlaying = false;
        }

        public static void Complete(this Tween t)
        {
            if (!t.killed)
            {
                t.FinishInternal();
                if (t.autoKill) DOTween.KillTween(t, false);
            }
        }

        public static bool IsPlaying(this Tween t)
        {
            return t.isPlaying && !t.killed;
        }

        public static bool IsComplete(this Tween t)
        {
            return t.isComplete;
        }

        public static bool IsActive(this Tween t)
        {
            return t != null && !t.killed;
        }
    }
}
