/*
 * Keeps a unit's game logic in step with the animator's idle state. On entry it finds the owning
 * unit and fires its arrow-attack command event. It then moves the FSM to FSMSTATE_IDLE, clears
 * run and idle flags for non-NPC units, and sends a stop to the server for the player's role. On
 * exit it clears the Idle flag and resets the idle index.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class IdleController : StateMachineBehaviour
{
    /// <summary>
    /// Cached on the first state entry from the AnimatorComponent on the animator's GameObject;
    /// while it stays null, every unit-based step below is skipped.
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
            if (UnitObject.SkillComponent != null)
            {
                UnitObject.SkillComponent.OnArrowAttackCommandEvent();
            }

            // Whether or not the unit is an arrow unit or is run-attacking, the FSM ends up in
            // FSMSTATE_IDLE.
            if (UnitObject.mIsArrow)
            {
                if (!UnitObject.AnimatorComponent.isRunAttack)
                {
                    UnitObject.FSMComponent.EnterState("FSMSTATE_IDLE");
                }
                else
                {
                    UnitObject.FSMComponent.EnterState("FSMSTATE_IDLE");
                }
            }
            else
            {
                UnitObject.FSMComponent.EnterState("FSMSTATE_IDLE");
            }

        }


        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            animator.SetBool(ActionDefine.Action_RunStop, false);
            animator.SetBool(ActionDefine.Action_FightRunStop, false);

            animator.SetBool(ActionDefine.Action_Idle, false);
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
            animator.SetBool(ActionDefine.Action_CS, false);
        }

        // Non-role units still pathfinding are switched straight back to the run animation.
        if (UnitObject != null && !(UnitObject is RoleObject) && UnitObject.IsFindingPath)
        {
            UnitObject.AnimatorComponent.PlayRun();
        }
        
        // Only the player's role reports the idle action and stops to the server.
        if (UnitObject != null && UnitObject is RoleObject)
        {
            GameCommand.SendActionName("Idle", layerIndex);

            RoleControlManager.Instance.SendStop2Server();
        }

        if(UnitObject != null && UnitObject.HeadPoint != null)
        {
            UnitObject.HeadPoint.localPosition = UnitObject.HeadPointLocalPos;
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (animator.HasState(0, ActionDefine.Action_Idle))
        {
            animator.SetBool(ActionDefine.Action_Idle, false);
        }

        // The idle index is reset for every non-NPC unit, including roles.
        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            UnitObject.AnimatorComponent.ResetIdleIndex();
        }
    }
}
