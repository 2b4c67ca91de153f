/*
 * Marks the unit as being in FSMSTATE_SKILL when a skill animation starts. For non-NPC units it
 * also clears every run, stop and idle flag so the skill is not interrupted by those transitions.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class SkillController : StateMachineBehaviour
{
    /// <summary>
    /// Resolved once, on first entry, from the AnimatorComponent on the same GameObject.
    /// </summary>
    private IUnitObject UnitObject = null;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject == null && animator.GetComponent<AnimatorComponent>() != null)
        {
            UnitObject = animator.GetComponent<AnimatorComponent>().UnitObject;
        }

        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            UnitObject.FSMComponent.EnterState("FSMSTATE_SKILL");
        }
        // NPC animator flags are left untouched.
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
    }
}
