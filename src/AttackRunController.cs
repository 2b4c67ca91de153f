/*
 * Runs the same per-state logic as the walk-speed attack behaviour but scales playback by run
 * speed. Entry looks up the unit once and keeps it, sets the FSM to attack and clears the movement
 * and idle flags on non-NPC units. Each update derives SpeedAdd from the RunSpeed and RunSpeedAdd
 * data properties, and exit resets the Attack integer so the attack does not fire again.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class AttackRunController : StateMachineBehaviour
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
                
        // The attack flag is only cleared when the unit also has an FSM component, so a unit
        // without one keeps its pending command.
        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            if (UnitObject.SkillComponent != null)
            {
                UnitObject.SkillComponent.ArrowAttackCommand = false; // 技能中关闭攻击指令,使进入idle时返回
            }
            UnitObject.FSMComponent.EnterState(FSMSTATE_TYPE.FSMSTATE_ATTACK); // 设置控制器状态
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
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // ---------- 清除表现层 ----------
        animator.SetInteger(ActionDefine.Attack, 0);
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        // The guard runs every frame, so a unit that was never found does no property lookups.
        if (UnitObject == null || UnitObject.DataObject == null || animator == null)
        {
            return;
        }
        if (UnitObject is NpcObject)
        {
            string script = UnitObject.Script;
            if (script != "NormalNpc" && script != "SkillNpc")
            {
                return;
            }
        }
        float fRunSpeed = UnitObject.DataObject.QueryPropFloat("RunSpeed");
        float fRunSpeedAdd = UnitObject.DataObject.QueryPropFloat("RunSpeedAdd");
        // A negative bonus slows the animation, for example RunSpeed 6 and RunSpeedAdd -1.5 give 1
        // + (-1.5 / 6) = 0.75; a zero bonus always plays at 1.
        if (Mathf.Approximately(fRunSpeedAdd, 0.0f))
        {
            animator.SetFloat("SpeedAdd", 1.0f);
        }
        else
        {
            animator.SetFloat("SpeedAdd", (1.0f + fRunSpeedAdd / fRunSpeed));
        }
    }
}
