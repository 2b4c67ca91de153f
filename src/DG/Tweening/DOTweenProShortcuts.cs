/*
 * Extension methods that start a spiral motion tween on a Transform or a Rigidbody through
 * DOTween's generic To call with the spiral plugin. Both overloads apply the same fallbacks for a
 * zero speed and a missing or zero axis. They then copy the caller's settings into the tween's
 * plugin options after it is created.
 */
namespace DG.Tweening
{
    using DG.Tweening.Core;
    using DG.Tweening.Plugins;
    using UnityEngine;
    using UnityEngine.UI;

    static public class DOTweenProShortcuts
    {
        static DOTweenProShortcuts()
        {
            SpiralPlugin plugIn = new SpiralPlugin();
        }
        public static Tweener DOSpiral(
            this Transform target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand,
            float speed = 1, float frequency = 10, float depth = 0, bool snapping = false
        )
        {
            // A zero speed is replaced by 1, so the spiral always advances; for example speed 0
            // becomes 1, and speed 0.5 is kept.
            if (Mathf.Approximately(speed, 0)) {
                speed = 1;
            }
            // The axis is handed to DOTween.To as the end value, so a null or zero axis falls back
            // to forward.
            if (axis == null || axis == Vector3.zero) {
                axis = Vector3.forward;
            }

            // The Transform overload reads and writes localPosition, so the spiral is relative to
            // the parent; SetTarget ties the tween to the Transform for DOTween's per-target
            // lookups.
            TweenerCore<Vector3, Vector3, SpiralOptions> t = DOTween.To(
                SpiralPlugin.Get(), ()=> { return target.localPosition;}, (x)=> { target.localPosition = x;}, 
                (Vector3)axis, duration
            ).SetTarget(target);

            t.plugOptions.mode = mode;
            t.plugOptions.speed = speed;
            t.plugOptions.frequency = frequency;
            t.plugOptions.depth = depth;
            t.plugOptions.snapping = snapping;

            return t;
        }
        public static Tweener DOSpiral(
            this Rigidbody target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand,
            float speed = 1, float frequency = 10, float depth = 0, bool snapping = false
        )
        {
            if (Mathf.Approximately(speed, 0)) {
                speed = 1;
            }
            if (axis == null || axis == Vector3.zero) {
                axis = Vector3.forward;
            }

            // The Rigidbody overload reads world position and drives MovePosition, so the physics
            // engine moves the body instead of a direct transform write.
            TweenerCore<Vector3, Vector3, SpiralOptions> t = DOTween.To(
                SpiralPlugin.Get(), ()=>{return target.position;}, target.MovePosition, 
                (Vector3)axis, duration
            ).SetTarget(target);

            t.plugOptions.mode = mode;
            t.plugOptions.speed = speed;
            t.plugOptions.frequency = frequency;
            t.plugOptions.depth = depth;
            t.plugOptions.snapping = snapping;

            return t;
        }
    }
}
