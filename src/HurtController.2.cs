/*
 * Animator state behaviour that Lua can reach, with state enter and exit callbacks that run no
 * code.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.AI;
using UnityEngine.UI;

[XLua.LuaCallCSharp]
public class HurtController : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int i)
    {
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int i)
    {
    }
}
