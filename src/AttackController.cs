/*
 * Animator state behaviour for an attack state. On entry it caches the unit, clears the pending
 * arrow-attack flag, enters the FSM attack state and clears the locomotion bools of non-NPC units.
 * Each frame it stops a running role, and on exit it resets the Attack integer to 0.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class AttackController : StateMachineBehaviour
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

    /// <summary>
    /// A role that is flagged as running during the attack is switched back to its idle move state
    /// on every frame the flag stays set.
    /// </summary>
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if(UnitObject != null && UnitObject is RoleObject && UnitObject.AnimatorComponent.isRun)
        {
            UnitObject.AnimatorComponent.MoveStateIdle();
        }
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Attack is zeroed on exit, so the next entry into an attack starts from a cleared value.
        animator.SetInteger(ActionDefine.Attack, 0);
    }
}
