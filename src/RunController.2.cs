using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every callback below has an empty body, so the animator calling them changes nothing; the Lua
/// wrapper exposes these same names, including both OnStateExit overloads.
/// </summary>
public class RunController : StateMachineBehaviour
{
    #region  动画状态方法 
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, UnityEngine.Animations.AnimatorControllerPlayable playable)
    {
    }

    // OnStateUpdate is called right after Animator.OnAnimatorMove()
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
    #endregion
}
