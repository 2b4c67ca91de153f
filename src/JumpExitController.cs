/*
 * Ends a jump by clearing the jump flags and the attack integer, then puts the unit's FSM into
 * FSMSTATE_JUMP.
 */
using UnityEngine;
using XLua;

public class JumpExitController : StateMachineBehaviour
{
    /// <summary>
    /// Resolved once, on first entry, from the AnimatorComponent; it stays null if that component
    /// is absent.
    /// </summary>
    private IUnitObject UnitObject = null;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject == null && animator.GetComponent<AnimatorComponent>() != null)
        {
            UnitObject = animator.GetComponent<AnimatorComponent>().UnitObject;
        }

        animator.SetBool(ActionDefine.Action_JumpStart, false);
        animator.SetBool(ActionDefine.Action_JumpTwoUp, false);
        animator.SetBool(ActionDefine.Action_JumpUp, false);
        animator.SetBool(ActionDefine.Action_JumpEnd, false);
        // Zeroing Attack stops an attack transition from firing on landing.
        animator.SetInteger(ActionDefine.Attack, 0);

        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            UnitObject.FSMComponent.EnterState("FSMSTATE_JUMP");
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool(ActionDefine.Action_JumpDown, false);
    }
}
