// Stands in for the Unity engine's physics: colliders, rigidbodies, the character controller and
// the queries. The world is the active scene's box colliders: ray and line casts meet them (their layer
// in the mask, triggers too); CharacterController.Move moves its transform by the motion given and, moving
// down or level, stands its foot on the top of a solid box it meets (Below). Other colliders are not in
// the world; nothing blocks sideways moves; no collision message is sent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>
        /// The bounds here have zero size and sit at the transform's position, whatever the
        /// collider's shape; in Unity, bounds is the world-space box that encloses the collider.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public Vector3 center;
        public float stepOffset = 0.3f;
        public float skinWidth = 0.08f;
        public float minMoveDistance = 0.001f;
        public bool detectCollisions = true;

        public CollisionFlags collisionFlags { get; private set; }
        public Vector3 velocity { get; private set; }

        /// <summary>Nothing is under it, so it is grounded only if the last move touched below (never).</summary>
        public bool isGrounded { get { return (collisionFlags & CollisionFlags.Below) != 0; } }

        public CollisionFlags Move(Vector3 motion)
        {
            if (!enabled) return CollisionFlags.None;
            collisionFlags = CollisionFlags.None;
            if (motion.magnitude >= minMoveDistance)
            {
                Vector3 start = transform.position;
                Vector3 end = start + motion;
                float foot = center.y - height * 0.5f;
                RaycastHit hit;
                if (motion.y <= 0f && Physics.Cast(new Vector3(end.x, start.y + foot + stepOffset, end.z), Vector3.down,
                    out hit, stepOffset - motion.y, ~0, false))
                {
                    end.y = hit.point.y - foot;
                    collisionFlags = CollisionFlags.Below;
                }
                transform.position = end;
                float dt = Time.deltaTime;
                velocity = dt > 0f ? (end - start) / dt : Vector3.zero;
            }
            else velocity = Vector3.zero;
            return collisionFlags;
        }

        /// <summary>Moves by speed over this frame; y is ignored, as in the engine.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            // Unlike Unity, whose SimpleMove also applies gravity, this stub adds no downward
            // speed, so the controller never falls. It only rises onto, or stays on, a box top
            // that is at most stepOffset above its foot.
            Move(new Vector3(speed.x, 0f, speed.z) * Time.deltaTime);
            return isGrounded;
        }
    }

    public class ControllerColliderHit
    {
        public CharacterController controller { get; internal set; }
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool freezeRotation;
        public bool detectCollisions = true;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        /// <summary>
        /// This sets the transform at once; in Unity the body moves there during the next physics
        /// step, with interpolation.
        /// </summary>
        public void MovePosition(Vector3 position) { transform.position = position; }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    /// <summary>Queries against the scene's box colliders.</summary>
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, maxDistance, layerMask);
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Cast(origin, direction, out hitInfo, maxDistance, layerMask, true);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }
        /// <summary>
        /// Hits come back nearest first here; Unity gives no set order for RaycastAll.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return Hits(ray.origin, ray.direction, maxDistance, ~0, true).ToArray(); }
        public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = Hits(origin, direction, maxDistance, layerMask, true);
            int n = Math.Min(hits.Count, results.Length);
            hits.CopyTo(0, results, 0, n);
            return n;
        }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
        }

        // The nearest hit.
        internal static bool Cast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask, bool triggers)
        {
            List<RaycastHit> hits = Hits(origin, direction, maxDistance, layerMask, triggers);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        // The boxes the ray enters from outside within maxDistance, nearest first.
        static List<RaycastHit> Hits(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, bool triggers)
        {
            var hits = new List<RaycastHit>();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return hits;
            foreach (Object o in EngineLoop.FindAll(typeof(BoxCollider), false))
            {
                BoxCollider box = (BoxCollider)o;
                if (!box.enabled || (box.isTrigger && !triggers) || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
                Transform t = box.transform;
                Vector3 lo = t.InverseTransformPoint(origin) - box.center, ld = t.InverseTransformVector(dir);
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                int axis = -1;
                for (int i = 0; i < 3 && enter <= exit; i++)
                {
                    float half = box.size[i] * 0.5f;
                    if (Mathf.Approximately(ld[i], 0f))
                    {
                        if (Math.Abs(lo[i]) > half) exit = float.NegativeInfinity;
                        continue;
                    }
                    float a = (-half - lo[i]) / ld[i], b = (half - lo[i]) / ld[i];
                    if (a > b) { float x = a; a = b; b = x; }
                    if (a > enter) { enter = a; axis = i; }
                    exit = Math.Min(exit, b);
                }
                if (axis < 0 || enter > exit || enter < 0f || enter > maxDistance) continue;
                Vector3 n = Vector3.zero;
                n[axis] = ld[axis] > 0f ? -1f : 1f;
                hits.Add(new RaycastHit { point = origin + dir * enter, distance = enter, normal = t.TransformDirection(n), collider = box });
            }
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits;
        }
    }
}
