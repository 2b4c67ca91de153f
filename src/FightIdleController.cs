/*
 * Handles entry into the fight-idle state. It fires the skill component's arrow-attack event and
 * moves the unit's FSM to idle. For non-NPC units it clears the stop, idle and CS bools, and a
 * non-role unit that is still pathfinding starts running again. It also puts the head point back
 * at its saved local position.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class FightIdleController : StateMachineBehaviour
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

        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            if (UnitObject.SkillComponent != null)
            {
                // Unlike the other behaviours, this one fires the event instead of clearing
                // ArrowAttackCommand.
                UnitObject.SkillComponent.OnArrowAttackCommandEvent();
            }

            if (UnitObject.mIsArrow && !UnitObject.AnimatorComponent.isRunAttack)
            {
                UnitObject.FSMComponent.EnterState(FSMSTATE_TYPE.FSMSTATE_IDLE);
            }
            else
            {
                UnitObject.FSMComponent.EnterState(FSMSTATE_TYPE.FSMSTATE_IDLE);
            }
        }

        // 副作用:清除移动,静止状态
        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            // Run and FightRun are not in this list, so a unit that is still moving keeps its run
            // flags.
            animator.SetBool(ActionDefine.Action_RunStop, false);
            animator.SetBool(ActionDefine.Action_FightRunStop, false);
            animator.SetBool(ActionDefine.Action_Idle, false);
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
            animator.SetBool(ActionDefine.Action_CS, false);
        }

        // Role units are excluded, so only non-role units that are finding a path are sent back
        // into the run animation.
        if (UnitObject != null && !(UnitObject is RoleObject) && UnitObject.IsFindingPath)
        {
            UnitObject.AnimatorComponent.PlayRun();
        }

        // 重新设置headpoint的本地坐标
        if (UnitObject != null && UnitObject.HeadPoint != null)
        {
            // This restores the same saved position that HeadPointController sets on exit.
            UnitObject.HeadPoint.localPosition = UnitObject.HeadPointLocalPos;
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
