/*
 * Links the run animation to movement speed. On entry it moves the FSM to FSMSTATE_RUN, clears
 * idle and stop flags for non-NPC units, and zeroes the role's RemoteStep. On each frame it scales
 * animator speed by the unit's run-speed bonus. On exit it clears the run flags and restores a
 * speed of 1.
 */
using UnityEngine;
using UnityEngine.Animations;
using XLua;

[Hotfix]
public class RunController : StateMachineBehaviour
{
    /// <summary>
    /// Cached on first entry; every later step checks it for null.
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
            UnitObject.FSMComponent.EnterState("FSMSTATE_RUN");
        }

        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            animator.SetBool(ActionDefine.Action_Idle, false);
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
            animator.SetBool(ActionDefine.Action_CS, false);

            animator.SetBool(ActionDefine.Action_RunStop, false);
            animator.SetBool(ActionDefine.Action_FightRunStop, false);

        }
        if (UnitObject != null && UnitObject is RoleObject && UnitObject.SkillComponent != null)
        {
            UnitObject.SkillComponent.RemoteStep = 0;
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (animator.HasState(0, ActionDefine.Action_Run))
        {
            animator.SetBool(ActionDefine.Action_Run, false);
        }

        if (animator.HasState(0, ActionDefine.Action_FightRun))
        {
            animator.SetBool(ActionDefine.Action_FightRun, false);
        }

        // Resets the playback speed that OnStateUpdate may have scaled while running.
        if (UnitObject != null && UnitObject.DataObject != null && UnitObject.AnimatorComponent)
        {
            UnitObject.AnimatorComponent.AnimatorSpeed = 1f;
        }
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        // Frames are skipped for units without data.
        if (UnitObject == null || UnitObject.DataObject == null || animator == null)
        {
            return;
        }
        // Among NPCs, only the NormalNpc, EventNpc and SkillNpc scripts get speed scaling; other
        // NPCs keep their current animator speed.
        if (UnitObject is NpcObject)
        {
            if (UnitObject.Script != "NormalNpc" && UnitObject.Script != "EventNpc" && UnitObject.Script != "SkillNpc")
            {
                return;
            }
        }

        float runSpeed = UnitObject.DataObject.QueryPropFloat("RunSpeed");
        float runSpeedAdd = UnitObject.DataObject.QueryPropFloat("RunSpeedAdd");

        // With no bonus, the speed is pinned at exactly 1 rather than computed.
        if (Mathf.Approximately(runSpeedAdd, 0f))
        {
            if (UnitObject != null && UnitObject.DataObject != null && UnitObject.AnimatorComponent)
            {
                UnitObject.AnimatorComponent.AnimatorSpeed = 1.0f;
            }
        }
        else
        {
            if (UnitObject != null && UnitObject.DataObject != null && UnitObject.AnimatorComponent)
            {
                // Speed is the ratio of boosted speed to base speed: for example, RunSpeed 5 with
                // RunSpeedAdd 1 gives 6 / 5 = 1.2, so the legs cycle 20% faster.
                UnitObject.AnimatorComponent.AnimatorSpeed = (runSpeed + runSpeedAdd) / runSpeed;
            }

        }
    }

    /// <summary>
    /// This playable-aware overload only forwards to the base class; the run flags and speed reset
    /// are handled by the three-argument overload.
    /// </summary>
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorControllerPlayable controller)
    {
        base.OnStateExit(animator, stateInfo, layerIndex, controller);
    }
}
