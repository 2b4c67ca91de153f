/*
 * Moves the unit's FSM into the buff state when an Animator state with this behaviour starts.
 * Before that, it clears the pending attack command. For every unit that is not an NPC, it also
 * resets the run, stop, idle and CS bools and the Warning integer. Nothing is undone on exit.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class BuffController : StateMachineBehaviour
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

        // Both the attack flag and the buff state are set only when the unit was found and owns an
        // FSM component.
        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            if (UnitObject.SkillComponent != null)
            {
                UnitObject.SkillComponent.ArrowAttackCommand = false; // 技能中关闭攻击指令,使进入idle时返回
            }
            UnitObject.FSMComponent.EnterState(FSMSTATE_TYPE.FSMSTATE_BUFF);
        }

        // 副作用:清除移动,静止状态
        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            animator.SetBool(ActionDefine.Action_Run, false);
            animator.SetBool(ActionDefine.Action_FightRun, false);
            animator.SetBool(ActionDefine.Action_RunStop, false);
            animator.SetBool(ActionDefine.Action_FightRunStop, false);
            animator.SetBool(ActionDefine.Action_Idle, false);
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
            animator.SetBool(ActionDefine.Action_CS, false);
            // Warning is an integer parameter, so it is reset with 0 rather than false.
            animator.SetInteger(ActionDefine.Action_Warning, 0);
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
