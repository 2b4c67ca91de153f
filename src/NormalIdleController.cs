/*
 * Puts the unit into FSMSTATE_IDLE when the normal-idle animation starts. For non-NPC units it
 * clears the run, stop and idle flags. For roles it zeroes the skill component's RemoteStep, and
 * it restores the head point's local position. On exit it clears the NormalIdle flag.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class NormalIdleController : StateMachineBehaviour
{
    /// <summary>
    /// Cached on first entry from the AnimatorComponent; while it is null, every unit-based step is
    /// skipped.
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
            UnitObject.FSMComponent.EnterState("FSMSTATE_IDLE");
        }

        // NPCs keep their animator flags; only other units have them cleared here.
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
        // Resetting RemoteStep applies only to the player's role.
        if (UnitObject != null && UnitObject is RoleObject && UnitObject.SkillComponent != null)
        {
            UnitObject.SkillComponent.RemoteStep = 0;
        }

        // Restores the head point to its stored local offset, which other animations may have
        // moved.
        if (UnitObject != null && UnitObject.HeadPoint != null)
        {
            UnitObject.HeadPoint.localPosition = UnitObject.HeadPointLocalPos;
        }
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        if (UnitObject != null && UnitObject.DataObject != null && UnitObject.AnimatorComponent)
        {
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The flag is cleared only if layer 0 has a NormalIdle state.
        if (animator.HasState(0, ActionDefine.Action_NormalIdle))
        {
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
        }
    }
}
