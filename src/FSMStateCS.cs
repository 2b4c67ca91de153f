/*
 * CS state that runs the base setup on entry and then, for a unit that is set and is not an NPC,
 * clears the run, run-stop and idle flags. Unlike the other states, it leaves Action_CS untouched.
 * Update, exit and destroy only defer to the base state.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FSMStateCS : IFSMState
{
#region API
    public override void EnterState(Animator anim)
    {
        base.EnterState(anim);
        if (UnitObject != null && !(UnitObject is NpcObject))
        {
            mAnimator.SetBool(ActionDefine.Action_Run , false);
            mAnimator.SetBool(ActionDefine.Action_FightRun , false);
            mAnimator.SetBool(ActionDefine.Action_RunStop , false);
            mAnimator.SetBool(ActionDefine.Action_FightRunStop , false);
            mAnimator.SetBool(ActionDefine.Action_Idle , false);
            mAnimator.SetBool(ActionDefine.Action_NormalIdle , false);
        }
    }
    
    public override void ExitState()
    {
        base.ExitState();
    }

    public override void Excute()
    {
        base.Excute();
    }
    
    public override void Destroy()
    {
        base.Destroy();
    }
#endregion
}
