// Stands in for the Unity engine's navigation (UnityEngine.AI). There is no baked navigation
// mesh: every point counts as on it, and a path is the straight line from start to end.
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public class NavMeshPath
    {
        Vector3[] points = new Vector3[0];

        public NavMeshPathStatus status { get; internal set; }
        public Vector3[] corners { get { return (Vector3[])points.Clone(); } }

        public NavMeshPath() { status = NavMeshPathStatus.PathInvalid; }

        internal void Set(Vector3[] c, NavMeshPathStatus s) { points = c; status = s; }

        public void ClearCorners() { points = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;
        static readonly List<string> areas = new List<string> { "Walkable", "Not Walkable", "Jump" };

        /// <summary>The three built-in areas, then any other name gets the next free index.</summary>
        public static int GetAreaFromName(string areaName)
        {
            int i = areas.IndexOf(areaName);
            if (i < 0) { areas.Add(areaName); i = areas.Count - 1; }
            return i;
        }

        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0f, mask = areaMask, hit = true };
            return true;
        }

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.Set(new[] { sourcePosition, targetPosition }, NavMeshPathStatus.PathComplete);
            return true;
        }

        /// <summary>Nothing blocks the way: the ray reaches its target.</summary>
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = targetPosition, normal = Vector3.up, distance = Vector3.Distance(sourcePosition, targetPosition), mask = areaMask };
            return false;
        }
    }

    /// <summary>Keeps its destination and path; it does not move the object by itself.</summary>
    public class NavMeshAgent : Behaviour
    {
        Vector3 dest;
        NavMeshPath current = new NavMeshPath();

        public float speed = 3.5f;
        public bool isStopped;
        public int areaMask = NavMesh.AllAreas;

        public Vector3 destination
        {
            get { return dest; }
            set { SetDestination(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            dest = target;
            return NavMesh.CalculatePath(transform.position, target, areaMask, current);
        }

        public NavMeshPath path { get { return current; } set { current = value; } }
    }
}
