/*
 * Makes the unit's head point follow the animated head bone while this state plays. On entry it
 * looks up the Bip001_Head bone under the unit's model. Each update places the head point 0.5
 * above that bone, and on exit it restores the saved local position.
 */
using UnityEngine;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class HeadPointController : StateMachineBehaviour
{
    IUnitObject UnitObject;
    /// <summary>
    /// This is looked up again on every entry. It keeps the bone from the last entry when no unit
    /// was found.
    /// </summary>
    Transform HeadBip;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject == null)
        {
            if (animator.GetComponent<AnimatorComponent>() != null)
            {
                UnitObject = animator.GetComponent<AnimatorComponent>().UnitObject;
            }
        }

        if (UnitObject != null)
        {
            HeadBip = GameDefine.GetModelPoint(UnitObject.ModelObject.transform, GameDefine.ModelPoint.ModelPoint_Bip001_Head);
        }
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        if (HeadBip != null && UnitObject != null)
        {
            // Only the bone's height is used, with X and Z fixed at 0, for example a head bone at
            // local y 1.2 puts the head point at (0, 1.7, 0).
            UnitObject.HeadPoint.localPosition = new Vector3(0, HeadBip.localPosition.y + 0.5f, 0);
        }
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (UnitObject != null)
        {
            UnitObject.HeadPoint.localPosition = UnitObject.HeadPointLocalPos; // 重新设置headpoint的本地坐标
        }
    }
}
