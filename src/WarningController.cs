/*
 * Zeroes the Warning integer on both entry and exit, so a single set value triggers only one
 * transition.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class WarningController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger(ActionDefine.Action_Warning, 0);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger(ActionDefine.Action_Warning, 0);
    }
}
