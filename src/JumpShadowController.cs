/*
 * While the jump state plays, the owning unit rescales its shadow circle on every frame.
 */
using UnityEngine;

public class JumpShadowController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The unit is looked up on the animator's GameObject or its parents, and the frame is
        // skipped when none exists.
        if (animator.gameObject.GetComponentInParent<IUnitObject>())
        {
            animator.gameObject.GetComponentInParent<IUnitObject>().UpdateShadowCircleScale();
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
