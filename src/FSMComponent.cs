/*
 * Keeps one current state object per unit and drives it. EnterState destroys the old state, builds
 * the new one from its string id, gives it the unit and enters it with the unit's animator.
 * OnUpdate forwards each tick to the state's Excute, and the query methods compare the current
 * state's id. UnitObject must be set before EnterState, and Clear destroys the state and detaches
 * the unit.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class FSMComponent : MonoBehaviour
{
    public IUnitObject UnitObject { get; set; }

    private IFSMState mState;

    public void Init()
    {
        mState = null;
    }

    public bool InSkillMovingState()
    {
        if (mState == null)
        {
            return false;
        }

        if (mState.FSMSTATE == FSMDefine.FSMSTATE_ATTACK ||
            mState.FSMSTATE == FSMDefine.FSMSTATE_SKILL)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// With no state yet, the unit counts as not fighting, so this returns true while
    /// InSkillMovingState returns false.
    /// </summary>
    public bool InNotFightingState()
    {
        if (mState == null)
        {
            return true;
        }

        if (mState.FSMSTATE == FSMDefine.FSMSTATE_IDLE ||
            mState.FSMSTATE == FSMDefine.FSMSTATE_RUN ||
            mState.FSMSTATE == FSMDefine.FSMSTATE_CS)
        {
            return true;
        }

        return false;
    }

    public bool InState(string state)
    {
        if (mState != null && mState.FSMSTATE == state)
        {
            return true;
        }
        return false;
    }

    public void EnterState(string state)
    {
        if (UnitObject.AnimatorComponent == null)
        {
            return;
        }

        if (mState != null)
        {
            mState.Destroy();
            mState = null;
        }

        var s = IFSMState.CreateIFSMState(state);
        mState = s;
        mState.UnitObject = UnitObject;
        mState.EnterState(UnitObject.AnimatorComponent.mAnimator);
    }

    public void OnUpdate()
    {
        if (mState != null)
        {
            mState.Excute();
        }
    }

    public void Clear()
    {
        if (mState != null)
        {
            mState.Destroy();
            mState = null;
        }
        UnitObject = null;
    }
}
