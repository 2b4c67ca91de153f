/*
 * Clears every run, stop and idle flag on entering the jump, so the animator cannot move into
 * those states mid-jump.
 */
using UnityEngine;
using XLua;

public class JumpEnterController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool(ActionDefine.Action_Run, false);
        animator.SetBool(ActionDefine.Action_RunStop, false);
        animator.SetBool(ActionDefine.Action_FightRunStop, false);

        animator.SetBool(ActionDefine.Action_Idle, false);
        animator.SetBool(ActionDefine.Action_NormalIdle, false);
        animator.SetBool(ActionDefine.Action_CS, false);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
