/*
 * Animator state behaviour for a ranged attack state. On entry it clears the pending arrow-attack
 * flag, moves the unit's FSM into attack and clears the locomotion bools. While the state runs it
 * accumulates elapsed time for role units, and on exit it resets the attack parameters. The cached
 * unit and ArrowNormalizedTime are shared by all three callbacks.
 */
using UnityEngine;

public class ArrowAttackController : StateMachineBehaviour
{
    private IUnitObject UnitObject;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject == null && animator.GetComponent<AnimatorComponent>() != null)
        {
            UnitObject = animator.GetComponent<AnimatorComponent>().UnitObject;
        }

        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            if (UnitObject.SkillComponent != null)
            {
                UnitObject.SkillComponent.ArrowAttackCommand = false;
            }
            UnitObject.FSMComponent.EnterState("FSMSTATE_ATTACK");
            if (UnitObject is RoleObject)
            {
                // Reset to 0 on entry and exit; OnStateUpdate adds Time.deltaTime each frame, so
                // it holds the seconds spent in this state, e.g. about 0.5 after 30 frames at 60
                // fps.
                UnitObject.AnimatorComponent.ArrowNormalizedTime = 0;
            }
            
        }

        // A player that is not in a run-attack is forced to the FightIdle action; `is` is false
        // for a null unit, so this line needs no separate null check.
        if (UnitObject is PlayerObject && !UnitObject.AnimatorComponent.isRunAttack)
        {
            UnitObject.AnimatorComponent.ForcePlayAction(ActionDefine.FightIdle, true, false);
        }

        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            //设置Action状态
            animator.SetBool(ActionDefine.Action_Run, false);
            animator.SetBool(ActionDefine.Action_FightRun, false);
            animator.SetBool(ActionDefine.Action_RunStop, false);
            animator.SetBool(ActionDefine.Action_FightRunStop, false);
            animator.SetBool(ActionDefine.Action_Idle, false);
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
            animator.SetBool(ActionDefine.Action_CS, false);
        }
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject != null)
        {
            if (UnitObject is RoleObject)
            {
                UnitObject.AnimatorComponent.ArrowNormalizedTime += Time.deltaTime;
            }

        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger(ActionDefine.Attack, 0);
        if (UnitObject is RoleObject)
        {
            UnitObject.AnimatorComponent.mAnimator.SetFloat("ATK_UD", 0);
            UnitObject.AnimatorComponent.ArrowNormalizedTime = 0;
        }
    }
}
