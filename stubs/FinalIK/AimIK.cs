// Stands in for Final IK (RootMotion.FinalIK): AimIK with its IKSolverAim and bones, and the
// AimController that points it at a target. Each frame after animation the solver turns its bones,
// each by its weight, so that the aim transform's axis points at the target.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class IKSolver
    {
        [System.Serializable]
        public class Bone
        {
            public Transform transform;
            public float weight = 1f;
        }
    }

    public class IKSolverAim : IKSolver
    {
        public Transform transform;
        public Vector3 axis = Vector3.forward;
        public Vector3 IKPosition;
        public float IKPositionWeight = 1f;
        public Bone[] bones = new Bone[0];

        /// <summary>Turns the bones, last to first, towards IKPosition.</summary>
        public void Update()
        {
            if (transform == null || IKPositionWeight <= 0f)
            {
                return;
            }
            for (int i = bones.Length - 1; i >= 0; i--)
            {
                Bone bone = bones[i];
                if (bone == null || bone.transform == null || bone.weight <= 0f)
                {
                    continue;
                }
                Vector3 aimDirection = transform.rotation * axis;
                Vector3 toTarget = IKPosition - transform.position;
                if (toTarget.sqrMagnitude < 0.000001f)
                {
                    return;
                }
                Quaternion turn = Quaternion.FromToRotation(aimDirection, toTarget);
                float amount = Mathf.Clamp01(bone.weight * IKPositionWeight);
                bone.transform.rotation = Quaternion.Slerp(Quaternion.identity, turn, amount) * bone.transform.rotation;
            }
        }
    }

    public class AimIK : MonoBehaviour
    {
        public IKSolverAim solver = new IKSolverAim();

        void LateUpdate()
        {
            solver.Update();
        }
    }

    /// <summary>Feeds its target's position to the AimIK each frame; with no target the aim rests.</summary>
    public class AimController : MonoBehaviour
    {
        public AimIK ik;
        public Transform target;
        public float weight = 1f;

        protected virtual void Update()
        {
            if (ik == null)
            {
                return;
            }
            if (target == null)
            {
                ik.solver.IKPositionWeight = 0f;
                return;
            }
            ik.solver.IKPosition = target.position;
            ik.solver.IKPositionWeight = weight;
        }
    }
}
