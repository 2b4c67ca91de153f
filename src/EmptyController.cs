/*
 * Sends a unit back to idle when this state starts, but only when mIsArrow is set and the
 * AnimatorComponent is not in a run attack. In that case it also zeroes the Attack, AttackUp and
 * AttackDown integers. Otherwise entering the state changes nothing.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class EmptyController : StateMachineBehaviour
{
    IUnitObject UnitObject;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject == null)
        {
            if (animator.GetComponent<AnimatorComponent>() != null)
            {
                UnitObject = animator.GetComponent<AnimatorComponent>().UnitObject;
            }
        }

        // The condition is checked left to right, so the AnimatorComponent is only read after the
        // unit, its FSM and mIsArrow pass.
        if (UnitObject != null && UnitObject.FSMComponent != null && UnitObject.mIsArrow && !UnitObject.AnimatorComponent.isRunAttack)
        {
            UnitObject.FSMComponent.EnterState(FSMSTATE_TYPE.FSMSTATE_IDLE);
            // 主动清除
            animator.SetInteger(ActionDefine.Action_Attack, 0);
            animator.SetInteger(ActionDefine.Action_AttackUp, 0);
            animator.SetInteger(ActionDefine.Action_AttackDown, 0);
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
