/*
 * Animator state behaviour that, on entering its state, links the animator to its unit, puts the
 * unit's FSM into the act state and clears the locomotion and idle parameters.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ActController : StateMachineBehaviour
{
    private IUnitObject UnitObject;
    
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The unit is fetched once and cached for later entries; without an AnimatorComponent it
        // stays null and all later steps are skipped.
        if(UnitObject == null && animator.GetComponent<AnimatorComponent>() != null)
        {
            UnitObject = animator.GetComponent<AnimatorComponent>().UnitObject;
        }

        if (UnitObject != null && UnitObject.FSMComponent != null)
        {
            UnitObject.FSMComponent.EnterState("FSMSTATE_ACT");
        }

        // NPC animators are skipped; for other units each run, stop, idle and CS bool is cleared
        // and Warning is reset to 0.
        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            //设置Action状态
            animator.SetBool(ActionDefine.Action_Run, false);
            animator.SetBool(ActionDefine.Action_FightRun, false);
            animator.SetBool(ActionDefine.Action_RunStop, false);
            animator.SetBool(ActionDefine.Action_FightRunStop, false);
            animator.SetBool(ActionDefine.Action_Idle, false);
            animator.SetBool(ActionDefine.Action_NormalIdle, false);
            animator.SetBool(ActionDefine.Action_CS, false);
            animator.SetInteger(ActionDefine.Action_Warning, 0);
        }
    }


    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        
    }
}
