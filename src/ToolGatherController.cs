/*
 * Shows a gathering tool while a gather animation plays and removes it when the state ends.
 */
using UnityEngine;
using XLua;

public class ToolGatherController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The unit is looked up from the animator upward, and its LiveComponent is searched for
        // among the unit's children.
        IUnitObject unitObject = animator.GetComponentInParent<IUnitObject>();
        if (unitObject != null)
        {
            LiveComponent liveComponent = unitObject.gameObject.GetComponentInChildren<LiveComponent>();
            // The state is matched by its short-name hash; this request is sent on every frame the
            // state plays, and states that match neither name create no tool.
            if (stateInfo.shortNameHash == Animator.StringToHash("collect4"))
            {
                liveComponent.OnCreateLiveTool("CT");
            }
            else if (stateInfo.shortNameHash == Animator.StringToHash("fishing") || stateInfo.shortNameHash == Animator.StringToHash("fishingLoop") || stateInfo.shortNameHash == Animator.StringToHash("fishingEnd"))
            {
                liveComponent.OnCreateLiveTool("YUGAN");
            }
        }
    }

    /// <summary>
    /// StopGather is sent on exit from any state this behaviour is attached to.
    /// </summary>
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        IUnitObject unitObject = animator.GetComponentInParent<IUnitObject>();
        if (unitObject != null)
        {
            LiveComponent liveComponent = unitObject.gameObject.GetComponentInChildren<LiveComponent>();
            liveComponent.OnCreateLiveTool("StopGather");
        }
    }
}
