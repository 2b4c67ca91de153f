/*
 * Keeps a unit's game logic in step with an Animator attack state and scales that state's playback
 * by walk speed. On entry it finds the unit, moves the unit's FSM into attack and, for non-NPC
 * units, resets the locomotion and idle bools. While the state plays, it sets SpeedAdd every frame
 * from the WalkSpeed and WalkSpeedAdd properties. On exit it zeroes the Attack parameter.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class AttackRunBackController : StateMachineBehaviour
{
    /// <summary>
    /// Filled on the first entry that finds an AnimatorComponent on the Animator's object and kept
    /// after that; while that component is absent it stays null and the lookup runs again on the
    /// next entry.
    /// </summary>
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

        if (UnitObject == null || UnitObject.DataObject == null || animator == null)
        {
            return;
        }
        // An NPC is only sped up when its Script is NormalNpc or SkillNpc; for any other script
        // SpeedAdd keeps its last value.
        if (UnitObject is NpcObject)
        {
            string script = UnitObject.Script;
            if (script != "NormalNpc" && script != "SkillNpc")
            {
                return;
            }
        }
        float fWalkSpeed = UnitObject.DataObject.QueryPropFloat("WalkSpeed");
        float fWalkSpeedAdd = UnitObject.DataObject.QueryPropFloat("WalkSpeedAdd");
        // SpeedAdd is boosted speed over base speed, for example WalkSpeed 4 and WalkSpeedAdd 2
        // give 1 + 2 / 4 = 1.5. A bonus near zero writes exactly 1 and skips the division.
        if (Mathf.Approximately(fWalkSpeedAdd, 0.0f))
        {
            animator.SetFloat("SpeedAdd", 1.0f);
        }
        else
        {
            animator.SetFloat("SpeedAdd", (1.0f + fWalkSpeedAdd / fWalkSpeed));
        }
    }
}
