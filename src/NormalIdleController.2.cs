/*
 * Asks QualitySystem to pause the character's animation when the state is entered, then asks it to
 * recover on each update and on exit.
 */
using UnityEngine;

public class NormalIdleController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
        QualitySystem.Instance.CharacterAnimPause(animator);
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // This runs on every frame the state stays active, not just once.
        QualitySystem.Instance.CharacterAnimRecover(animator);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        QualitySystem.Instance.CharacterAnimRecover(animator);
    }
}
