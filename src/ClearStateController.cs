/*
 * Resets shared Animator flags when a state with this behaviour starts, without changing the FSM
 * state. Unlike the other behaviours, it resets each parameter for every unit, NPCs included, and
 * even when no unit was found. Each reset runs only when layer 0 has a state with the matching id.
 * For role units it also sets the remote skill step back to 0.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class ClearStateController : StateMachineBehaviour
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

        // This check needs all three of the unit, its FSM and its skill component. Without an FSM
        // the flag stays set, even though the FSM is not otherwise used here.
        if (UnitObject != null && UnitObject.FSMComponent != null && UnitObject.SkillComponent != null)
        {
            UnitObject.SkillComponent.ArrowAttackCommand = false; // 技能中关闭攻击指令,使进入idle时返回
        }

        // 副作用:清除移动,静止状态
        if (animator.HasState(0, ActionDefine.Action_Run))
        {
            animator.SetBool(ActionDefine.Action_Run, false);
        }
        if (animator.HasState(0, ActionDefine.Action_FightRun))
        {
            animator.SetBool(ActionDefine.Action_FightRun, false);
        }
        if (animator.HasState(0, ActionDefine.Action_RunStop))
        {
            animator.SetBool(ActionDefine.Action_RunStop, false);
        }
        if (animator.HasState(0, ActionDefine.Action_FightRunStop))
        {
            animator.SetBool(ActionDefine.Action_FightRunStop, false);
        }
        if (animator.HasState(0, ActionDefine.Action_Idle))
        {
            animator.SetBool(ActionDefine.Action_Idle, false);
        }
        if (animator.HasState(0, ActionDefine.Action_NormalIdle))
        {
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
        }
        if (animator.HasState(0, ActionDefine.Action_CS))
        {
            animator.SetBool(ActionDefine.Action_CS, false);
        }
        if (animator.HasState(0, ActionDefine.Action_Warning))
        {
            animator.SetInteger(ActionDefine.Action_Warning, 0);
        }

        // Only RoleObject units keep a remote skill step; other unit types skip this.
        if (UnitObject != null && UnitObject is RoleObject && UnitObject.SkillComponent != null)
        {
            UnitObject.SkillComponent.RemoteStep = 0; // 修改远程技能步骤为发送技能
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
