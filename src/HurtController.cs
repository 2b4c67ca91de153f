/*
 * Handles entry into a hit-reaction state. It moves the unit's FSM to hurt and clears the pending
 * attack command. For non-NPC units it resets the locomotion, idle and CS bools and the Warning
 * integer. It then sets the unit's AnimatorSpeed back to 1, so the hurt animation plays at normal
 * speed even if an earlier state changed it.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class HurtController : StateMachineBehaviour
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
        // The attack flag and the hurt state are both set only when the unit has an FSM component.
        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            if (UnitObject.SkillComponent != null)
            {
                UnitObject.SkillComponent.ArrowAttackCommand = false; // 技能中关闭攻击指令,使进入idle时返回
            }
            UnitObject.FSMComponent.EnterState(FSMSTATE_TYPE.FSMSTATE_HURT);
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
            animator.SetInteger(ActionDefine.Action_Warning, 0);
        }

        base.OnStateUpdate(animator, stateInfo, layerIndex);
        // AnimatorComponent is a Unity object, so this check is false when it is null or already
        // destroyed.
        if (UnitObject != null && UnitObject.DataObject != null && UnitObject.AnimatorComponent)
        {
            // 受攻击动作默认速度1
            UnitObject.AnimatorComponent.AnimatorSpeed = 1.0f;
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
