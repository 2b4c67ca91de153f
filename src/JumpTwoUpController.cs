/*
 * On entering the double-jump rise, clears the other jump-phase flags so that only this phase
 * stays active.
 */
using UnityEngine;
using XLua;

public class JumpTwoUpController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool(ActionDefine.Action_JumpStart, false);
        animator.SetBool(ActionDefine.Action_JumpUp, false);
        animator.SetBool(ActionDefine.Action_JumpEnd, false);
        animator.SetBool(ActionDefine.Action_JumpDown, false);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
