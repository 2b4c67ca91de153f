/*
 * Holds the per-state objects of a unit's animation state machine, plus a lazily built voice
 * engine accessor. IFSMState keeps the unit, the state name and the Animator, and CreateIFSMState
 * turns a state-name string into the matching subclass and stamps that name on it. In the state
 * classes shown, EnterState first runs the base method to store the Animator, stops if no unit is
 * attached, and for units that are not NpcObject sets a group of Animator bool parameters to
 * false. GetEngine builds the engine on its first call and initializes the Android-side engine
 * with the application context and current activity.
 */
using UnityEngine;

using XLua;

using System.Collections.Generic;

[Hotfix]
[LuaCallCSharp]
public class FSMStateHurt : IFSMState
{
    public FSMStateHurt()
    {
    }

    public override void EnterState(Animator anim)
    {
        // The base call must come first, because it stores the Animator that the SetBool calls
        // below read through mAnimator.
        base.EnterState(anim);
        if (UnitObject == null)
            return;
        // Entering the hurt state tells the unit's skill component that its skill movement is
        // complete, before any Animator flags are cleared.
        UnitObject.SkillComponent.OnSkillMovementCompleteCallback();

        // NpcObject units keep their Animator bools exactly as they were; only other unit types
        // have these flags cleared.
        if (!(UnitObject is NpcObject))
        {

            // Clearing the run, stop, idle and CS flags means none of them is still set from the
            // state the unit is leaving.
            mAnimator.SetBool(ActionDefine.Action_Run, false);
            mAnimator.SetBool(ActionDefine.Action_FightRun, false);
            mAnimator.SetBool(ActionDefine.Action_RunStop, false);
            mAnimator.SetBool(ActionDefine.Action_FightRunStop, false);
            mAnimator.SetBool(ActionDefine.Action_Idle, false);
            mAnimator.SetBool(ActionDefine.Action_NormalIdle, false);
            mAnimator.SetBool(ActionDefine.Action_CS, false);
        }
    }

	public override void ExitState ()
	{
        base.ExitState();
	}

	public override void Excute ()
	{
		// Only forwards to the base method, which does nothing, so this state has no per-frame
		// work of its own.
		base.Excute();
	}

    public override void Destroy()
    {
        base.Destroy();
    }
}

namespace gcloud_voice
{
	class GCloudVoice {
		/// <summary>
		/// Cached engine shared by every caller; it stays null until the first GetEngine call and
		/// is never reset here.
		/// </summary>
		private static IGCloudVoice instance = null;
		public static IGCloudVoice GetEngine() {
			if (instance == null ) {
				// The managed engine is created and cached before the Java-side setup runs, so a
				// later call skips the setup and returns this same instance.
				instance = new GCloudVoiceEngine();

				// Reads the current Unity activity through the Java bridge, so this path needs the
				// Android runtime.
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
				AndroidJavaObject context = activity.Call<AndroidJavaObject>("getApplicationContext");

				AndroidJavaClass cls_GCloudVoiceEngine = new AndroidJavaClass("com.tencent.gcloud.voice.GCloudVoiceEngine");
				// Gets the Java-side engine from its static getInstance method, then init receives
				// both the application context and the activity.
				AndroidJavaObject voiceEngine = cls_GCloudVoiceEngine.CallStatic<AndroidJavaObject>("getInstance");
				voiceEngine.Call<int>("init", context, activity);
			}
			return instance;
		}
	}
}

[Hotfix]
[LuaCallCSharp]
public class FSMStateRun : IFSMState
{
    public FSMStateRun()
    {
    }

    public override void EnterState(Animator anim)
    {
        base.EnterState(anim);
        if (UnitObject == null)
            return;
        // Run leaves the run flags alone and clears only the idle, CS and stop flags.
        if (!(UnitObject is NpcObject))
        {

            mAnimator.SetBool(ActionDefine.Action_Idle, false);
            mAnimator.SetBool(ActionDefine.Action_NormalIdle, false);
            mAnimator.SetBool(ActionDefine.Action_CS, false);
            mAnimator.SetBool(ActionDefine.Action_RunStop, false);
            mAnimator.SetBool(ActionDefine.Action_FightRunStop, false);
        }
    }

	public override void ExitState ()
	{
        base.ExitState();
	}

	public override void Excute ()
	{
		base.Excute();
	}

    public override void Destroy()
    {
        base.Destroy();
    }
}

[Hotfix]
[LuaCallCSharp]
public class FSMStateIdle : IFSMState
{
    public FSMStateIdle()
    {
    }

    public override void EnterState(Animator anim)
    {
        base.EnterState(anim);
        if (UnitObject == null)
            return;
        if (!(UnitObject is NpcObject))
        {

            // This clears the idle flags as well, the same set that the hurt and skill states
            // clear.
            mAnimator.SetBool(ActionDefine.Action_Run, false);
            mAnimator.SetBool(ActionDefine.Action_FightRun, false);
            mAnimator.SetBool(ActionDefine.Action_RunStop, false);
            mAnimator.SetBool(ActionDefine.Action_FightRunStop, false);
            mAnimator.SetBool(ActionDefine.Action_Idle, false);
            mAnimator.SetBool(ActionDefine.Action_NormalIdle, false);
            mAnimator.SetBool(ActionDefine.Action_CS, false);
        }
    }

