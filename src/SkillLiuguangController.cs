/*
 * Resets the upgrade effect trigger when its animation state ends.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class SkillLiuguangController : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Zeroing it stops the state from being entered again.
        animator.SetInteger("UI_JN_UpgradeLiuguang", 0);
    }
}