	public override void ExitState ()
	{
		base.ExitState();
	}

	public override void Excute ()
	{
		base.Excute();
	}

    public override void Destroy()
    {
        base.Destroy();
    }
}

[Hotfix]
[LuaCallCSharp]
public class FSMStateSkill : IFSMState
{
    public FSMStateSkill()
    {
    }

    public override void EnterState(Animator anim)
    {
        base.EnterState(anim);
        if (UnitObject == null)
            return;
        if (!(UnitObject is NpcObject))
        {

            mAnimator.SetBool(ActionDefine.Action_Run, false);
            mAnimator.SetBool(ActionDefine.Action_FightRun, false);
            mAnimator.SetBool(ActionDefine.Action_RunStop, false);
            mAnimator.SetBool(ActionDefine.Action_FightRunStop, false);
            mAnimator.SetBool(ActionDefine.Action_Idle, false);
            mAnimator.SetBool(ActionDefine.Action_NormalIdle, false);
            mAnimator.SetBool(ActionDefine.Action_CS, false);
        }
    }

	public override void ExitState ()
	{
		base.ExitState();
	}

	public override void Excute ()
	{
		base.Excute();
	}

    public override void Destroy()
    {
        base.Destroy();
    }
}

public class FSMStateJump : IFSMState
{
    public FSMStateJump()
    {
    }
    public override void EnterState(Animator anim)
    {
        base.EnterState(anim);
        if (UnitObject == null)
            return;
        // Unlike the other states shown, jump leaves Action_CS as it is and clears only the run,
        // stop and idle flags.
        if (!(UnitObject is NpcObject))
        {

            mAnimator.SetBool(ActionDefine.Action_Run, false);
            mAnimator.SetBool(ActionDefine.Action_FightRun, false);
            mAnimator.SetBool(ActionDefine.Action_RunStop, false);
            mAnimator.SetBool(ActionDefine.Action_FightRunStop, false);
            mAnimator.SetBool(ActionDefine.Action_Idle, false);
            mAnimator.SetBool(ActionDefine.Action_NormalIdle, false);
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
}

[Hotfix]
[LuaCallCSharp]
public class IFSMState
{
    /// <summary>
    /// The unit this state drives; EnterState in the subclasses returns early while it is null.
    /// </summary>
    private IUnitObject mUnitObject;
    public IUnitObject UnitObject
    {
        get
        {
            return this.mUnitObject;
        }
        set
        {
            this.mUnitObject = value;
        }
    }

    private string mFSMSTATE;
    public string FSMSTATE
    {
        get
        {
            return this.mFSMSTATE;
        }
        set
        {
            this.mFSMSTATE = value;
        }
    }

    /// <summary>
    /// Set on each EnterState call, so a state entered again with another Animator uses the new
    /// one.
    /// </summary>
    protected Animator mAnimator;
    /// <summary>
    /// Static, so one dictionary slot is shared by every state object.
    /// </summary>
    private static Dictionary<string, int> mAnim;

    public virtual void EnterState(Animator anim)
    {
        this.mAnimator = anim;
    }

	public virtual void ExitState()
	{

	}

    public virtual void Excute()
    {

    }

    public virtual void Destroy()
    {
        // Clears both references so the state no longer holds the Animator or the unit after it is
        // destroyed.
        mAnimator = null;
        UnitObject = null;
    }

    /// <summary>
    /// Maps the state-name string to a new instance of the matching subclass. For example,
    /// "FSMSTATE_RUN" gives an FSMStateRun whose FSMSTATE is "FSMSTATE_RUN".
    /// </summary>
    public static IFSMState CreateIFSMState(string state)
    {
        IFSMState fsm = null;
        switch (state)
        {
            case "FSMSTATE_IDLE":
                {
                    fsm = new FSMStateIdle();
                    break;
                }
            case "FSMSTATE_RUN":
                {
                    fsm = new FSMStateRun();
                    break;
                }
            case "FSMSTATE_ACT":
                {
                    fsm = new FSMStateAct();
                    break;
                }
			case "FSMSTATE_CS":
				{
					fsm = new FSMStateCS();
					break;
				}
            case "FSMSTATE_ATTACK":
                {
                    fsm = new FSMStateAttack();
                    break;
                }
            case "FSMSTATE_SKILL":
                {
                    fsm = new FSMStateSkill();
                    break;
                }
            case "FSMSTATE_HURT":
                {
                    fsm = new FSMStateHurt();
                    break;
                }
            case "FSMSTATE_BUFF":
                {
                    fsm = new FSMStateBuff();
                    break;
                }
            case "FSMSTATE_JUMP":
                {
                    fsm = new FSMStateJump();
                    break;
                }
        }
        // Stores the requested key on the new state, so callers can read back which name created
        // it.
        fsm.FSMSTATE = state;
        return fsm;
    }
}
