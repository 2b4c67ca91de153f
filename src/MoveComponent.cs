/*
 * Drives one game unit's motion each frame: straight walks split into sub-points, following a
 * nav-mesh path waypoint by waypoint, and one- or two-stage jumps and falls under constant
 * gravity. When the unit has a CharacterController it moves through that controller; otherwise it
 * sets the position and snaps it to ground height. Callers start motion with Move,
 * SetFindPathMove, StartJump or OtherJump, and an outside caller runs UpdateMove once per frame,
 * which hands off to the private Move step or to UpdateJump/UpdateOtherJump. Remaining waypoints
 * live in mFindingPaths and the current segment's sub-points live in mMovePosList, indexed by
 * mCurMovePosIndex. Apart from the constructor, which runs its bridge after setting defaults, each
 * method and accessor first checks its static XLua DelegateBridge and, when one is set, passes the
 * whole call to it and returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using XLua;
using UnityEngine.AI;

/// <summary>
/// These attributes let XLua swap members for Lua code through the static bridges declared below,
/// and let Lua scripts call this type.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class MoveComponent : MonoBehaviour
{
	/// <summary>
	/// Backing store for UnitObject. Nearly every method reads the unit's position, rotation,
	/// animator and flags through it, so it must be assigned before Initialize or UpdateMove runs;
	/// Clear sets it back to null.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IUnitObject aux;
    /// <summary>
    /// Backs mSpeed, the distance per second used by the walking step: step = direction /
    /// targetFrameRate * mSpeed, so speed 6 at 30 fps moves 0.2 per frame.
    /// </summary>
    [SerializeField]
    public float _speed = 1.0F;
    //缓存速度值需要使用
    [SerializeField]
    private float _lastSpeed = 4.5f;

    private NavMeshAgent mAgent = null;
    /// <summary>
    /// Origin of the current straight move. Its y is moved to the target's height, and later to the
    /// unit's height, so distances measured from it ignore vertical change.
    /// </summary>
    private Vector3 start = Vector3.zero;
    /// <summary>
    /// Destination of the current straight move. ClearPath, StopAutoMoveDead and FindPathMove reset
    /// it to the unit's current position.
    /// </summary>
    private Vector3 target = Vector3.zero;
    private Vector3 step = Vector3.zero;
    private Vector3 normalStep;
    /// <summary>
    /// Length from start to target, set by the four-argument Move; the walking step compares the
    /// distance travelled with it to detect the end of the segment.
    /// </summary>
    private float distance = 0;
    /// <summary>
    /// Index into mMovePosList of the sub-point being walked toward. It starts at 1 because entry 0
    /// is the start point, and the walking step reads entry index-1 as the segment's origin.
    /// </summary>
    private int mCurMovePosIndex = 1;
    /// <summary>
    /// When set, facing blends toward targetRotation by the fixed RotateXZLerpValue instead of the
    /// role's own lerp factor; the walking step also reuses 0.05 as the minimum movement before a
    /// position report is sent.
    /// </summary>
    private bool rotateXz = false;
    private const float RotateXZLerpValue = 0.05f;
    /// <summary>
    /// Path request stored by SetFindPathMove. CheckFindPathMove starts it once the animator allows
    /// it and then nulls it, so each request runs at most once.
    /// </summary>
    private FindingPathMoveData mFindingPathMoveData = null;
    private float moveDistance;
    /// <summary>
    /// Horizontal length of the current sub-segment, compared with progress to advance
    /// mCurMovePosIndex.
    /// </summary>
    private float pieceDistance;
    /// <summary>
    /// A two-point nav path is shortened by this much (0.5) so the unit stops short of the
    /// destination.
    /// </summary>
    private float stopDistance;
    /// <summary>
    /// FindPathMove ends auto-movement at once, without planning, when the target is within this
    /// distance (1).
    /// </summary>
    private float ReachDistance;
    /// <summary>
    /// Sub-points of the current straight move, built by GetTowPosSectionPoint as start, optional
    /// one-unit steps, then end.
    /// </summary>
    private List<Vector3> mMovePosList;
    /// <summary>
    /// Waypoints still to visit on the current nav path. The walking step removes entry 0 each time
    /// it starts walking toward it.
    /// </summary>
    private List<Vector3> mFindingPaths;
    /// <summary>
    /// Queue read oldest-first by PopMotion.
    /// </summary>
    private List<MotionData> mMotionList;

    /// <summary>
    /// True while jumping or falling. UpdateMove then runs the jump update instead of walking, and
    /// FindPathMove refuses to start.
    /// </summary>
    public bool mIsFly;
    /// <summary>
    /// Called with bPlayMove when a straight move starts and with false when ClearPath runs with
    /// invoke set.
    /// </summary>
    public MoveListener moveListener;
    public BreakPathListener breakPathListener;
    public PathStartPointListener pathStartPointListener;
    /// <summary>
    /// The three path listeners of these C# types are bound by AddFindingPath to the private
    /// Finding* handlers below and nulled by Clear; the Lua and unit listeners are assigned from
    /// outside.
    /// </summary>
    public PathNextPointListener pathNextPointListener;
    public PathInterruptedListener pathInterruptedListener;
    public PathEndListener pathEndListener;
    public LuaPathEndListener luaPathEndListener;
    public LuaPathNextListener luaPathNextListener;
    public LuaOnPathFindEndListener luaPathFindEndListener;
    public LuaBreakPathListener luaBreakPathListener;
    public UnitBreakPathListener unitBreakPathListener;
    public UnitPathEndListener unitPathEndListener;

    /// <summary>
    /// Scratch values for GetTowPosSectionPoint: the step length and the running point positions.
    /// </summary>
    private float normalDistance;
    private Vector3 nextPos;
    private Vector3 nextPoint;

    /// <summary>
    /// One bridge per member; Hotfix0_Move, Hotfix1_Move and Hotfix2_Move belong to the
    /// four-argument, parameterless and single-vector Move overloads respectively.
    /// </summary>
    private static XLua.DelegateBridge _c__Hotfix0_ctor;
    private static XLua.DelegateBridge __Hotfix0_set_UnitObject;
    private static XLua.DelegateBridge __Hotfix0_get_UnitObject;
    private static XLua.DelegateBridge __Hotfix0_get_IsAnimatorMoving;
    private static XLua.DelegateBridge __Hotfix0_set_IsAnimatorMoving;
    private static XLua.DelegateBridge __Hotfix0_get_IsMoving;
    private static XLua.DelegateBridge __Hotfix0_set_IsMoving;
    private static XLua.DelegateBridge __Hotfix0_get_mSpeed;
    private static XLua.DelegateBridge __Hotfix0_set_mSpeed;
    private static XLua.DelegateBridge __Hotfix0_get_mLastSpeed;
    private static XLua.DelegateBridge __Hotfix0_set_mLastSpeed;
    private static XLua.DelegateBridge __Hotfix0_get_CharacterCtrl;
    private static XLua.DelegateBridge __Hotfix0_set_CharacterCtrl;
    private static XLua.DelegateBridge __Hotfix0_get_CharacterEnabled;
    private static XLua.DelegateBridge __Hotfix0_set_CharacterEnabled;
    private static XLua.DelegateBridge __Hotfix0_get_FindingPaths;
    private static XLua.DelegateBridge __Hotfix0_Initialize;
    private static XLua.DelegateBridge __Hotfix0_SetStepOffset;
    private static XLua.DelegateBridge __Hotfix0_OnApplayGravity;
    private static XLua.DelegateBridge __Hotfix0_AddFindingPath;
    private static XLua.DelegateBridge __Hotfix0_OnControllerColliderHit;
    private static XLua.DelegateBridge __Hotfix0_OnUpdate;
    private static XLua.DelegateBridge __Hotfix0_Move;
    private static XLua.DelegateBridge __Hotfix0_FindPathMove;
    private static XLua.DelegateBridge __Hotfix0_GetAround8Point;
    private static XLua.DelegateBridge __Hotfix0_OnDelayCallFastRun;
    private static XLua.DelegateBridge __Hotfix0_OnPathFindBreak;
    private static XLua.DelegateBridge __Hotfix0_OnPathFindEnd;
    private static XLua.DelegateBridge __Hotfix0_OnLocation;
    private static XLua.DelegateBridge __Hotfix0_UpdateMove;
    private static XLua.DelegateBridge __Hotfix0_TryJump;
    private static XLua.DelegateBridge __Hotfix0_UpdateOtherJump;
    private static XLua.DelegateBridge __Hotfix0_StartOtherDown;
    private static XLua.DelegateBridge __Hotfix0_StartOtherJump;
    private static XLua.DelegateBridge __Hotfix0_SetOtherJumpTo;
    private static XLua.DelegateBridge __Hotfix0_OtherJump;
    private static XLua.DelegateBridge __Hotfix0_UpdateJump;
    private static XLua.DelegateBridge __Hotfix0_TimerCallBack;
    private static XLua.DelegateBridge __Hotfix0_StopJump;
    private static XLua.DelegateBridge __Hotfix0_ResetJump;
    private static XLua.DelegateBridge __Hotfix0_DistanceS;
    private static XLua.DelegateBridge __Hotfix0_SpeedVt;
    private static XLua.DelegateBridge __Hotfix0_StartJump;
    private static XLua.DelegateBridge __Hotfix0_SendCustomSpeedToServer;
    private static XLua.DelegateBridge __Hotfix0_sendPosToServer;
    private static XLua.DelegateBridge __Hotfix1_Move;
    private static XLua.DelegateBridge __Hotfix0_CheckFindPathMove;
    private static XLua.DelegateBridge __Hotfix0_TryMove;
    private static XLua.DelegateBridge __Hotfix0_Sign;
    private static XLua.DelegateBridge __Hotfix0_SetFindPathMove;
    private static XLua.DelegateBridge __Hotfix0_PopMotion;
    private static XLua.DelegateBridge __Hotfix0_FindingPathEndListener;
    private static XLua.DelegateBridge __Hotfix0_FindingPathInterruptedListener;
    private static XLua.DelegateBridge __Hotfix0_FindingPathNextPointListener;
    private static XLua.DelegateBridge __Hotfix0_ClearPath;
    private static XLua.DelegateBridge __Hotfix0_ClearPathPoint;
    private static XLua.DelegateBridge __Hotfix0_Clear;
    private static XLua.DelegateBridge __Hotfix0_StopAutoMoveDead;
    private static XLua.DelegateBridge __Hotfix0_DirectMove;
    private static XLua.DelegateBridge __Hotfix2_Move;
    private static XLua.DelegateBridge __Hotfix0_PustMotion;
    private static XLua.DelegateBridge __Hotfix0_StopAutoMove;
    private static XLua.DelegateBridge __Hotfix0_StopAutoMoveAndClearData;
    private static XLua.DelegateBridge __Hotfix0_GetTowPosSectionPoint;
    private static XLua.DelegateBridge __Hotfix0_IsPathFindSamePoint;
    private static XLua.DelegateBridge __Hotfix0_ChangeMoveSpeed;

    /// <summary>
    /// The unit this component moves; the getter and setter only read and write aux when no bridge
    /// is set.
    /// </summary>
    public IUnitObject UnitObject
	{
		get {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_UnitObject;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp54(this);
			}
			return this.aux;
		}
		set {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_UnitObject;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp55(this, value);
				return;
			}
			this.aux = value;
		}
	}

    /// <summary>
    /// Stored on the unit rather than here, so other components reading the unit see the same flag.
    /// </summary>
    public bool IsAnimatorMoving
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_IsAnimatorMoving;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp64(this);
			}
			return UnitObject.IsAnimatorMoving;
        }

        set
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_IsAnimatorMoving;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp51(this,value);
				return;
			}
			UnitObject.IsAnimatorMoving = value;
        }
    }

    /// <summary>
    /// Also stored on the unit. The four-argument Move sets it true; StopAutoMove, StopAutoMoveDead
    /// and an empty path set it false.
    /// </summary>
    public bool IsMoving
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_IsMoving;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp64(this);
			}
			return UnitObject.IsMoving;
        }
        set
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_IsMoving;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp51(this,value);
				return;
			}
			UnitObject.IsMoving = value;
        }
    }

    /// <summary>
    /// Current walking speed. OnPathFindEnd and the waypoint hand-off in the walking step reuse it
    /// for every later waypoint of a path.
    /// </summary>
    public float mSpeed
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_mSpeed;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp460(this);
			}
			return _speed;
        }
        set
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_mSpeed;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp461(this,value);
				return;
			}
			_speed = value;
        }
    }

    public float mLastSpeed
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_mLastSpeed;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp460(this);
			}
			return _lastSpeed;
        }
        set
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_mLastSpeed;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp461(this,value);
				return;
			}
			_lastSpeed = value;
        }
    }

    /// <summary>
    /// The setter is private; Clear uses it to drop the controller after destroying it.
    /// </summary>
    public CharacterController CharacterCtrl
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_CharacterCtrl;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp499(this);
			}
			return mCharacterCtrl;
        }
        private set
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_CharacterCtrl;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp55(this,value);
				return;
			}
			mCharacterCtrl = value;
        }
    }

    /// <summary>
    /// Both accessors dereference mCharacterCtrl, so they need a controller to be present.
    /// </summary>
    public bool CharacterEnabled
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_CharacterEnabled;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp64(this);
			}
			return mCharacterCtrl.enabled;
        }
        set
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_set_CharacterEnabled;
			if (_gen_method != null)
			{
				_gen_method.__Gen_Delegate_Imp51(this,value);
				return;
			}
			// The controller is only written when the value changes. For the player role the
			// setter then always passes the opposite value to EnableAirWalkRoleCollision, so
			// turning the controller off turns that collision on.
			if (mCharacterCtrl.enabled != value)
			{
				mCharacterCtrl.enabled = value;
			}
			if (UnitObject.IsRole)
			{
				(UnitObject as RoleObject).EnableAirWalkRoleCollision(!value);
			}
        }
    }

    /// <summary>
    /// Returns the live waypoint list itself, so changes a caller makes are seen by the walking
    /// step.
    /// </summary>
    public List<Vector3> FindingPaths
    {
        get
        {
			XLua.DelegateBridge _gen_method = __Hotfix0_get_FindingPaths;
			if (_gen_method != null)
			{
				return _gen_method.__Gen_Delegate_Imp500(this);
			}
			return mFindingPaths;
        }
    }

    /// <summary>
    /// Vertical speed applied while walking with an enabled controller: each step sets y to gravity
    /// / targetFrameRate, for example -30 / 30 = -1 per frame, pressing the unit onto the ground so
    /// the controller reports Below.
    /// </summary>
    public float gravity = -30f;
    private CharacterController mCharacterCtrl = null;
    /// <summary>
    /// Flags returned by the most recent CharacterController.Move. Every check compares them with
    /// ==, so a combination matches only when it is written out in that check.
    /// </summary>
    private CollisionFlags mCFlag = 0;

    //跳状态，用于角色同步（外观）
	private enum JumpState
	{
		JumpState_None = 0,	//没有跳跃
		JumpState_Level1,	//一段跳，
        JumpState_Level2,	//二段跳
        JumpState_Level3,	//三段跳
        JumpState_Level4,	//四段跳
        JumpState_Down,		//下降阶段
		JumpState_Land,		//着陆
	}

	/// <summary>
	/// Set to Level1 or Level2 when a jump stage starts and to Land by StopJump.
	/// </summary>
	private JumpState mRoleJumpState = JumpState.JumpState_None;

    /// <summary>
    /// Acceleration for the jump in progress. Stage 1 and falls use mGravityConf, stage 2 uses
    /// mGravityConf2, and StopJump restores mGravityConf.
    /// </summary>
    public float mGravity = -30f;
    public float mGravityConf = -20f;
    public float mGravityConf2 = -20f;
    const float downSpeed = -4f;
    /// <summary>
    /// Current vertical velocity, advanced each frame by SpeedVt and zeroed when the unit hits a
    /// ceiling or starts falling.
    /// </summary>
    private float mJumpSpeed;
    /// <summary>
    /// Horizontal jump speed applied along the unit's forward direction while drifting in the air.
    /// </summary>
    private float mFlySpeed;
	/// <summary>
	/// Launch speeds copied when a jump starts, so server messages sent later in the jump still
	/// carry the launch values.
	/// </summary>
	private float mToServerJumpSpeed;
	private float mToServerFlySpeed;
    private float mFlyAcc = 4.5f;
    private float mAccTime = 1;
    private float mFlyAccMinus = -20f;
	public float mStartDownSpeed = 0;
	/// <summary>
	/// Current jump stage; STEP_0 means not jumping. StartJump moves it from 0 to 1 and from 1 to
	/// 2, and ignores input at 2.
	/// </summary>
	public ClientConstDefine.JUMP_STEP_MODE mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_0;

    //下一次起跳的判定时间
    const float deltar = 0.3f;
    //每帧的估算时间
    const float perupdate = 0.0165f;
    //是否外挂下落，非跳跃下落
    public bool mIsDown = false;
    //角色非朝向修正(跳)
    public bool changeDir = false;
    //角色位置修正(跳)
    public Vector3 flyPos = Vector3.zero;
    //是否改变过位置
    public bool changePos = false;

    //角色从哪个位置开始掉落
    public float mHighPoint = -1000;
    //角色是否浮空
    public bool mfallOff = false;

    /// <summary>
    /// Default speeds. Landing in UpdateJump sets mfMoveSpeed to 5.
    /// </summary>
    public const float DEFAULT_CLIENT_MOVESPEED = 5f;
    public const float DEFAULT_CLIENT_JUMPSPEED = 24f;
    public float mfMoveSpeed;

    /// <summary>
    /// Frame length, 1 / targetFrameRate (about 0.0333 at 30 fps), refreshed by UpdateJump and
    /// UpdateOtherJump. TryJump reads it for horizontal prediction.
    /// </summary>
    float time;

    /// <summary>
    /// Sets the same defaults as Initialize and Clear and allocates the three lists, so a fresh
    /// component can take a path before Initialize runs.
    /// </summary>
    public MoveComponent()
    {
        _speed = 1.0f;
        _lastSpeed = 4.5f;
        mCurMovePosIndex = 1;
        pieceDistance = 1f;
        stopDistance = 0.5f;
        ReachDistance = 1f;
        mMovePosList = new List<Vector3>();
        mFindingPaths = new List<Vector3>();
        mMotionList = new List<MotionData>();
        gravity = -30f;
        mGravity = -30f;
        mGravityConf = -20f;
        mGravityConf2 = -20f;
        mFlyAcc = 4.5f;
        mAccTime = 1;
        mFlyAccMinus = -20f;
        mHighPoint = -1000f;
        nextPos = Vector3.zero;
        nextPoint = Vector3.zero;
		XLua.DelegateBridge _gen_ctor = _c__Hotfix0_ctor;
		if(_gen_ctor != null)
		{
			_gen_ctor.__Gen_Delegate_Imp10(this);
		}

    }

	#region loco
	/// <summary>
	/// Makes Initialize run its setup once; StopAutoMoveDead clears it so the next Initialize sets
	/// everything up again.
	/// </summary>
	bool initController = false;
    public void Initialize()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_Initialize;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		if (initController)
		{
			return;
		}

		// Resets every motion field and reallocates the lists, dropping any path or motion left
		// over from an earlier use.
		_speed = 1.0f;
		_lastSpeed = 4.5f;
        mAgent = null;
        start = Vector3.zero;
        target = Vector3.zero;
        step = Vector3.zero;
        normalStep = Vector3.zero;
        distance = 0;
        mCurMovePosIndex = 1;
        rotateXz = false;
        mFindingPathMoveData = null;
        moveDistance = 0;
        pieceDistance = 1;
        stopDistance = 0.5f;
        ReachDistance = 1;
        mMovePosList = new List<Vector3>();
        mFindingPaths = new List<Vector3>();
        mMotionList = new List<MotionData>();
        gravity = -30f;
        mCharacterCtrl = null;
        mCFlag = 0;
        time = 0;
		// Binds the path listeners before the controller setup; the walking step calls
		// pathNextPointListener and pathEndListener when they are non-null.
		AddFindingPath();
		GameObject gameObj = gameObject;
		mCharacterCtrl = gameObj.GetComponent<CharacterController>();
		// Roles, players and local units get a CharacterController added when missing. Other units
		// use one only if it already exists, and otherwise walk by setting their position and
		// snapping it to the ground.
		bool bIsRoleController = UnitObject.IsRole || UnitObject is PlayerObject || UnitObject is LocalUnitObject;
		if (mCharacterCtrl == null && bIsRoleController)
		{
			mCharacterCtrl = gameObj.AddComponent<CharacterController>();
		}
		if (mCharacterCtrl)
		{
			// Radius 0.1 for the player role and 0.25 for the others, with skin width at 11% of
			// radius (0.011 or 0.0275). minMoveDistance 0 means even very small per-frame steps
			// are applied.
			if (UnitObject.IsRole)
			{
				mCharacterCtrl.radius = 0.1f;
			}
			else
			{
				mCharacterCtrl.radius = 0.25f;
			}
			mCharacterCtrl.height = 1.52f;
			mCharacterCtrl.center = new Vector3(0, 0.77f, 0);
			mCharacterCtrl.stepOffset = 0.7f;
			mCharacterCtrl.skinWidth = mCharacterCtrl.radius * 0.11f;
			mCharacterCtrl.minMoveDistance = 0;
		}
		// Local units start with the controller off, so their walking uses the ground-snapping
		// branch until something turns the controller on.
		if (UnitObject is LocalUnitObject)
		{
			CharacterEnabled = false;
		}

		// Only the player role listens for SceneApplayGravity; Clear removes the same listener.
		if (UnitObject.IsRole)
        {
            ClientEventManager.Instance.AddEventListener("SceneApplayGravity", OnApplayGravity);
        }
		initController = true;

		ClearPathPoint();
    }

    /// <summary>
    /// Does nothing when the unit has no controller.
    /// </summary>
    public void SetStepOffset(float offset)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_SetStepOffset;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp461(this,offset);
			return;
		}

		if (mCharacterCtrl != null)
		{
			mCharacterCtrl.stepOffset = offset;
		}
    }

    void OnApplayGravity(object o)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_OnApplayGravity;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp55(this,o);
			return;
		}

		// The event payload is cast straight to bool. When it is true, the role is placed at the
		// ground height NavMeshDataManager reports under its current position.
		bool bApply = (bool)o;
        if (UnitObject != null && UnitObject.IsRole)
        {
            if (bApply)
            {
                Vector3 tmpPoint = UnitObject.Position;
                Vector3 per = tmpPoint;
                NavMeshDataManager.Instance.GetGroundHeight(tmpPoint, out per);
                UnitObject.Position = per;
            }
        }
    }

    /// <summary>
    /// Overwrites the three path listeners with this component's handlers, replacing any values
    /// assigned earlier.
    /// </summary>
    private void AddFindingPath()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_AddFindingPath;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		pathNextPointListener = new PathNextPointListener(FindingPathNextPointListener);
        pathEndListener = new PathEndListener(FindingPathEndListener);
        pathInterruptedListener = new PathInterruptedListener(FindingPathInterruptedListener);
    }
	#endregion

    #region logic
	/// <summary>
	/// Unity raises this while CharacterController.Move is running, so mCFlag here still holds the
	/// flags of the previous Move call.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_OnControllerColliderHit;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp55(this,hit);
			return;
		}

		if (mIsFly)
		{
			if ((mCFlag == CollisionFlags.Below)|| (mCFlag == CollisionFlags.CollidedBelow))
            {
                
			}
			else if ((mCFlag == CollisionFlags.Above)|| (mCFlag == CollisionFlags.CollidedAbove))
			{
				mJumpSpeed = 0.0f;
				mIsDown = true;
				if (UnitObject.AnimatorComponent != null)
					UnitObject.AnimatorComponent.PlayJumpDown();
			}
		}
		// On a side-only hit, or side plus below, the unit is placed at the hit point minus the
		// contact normal scaled by radius + 0.1 (0.2 for the role), keeping its current height.
		if ((mCFlag == CollisionFlags.Sides) || (mCFlag == CollisionFlags.CollidedSides) || (mCFlag == (CollisionFlags.Sides | CollisionFlags.Below)))
		{
			Vector3 v = hit.point - hit.normal * (CharacterCtrl.radius + 0.1f);
			v.y = UnitObject.Position.y;
			UnitObject.Position = v;
		}
	}

    /// <summary>
    /// Without a bridge this does nothing.
    /// </summary>
    public void OnUpdate()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_OnUpdate;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

    }

    /// <summary>
    /// Starts a straight move toward target. It builds the sub-point list, resets the index, tells
    /// moveListener, and sets the facing; the walking step then advances the unit each frame.
    /// </summary>
    public void Move(Vector3 target, float speed, bool bPlayMove = true, bool bChangeOrient = true)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_Move;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp501(this,target,speed,bPlayMove,bChangeOrient);
			return;
		}

		// A unit that can neither move nor rotate is stopped, unless it is in one of the listed
		// forced motion modes (passive, drag, hit back, hit air, hit ground, dead), which must
		// still be carried out.
		if(UnitObject.CantMove() && UnitObject.CantRotate() && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_PASSIVE && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_DRAG && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITBACK && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITAIR &&
			UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITGROUND && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_DEAD)
		{
			UnitObject.Stop();
			return;
		}
		IsMoving = true;
		mSpeed = speed;

		this.target = target;
		start = UnitObject.Position;
		// Start is lifted to the target's height so distance is horizontal; for example, from
		// (0,5,0) to (3,1,4) it is 5.
		start.y = target.y;
		distance = Vector3.Distance(start, this.target);
		GetTowPosSectionPoint(start, this.target, distance);
		// Index 1 is the first sub-point after the start in the freshly built list.
		mCurMovePosIndex = 1;
		if (moveListener != null)
		{
			moveListener(bPlayMove);
		}
		if (bChangeOrient && 
			!UnitObject.mIsCarrier && Vector3.Distance(target,UnitObject.Position) > 0.1f) // 如果不是搬运状态下
		{
			// Converts the direction to a Unity yaw, where 0 faces +z and 90 faces +x: -57.2957795
			// × atan2(dz, dx) + 90. Toward +z, atan2 is π/2 and the result is 0; toward +x it is 0
			// and the result is 90.
			float angle = (float)((-57.2957795f) * Mathf.Atan2(target.z - UnitObject.Position.z, target.x - UnitObject.Position.x) + 90);
			Vector3 orient = Vector3.zero;
			orient.y = angle;

			UnitObject.targetRotation = Quaternion.Euler(orient);
			// Copies, patrol NPCs and NPCs with the listed scripts turn instantly. Other units
			// only receive targetRotation here.
			if (UnitObject.IsNpc)
			{
				if (UnitObject.IsCopy || UnitObject is PatrolNpcObject)
				{
					UnitObject.Rotation = UnitObject.targetRotation;
				}
			}
			if (UnitObject.IsNpc)
			{
				if (UnitObject.Script == "SummonNpc" || UnitObject.Script == "MapNpc" || UnitObject.Script == "GuideNpc" || UnitObject.Script == "QuestFlowNpc")
				{
					UnitObject.Rotation = UnitObject.targetRotation;
				}
			}
		}
    }

    /// <summary>
    /// Plans a nav path to pTarget and starts walking its first waypoint. It is called from
    /// CheckFindPathMove when a stored request is released.
    /// </summary>
    void FindPathMove(Vector3 pTarget, float speed, bool sysInvoke = false, bool includeFindPath = true)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_FindPathMove;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp501(this,pTarget,speed,sysInvoke,includeFindPath);
			return;
		}

		if (mIsFly)
		{
			return;
		}
		if (UnitObject.IsRole)
		{
			// A role flagged as in collision cancels the request with a BreakAutoPath event
			// instead of planning.
			if (((RoleObject)UnitObject).mIsInCollision)
			{
				ClientEventManager.Instance.DispatchEvent("BreakAutoPath", null);
				return;
			}
			if (!((RoleObject)UnitObject).mIsFlowQuestNpc && UnitObject.DataObject.QueryPropInt64("TeamFollowRGUID") == 0)
			{
				CameraManager.Instance.mSmooth = true;
			}
			((RoleObject)UnitObject).CheckFollowSpeed();
		}
		// A request for the destination already being followed is ignored, so repeated clicks do
		// not restart the path.
		if (IsPathFindSamePoint(pTarget))
		{
			return;
		}
        if (!sysInvoke)
		{
			UnitObject.Stop();
		}
        // Target is reset first so a request that aborts below leaves no old destination behind.
        target = UnitObject.Position;
		// An unreachable target is replaced by the first reachable point at distance 1 around it;
		// if that also fails the unit stops.
		if (!NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, pTarget))
		{
			pTarget = GetAround8Point(pTarget, 1f);
			if (!NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, pTarget))
			{
				UnitObject.Stop();
				return;
			}
		}
		mSpeed = speed;
        UnitObject.IsFindingPath = true;
		// The controller is turned off so path walking uses the ground-snapping branch of the
		// walking step.
		if (mCharacterCtrl != null)
		{
			CharacterEnabled = false;
		}
		if (UnitObject.IsRole && !GUIManager.Instance.HasView("QtePanel"))
		{
			CameraManager.Instance.InAutoFindPath = true;
			if (!UnitObject.mIsFastRun)
			{
				long tlong = UnitObject.DataObject.QueryPropInt64("TeamFollowRGUID");
				if (tlong <= 0)
				{
					// The fast-run timer key is static and shared by all instances, so only one
					// two-second timer is armed at a time; OnDelayCallFastRun checks again when it
					// fires.
					if(!TimerManager.Instance.HasTimer(DELAY_RUN_FAST_EVENT))
					{
						TimerManager.Instance.AddOnceTimer(DELAY_RUN_FAST_EVENT, 2, OnDelayCallFastRun);
					}
				}
			}
		}

		// Within ReachDistance (1) of the target the path ends at once, firing the stop and
		// path-end callbacks.
		if (UnityEngine.Vector3.Distance(pTarget, UnitObject.Position) <= ReachDistance)
		{
			StopAutoMove(true, true);
			return;
		}

		List<Vector3> list = NavMeshDataManager.Instance.CalculatePath(UnitObject.Position, pTarget, includeFindPath);
		// An empty path is reported as a break at the unit's current position.
		if (list.Count == 0)
		{
			OnPathFindBreak(UnitObject.Position);
		}
		else
		{
			OnPathFindEnd(list);
		}
    }

	/// <summary>
	/// Tries eight candidates around target: first the four axis neighbours at distance off (-x,
	/// +x, -z, +z), then the four diagonals, which lie off × √2 away (1.41 for off = 1). It returns
	/// the first one the nav mesh accepts from the unit's position, or target unchanged when none
	/// is valid.
	/// </summary>
	public Vector3 GetAround8Point(Vector3 target, float off)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_GetAround8Point;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp502(this,target,off);
		}

		Vector3 v0 = Allocator.CreateVector3(target.x - off, target.y, target.z);
		Vector3 v1 = Allocator.CreateVector3(target.x + off, target.y, target.z);
		Vector3 v2 = Allocator.CreateVector3(target.x, target.y, target.z - off);
		Vector3 v3 = Allocator.CreateVector3(target.x, target.y, target.z + off);
		Vector3 v4 = Allocator.CreateVector3(target.x - off, target.y, target.z - off);
		Vector3 v5 = Allocator.CreateVector3(target.x - off, target.y, target.z + off);
		Vector3 v6 = Allocator.CreateVector3(target.x + off, target.y, target.z - off);
		Vector3 v7 = Allocator.CreateVector3(target.x + off, target.y, target.z + off);
		if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v0))
		{
			target = v0;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v1))
		{
			target = v1;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v2))
		{
			target = v2;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v3))
		{
			target = v3;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v4))
		{
			target = v4;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v5))
		{
			target = v5;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v6))
		{
			target = v6;
		}
		else if (NavMeshDataManager.Instance.ValidPoint(UnitObject.Position, v7))
		{
			target = v7;
		}
		return target;
	}

    /// <summary>
    /// Runs once, two seconds after auto-pathing starts. It removes its own timer so FindPathMove
    /// can arm it again, then sends fast run only if the unit is still moving by joystick or path
    /// and is not airborne.
    /// </summary>
    void OnDelayCallFastRun(System.Object args)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_OnDelayCallFastRun;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp55(this,args);
			return;
		}

		TimerManager.Instance.RemoveTimer(DELAY_RUN_FAST_EVENT);
		if (RoleControlManager.Instance == null || UnitObject == null)
		{
            return;
		}
		if (RoleControlManager.Instance.mIsMoving || UnitObject.IsFindingPath)
		{
			if (!mIsFly)
           		GameCommand.SendFastRun();
		}
    }
    #endregion

    #region luaComponent
    /// <summary>
    /// Notifies the Lua, unit and C# break listeners, in that order, each with the point where
    /// planning failed.
    /// </summary>
    void OnPathFindBreak(Vector3 endVec)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_OnPathFindBreak;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp489(this,endVec);
			return;
		}

		if (luaBreakPathListener != null)
		{

			luaBreakPathListener(endVec);

		}
		if (unitBreakPathListener != null)
		{

			unitBreakPathListener(UnitObject, endVec);

		}
		if (breakPathListener != null)
		{
			breakPathListener(endVec);
		}
	}
    #endregion

    #region PathFind
    /// <summary>
    /// Stores a planned path and starts walking it. The path's first entry is taken as the unit's
    /// own position.
    /// </summary>
    void OnPathFindEnd(List<Vector3> paths)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_OnPathFindEnd;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp55(this,paths);
			return;
		}

		mFindingPaths.Clear();
        mFindingPaths.AddRange(paths);
		if (luaPathFindEndListener != null)
		{
			// Lua receives the full path before it is shortened or trimmed.
			luaPathFindEndListener(paths);
		}
		// A path of one point or none means there is nothing to walk, so the unit stops.
		if (paths.Count <= 1)
		{
			IsMoving = false;
			UnitObject.Stop();
			return;
		}
        // A direct two-point path is shortened by stopDistance; for example (0,0,0)→(10,0,0) ends
        // at (9.5,0,0). Paths of 0.5 or less stay as they are.
        if (paths.Count == 2 && UnityEngine.Vector3.Distance(paths[0], paths[1]) > stopDistance)
        {
            mFindingPaths[1] = paths[0] + (paths[1] - paths[0]).normalized * (UnityEngine.Vector3.Distance(paths[0], paths[1]) - stopDistance);
        }
		// Drops the starting point. The new first waypoint stays in the list; the walking step
		// removes it when the first segment ends.
		mFindingPaths.RemoveAt(0);
        Vector3 target = mFindingPaths[0];
        if (mCharacterCtrl != null)
        {
            target.y = NavMeshDataManager.Instance.GetGroundHeight(target);
        }
        Move(target, mSpeed);
    }

    #endregion

    #region sync&pos
    /// <summary>
    /// Places the unit at a server-given point on the ground. orient is in radians and is turned
    /// into degrees with 57.2957795, so 1.5708 gives a yaw of 90.
    /// </summary>
    public void OnLocation(Vector3 target, float orient)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_OnLocation;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp484(this,target,orient);
			return;
		}

		target.y = NavMeshDataManager.Instance.GetGroundHeight(target);
		// The ground-snapped point is stored as the role's previous position for every unit type,
		// before the role-only camera reset and jump cancel.
		RoleControlManager.Instance.mRolePrePos = target;
        if (UnitObject.IsRole)
        {
            CameraManager.Instance.SetDefault();
            if (mIsFly)
            {
                StopJump();
            }
        }
		this.target = target;
		Quaternion quarter = Quaternion.Euler(0, orient * 57.2957795f, 0);
		UnitObject.Rotation = quarter;
		UnitObject.targetRotation = quarter;
		UnitObject.Position = this.target;
    }
    #endregion

    #region Move

    /// <summary>
    /// Per-frame entry point. It handles pending path requests every fifth frame, then runs either
    /// the jump update or the walking step.
    /// </summary>
    public void UpdateMove()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_UpdateMove;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}
		// Every fifth frame, a unit that is path-finding but standing idle is forced into its
		// Patrol or Run animation, so the animator matches the motion.
		if (UnityEngine.Time.frameCount % 5 == 0)
		{
			if (UnitObject is PatrolNpcObject)
			{
				CheckFindPathMove();
				if (UnitObject.IsFindingPath && UnitObject.AnimatorComponent != null)
				{
					if (UnitObject.AnimatorComponent.isIdle || UnitObject.AnimatorComponent.isFightIdle || UnitObject.AnimatorComponent.isJumpEnd)
					{
						UnitObject.AnimatorComponent.ForcePlayAction("Patrol", true);
					}
				}
			}
			else if (UnitObject.IsRole || (UnitObject.IsNpc && UnitObject.IsCopy) || UnitObject is LocalUnitObject)
			{
				CheckFindPathMove();
				if (UnitObject.IsFindingPath && UnitObject.AnimatorComponent != null)
				{
					if (UnitObject.AnimatorComponent.isIdle || UnitObject.AnimatorComponent.isFightIdle || UnitObject.AnimatorComponent.isJumpEnd)
					{
						UnitObject.AnimatorComponent.ForcePlayAction("Run", true);
					}
				}
			}
		}

        UnitObject.VertifyMove();

        // While time is slowed below 1, the player role does not move at all.
        if (UnitObject.IsRole && GameTools.TimeScale < 1.0f)
        {
            return;
        }

        // With a controller, nothing moves until the scene reports gravity ready. Units without a
        // controller walk regardless, though the walking step still holds a RoleObject until
        // gravity is ready.
        if (mCharacterCtrl != null)
        {
            if (NavMeshDataManager.Instance.ApplyGravity)
            {
                if (mIsFly)
                {
                    if (UnitObject.IsRole)
                    {
                        UpdateJump();
                    }
                    else
                    {
                        UpdateOtherJump();
                    }
                }
                else if (UnitObject.IsMoving || UnitObject.IsFindingPath)
                {
                    Move();
                }
            }
        }
        else if (UnitObject.IsMoving || UnitObject.IsFindingPath)
        {
            Move();
        }
    }

    /// <summary>
    /// Predicts where a jump will be after spendtime seconds by stepping in fixed 0.0165 s slices;
    /// 0.3 s gives about 18 full slices and one short remainder. Only stages 1 and 2 move; any
    /// other stage returns the current position.
    /// </summary>
    private Vector3 TryJump(ClientConstDefine.JUMP_STEP_MODE trystate, float spendtime, float tJumpSpeed, float tGravity, float tFlySpeed, float tFlyAcc, float tAccTime, float tFlyAccMinus)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_TryJump;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp503(this,trystate,spendtime,tJumpSpeed,tGravity,tFlySpeed,tFlyAcc,tAccTime,tFlyAccMinus);
		}

		// A missing unit cancels both jump refresh timers, because their callback would predict
		// from a unit that no longer exists.
		if (UnitObject == null)
        {
            TimerManager.Instance.RemoveTimer("refreshJumpTo1");
            TimerManager.Instance.RemoveTimer("refreshJumpTo2");
            return Vector3.zero;
        }
        Vector3 trytarget = UnitObject.Position;
        Vector3 vec = UnitObject.Position;
        float timedelta = perupdate;
        float fGroundHeight;
        while (spendtime > 0)
        {
            if (spendtime >= timedelta)
            {
                spendtime -= timedelta;
            }
            else
            {
                timedelta = spendtime;
                spendtime = 0;
            }
            fGroundHeight = NavMeshDataManager.Instance.GetGroundHeight(trytarget);
            if (trystate == ClientConstDefine.JUMP_STEP_MODE.STEP_1 || trystate == ClientConstDefine.JUMP_STEP_MODE.STEP_2)
            {
                if (RoleControlManager.Instance.mIsMoving)
                {
					Vector3 forward = RoleControlManager.Instance.GetJoyStickForward();
                    if (!UnitObject.mIsArrow)
                    {
                        forward = UnitObject.Transform.forward;
                    }
                    // The horizontal part uses the shared time field, not the slice length. It
                    // uses the joystick direction only when mIsArrow is set, and the unit's
                    // forward direction otherwise.
                    Vector3 horizontalMove = forward * time * tFlySpeed;
                    vec += horizontalMove;
                }
                vec += Vector3.up * DistanceS(tJumpSpeed, timedelta, tGravity);
                tJumpSpeed = SpeedVt(tJumpSpeed, timedelta, tGravity);
                trytarget = vec;
                // trytarget is clamped to the ground only for the next ground lookup; the returned
                // vec is not clamped.
                if (trytarget.y < fGroundHeight)
                {
                    trytarget.y = fGroundHeight;
                }
            }
        }
        return vec;
    }

    /// <summary>
    /// Advances the jump or fall of a unit other than the player role, from state set by OtherJump,
    /// SetOtherJumpTo and StartOtherDown.
    /// </summary>
    void UpdateOtherJump()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_UpdateOtherJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		if (UnitObject == null)
		{
			return;
		}
        // Falls use the fixed frame length; the rising branch below uses Time.deltaTime for
        // vertical motion.
        time = 1f/UnityEngine.Application.targetFrameRate;
        Vector3 pos = UnitObject.Position;
        Vector3 addOffset = Vector3.zero;
        if (mIsDown)
        {
            addOffset += Vector3.up * DistanceS(mJumpSpeed, time, mGravity);
            mJumpSpeed = SpeedVt(mJumpSpeed, time, mGravity);
            Vector3 prePos = UnitObject.Position;
            mCFlag = CharacterCtrl.Move(addOffset);
            // If the controller did not move the unit at all, it is set onto the ground found by
            // the two-argument lookup and treated as landed.
            if (Mathf.Approximately(Vector3.Distance(UnitObject.Position, prePos), 0))
            {
                UnitObject.Position = new Vector3(prePos.x, NavMeshDataManager.Instance.GetGroundHeight(UnitObject.Position, 2f), prePos.z);
                mCFlag = CollisionFlags.Below;
            }
            //水平运动的时候碰到东西水平位置固定。
            if ((mCFlag == CollisionFlags.Sides || mCFlag == CollisionFlags.CollidedSides))
            {
                UnitObject.Position = new Vector3(prePos.x, UnitObject.Position.y, prePos.z);
            }
            pos = UnitObject.Position;
            // A vertical change under 0.01 while falling, when a larger drop was attempted, is
            // treated as landed.
            if (Mathf.Abs(pos.y - prePos.y) < 0.01f && Mathf.Abs(addOffset.y) >= 0.01f)
            {
                mCFlag = CollisionFlags.Below;
            }
            // Landing ends the jump and breaks any carry action.
            if ((mCFlag == CollisionFlags.Below || mCFlag == CollisionFlags.CollidedBelow))
            {
                StopJump();
                UnitObject.BreakCarryAction();
            }
        }
        else
        {
            if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_0)
            {
                return;
            }
            if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1 || mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_2)
            {
                // Horizontal drift applies only when SetOtherJumpTo decided the server target is
                // at least 0.3 away on x or z.
                if (changePos)
                {
                    addOffset += UnitObject.Transform.forward * mFlySpeed * time;
                }
                addOffset += Vector3.up * DistanceS(mJumpSpeed, UnityEngine.Time.deltaTime, mGravity);
                mJumpSpeed = SpeedVt(mJumpSpeed, UnityEngine.Time.deltaTime, mGravity);
                Vector3 prePos = UnitObject.Position;
                mCFlag = CharacterCtrl.Move(addOffset);
                if ((mCFlag == CollisionFlags.Sides || mCFlag == CollisionFlags.CollidedSides))
                {
                    UnitObject.Position = new Vector3(prePos.x, UnitObject.Position.y, prePos.z);
                }
                // Hitting above, or side plus below, turns the rise into a fall: the speeds are
                // clamped to zero and the fall animation plays.
                if ((mCFlag == CollisionFlags.Above || mCFlag == CollisionFlags.CollidedAbove ||
                   mCFlag == (CollisionFlags.Sides | CollisionFlags.Above) || mCFlag == (CollisionFlags.Sides | CollisionFlags.Below)))
                {
                    UnitObject.AnimatorComponent.PlayJumpDown();
                    mIsDown = true;
                    if (mJumpSpeed > 0)
                    {
                        mJumpSpeed = 0;
                    }
                    if (mFlySpeed > 0)
                    {
                        mFlySpeed = 0;
                    }
                    return;
                }
                if (mCFlag == CollisionFlags.Below || mCFlag == (CollisionFlags.Sides | CollisionFlags.Below) || mCFlag == CollisionFlags.CollidedBelow)
                {
                    //真实落地。
                    StopJump();

                    TimerCallBack(null);
                }
                // mHighPoint starts at -1000, so the first frame records the current height. Once
                // the unit drops below its peak, the fall animation plays once, guarded by
                // mfallOff.
                if (mHighPoint < UnitObject.Position.y)
                {
                    mHighPoint = UnitObject.Position.y;
                }
                if (mHighPoint > UnitObject.Position.y)
                {
                    if (!mfallOff)
                    {
                        mfallOff = true;
                        if (UnitObject.AnimatorComponent != null)
                            UnitObject.AnimatorComponent.PlayJumpDown();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 开始掉落。
    /// </summary>
    public void StartOtherDown(Vector3 target)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StartOtherDown;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp489(this,target);
			return;
		}

		// Starts a fall from rest using the stage-1 gravity; the falling branches of the jump
		// updates use these values.
		mIsDown = true;
        mGravity = mGravityConf;
        mJumpSpeed = 0;
    }

    /// <summary>
    /// Sets up a remote unit's jump: gravity, controller, peak tracking, animation and jump state.
    /// </summary>
    public void StartOtherJump(ClientConstDefine.JUMP_STEP_MODE state, Vector3 serverPos)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StartOtherJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp504(this,state,serverPos);
			return;
		}

		if (UnitObject == null)
        {
            return;
        }
		mIsJump = state;
        mGravity = mGravityConf;
        // Turns the controller on, since jump motion goes through CharacterController.Move.
        CharacterEnabled = true;
        mfallOff = false;
        mHighPoint = -1000;
        Vector2 curPos = new Vector2(UnitObject.Position.x, UnitObject.Position.z);
        Vector2 destPos = new Vector2(serverPos.x, serverPos.z);
        if (UnitObject.AnimatorComponent != null)
        {
            // A horizontal distance under 0.01 to serverPos counts as jumping in place and plays
            // the local jump; anything farther plays the moving jump.
            if (UnityEngine.Vector2.Distance(curPos, destPos) < 0.01f)
            {
                UnitObject.AnimatorComponent.PlayJumpLocal();
            }
            else
            {
                UnitObject.AnimatorComponent.PlayJump();
            }
        }
        switch (state)
        {
            case ClientConstDefine.JUMP_STEP_MODE.STEP_1:
                if (mRoleJumpState != JumpState.JumpState_Level1)
                {
                    mRoleJumpState = JumpState.JumpState_Level1;
                }
                break;
            case ClientConstDefine.JUMP_STEP_MODE.STEP_2:
                if (mRoleJumpState != JumpState.JumpState_Level2)
                {
                    mRoleJumpState = JumpState.JumpState_Level2;
                }
                break;
        }
    }

	public void SetOtherJumpTo(Vector3 target)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_SetOtherJumpTo;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp489(this,target);
			return;
		}

		// A target that arrives when no jump is active starts a fall, unless one is already under
		// way.
		if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_0)
		{
			if (!mIsDown)
			{
				StartOtherDown(target);
			}
			return;
		}
		// deltar (0.3) on x or z decides whether the unit drifts: an offset of (0.2, 0, 0.4) turns
		// drift on and faces the unit to the target, because z is at least 0.3.
		if (Mathf.Abs(UnitObject.Position.x - target.x) < deltar && Mathf.Abs(UnitObject.Position.z - target.z) < deltar)
		{
			changePos = false;
		}
		else
		{
			changePos = true;
			UnitObject.Turn2Target(target);
		}
	}


    /// <summary>
    /// Starts a remote unit's jump from server data. The stage comes from the unit's JumpStep
    /// property and the vertical speed is the unit's base plus bonus for that stage; other stages
    /// leave mJumpSpeed unchanged.
    /// </summary>
    public void OtherJump(Vector3 destV, float hSpeed, float vSpeed)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_OtherJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp505(this,destV,hSpeed,vSpeed);
			return;
		}

		mFlySpeed = hSpeed;
        mIsFly = true;
        int jumpStep = UnitObject.DataObject.QueryPropInt("JumpStep");
        mIsJump = (ClientConstDefine.JUMP_STEP_MODE)jumpStep;
        if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1)
        {
            mJumpSpeed = UnitObject.JumpStep1Speed + UnitObject.JumpStep1SpeedAdd;
            mGravity = mGravityConf;
        }
        else if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_2)
        {
            mJumpSpeed = UnitObject.JumpStep2Speed + UnitObject.JumpStep2SpeedAdd;
            mGravity = mGravityConf2;
        }
        StartOtherJump(mIsJump, destV);
    }
	/// <summary>
	/// Advances the player role's jump or fall each frame. Landing also stops the position refresh
	/// timers and reports a stop to the server.
	/// </summary>
	private void UpdateJump()
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_UpdateJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		// A dead role cancels its jump stage and does not move.
		if (UnitObject.IsDead)
        {
            mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_0;
            return;
        }
        if (UnitObject.AnimatorComponent == null)
        {
            return;
        }
		Vector3 pos = UnitObject.Position;
        Vector3 addOffset = Vector3.zero;
        time = 1f / UnityEngine.Application.targetFrameRate;
        if (mIsDown)
        {
            addOffset += Vector3.up * DistanceS(mJumpSpeed, time, mGravity);
            mJumpSpeed = SpeedVt(mJumpSpeed, time, mGravity);
            Vector3 prePos = UnitObject.Position;
            mCFlag = CharacterCtrl.Move(addOffset);
            if (Mathf.Approximately(Vector3.Distance(UnitObject.Position, prePos), 0))
            {
                UnitObject.Position = new Vector3(prePos.x, NavMeshDataManager.Instance.GetGroundHeight(UnitObject.Position, 2f), prePos.z);
                mCFlag = CollisionFlags.Below;
            }
            //水平运动的时候碰到东西水平位置固定。
            if ((mCFlag == CollisionFlags.Sides || mCFlag == CollisionFlags.CollidedSides))
            {
                UnitObject.Position = new Vector3(prePos.x, UnitObject.Position.y, prePos.z);
            }
            if ((mCFlag == CollisionFlags.Below || mCFlag == CollisionFlags.CollidedBelow))
            {
                StopJump();
				TimerManager.Instance.RemoveTimer("refreshJumpTo1");
				TimerManager.Instance.RemoveTimer("refreshJumpTo2");
                // Landing from a fall sets mfMoveSpeed to the default move speed of 5.
                mfMoveSpeed = 5;
                Quaternion tQuartor = UnitObject.targetRotation;
                Vector3 euler = tQuartor.eulerAngles;
                // The stop message carries the yaw in radians; 90° becomes about 1.5708.
                float tOrientation = euler.y * Mathf.Deg2Rad;
                GameCommand.RequstRoleCustomStop(UnitObject.Position, tOrientation);
                UnitObject.BreakCarryAction();
            }
        }
        else
        {
            if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_0)
            {
                return;
            }
            if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1 || mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_2)
            {
                // While the joystick is held, the role turns toward targetRotation (only in
                // run-like animations) and drifts forward at mFlySpeed per second; without input
                // the jump is purely vertical.
                if (RoleControlManager.Instance.mIsMoving)
                {
                    if (UnitObject.IsRole)
                    {
                        if (UnitObject.AnimatorComponent.isRun || UnitObject.AnimatorComponent.isBackSkill
                            || UnitObject.AnimatorComponent.isCarryWalk || UnitObject.AnimatorComponent.isJump 
							|| UnitObject.AnimatorComponent.isLiftWalk)
                        {
                            if (!rotateXz)
                            {
                                if (UnitObject.mIsArrow)
                                {
                                    UnitObject.Rotation = UnitObject.targetRotation;
                                }
                                else
                                {
                                    UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, ((RoleObject)UnitObject).mRotateLerp);
                                }
                            }
                            else
                            {
                                if (UnitObject.mIsArrow)
                                {
                                    UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, 1);
                                }
                                else
                                {
                                    UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, RotateXZLerpValue);
                                }
                            }
                        }
                    }
                    addOffset += UnitObject.Transform.forward * mFlySpeed * time;
                }
                addOffset += Vector3.up * DistanceS(mJumpSpeed, time, mGravity);
                mJumpSpeed = SpeedVt(mJumpSpeed, time, mGravity);
                Vector3 prePos = UnitObject.Position;

                mCFlag = CharacterCtrl.Move(addOffset);
                // Side, and side plus below, keep the old x and z so walls stop the drift.
                if ((mCFlag == CollisionFlags.Sides || mCFlag == CollisionFlags.CollidedSides || mCFlag == (CollisionFlags.Sides | CollisionFlags.Below)))
                {
                    UnitObject.Position = new Vector3(prePos.x, UnitObject.Position.y, prePos.z);
                }
                // Hitting above, or side plus below, turns the rise into a fall with speeds
                // clamped to zero.
                if ((mCFlag == CollisionFlags.Above || mCFlag == CollisionFlags.CollidedAbove ||
                    mCFlag == (CollisionFlags.Sides | CollisionFlags.Above) ||
                    mCFlag == (CollisionFlags.Sides | CollisionFlags.Below)))
                {
                    UnitObject.AnimatorComponent.PlayJumpDown();
                    mIsDown = true;
                    if (mJumpSpeed > 0)
                    {
                        mJumpSpeed = 0;
                    }
                    if (mFlySpeed > 0)
                    {
                        mFlySpeed = 0;
                    }
                    return;
                }
                // A below-only hit is a real landing: the timers stop, the server gets the landing
                // position and yaw, and mIsFly is cleared.
                if (mCFlag == CollisionFlags.Below || mCFlag == CollisionFlags.CollidedBelow)
                {
                    //真实落地。
                    StopJump();
                    Quaternion q = UnitObject.targetRotation;
                    Vector3 euler = q.eulerAngles;
                    float tOrientation = euler.y * Mathf.Deg2Rad;
					TimerManager.Instance.RemoveTimer("refreshJumpTo1");
					TimerManager.Instance.RemoveTimer("refreshJumpTo2");
					GameCommand.RequstRoleCustomStop(UnitObject.Position, tOrientation);
                    TimerCallBack(null);
                }
                // The peak is tracked from -1000, and the fall animation plays once when the role
                // first drops below it.
                if (mHighPoint < UnitObject.Position.y)
                {
                    mHighPoint = UnitObject.Position.y;
                }
                if (mHighPoint > UnitObject.Position.y)
                {
                    if (!mfallOff)
                    {
                        mfallOff = true;
                        UnitObject.AnimatorComponent.PlayJumpDown();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears mIsFly; the jump updates call it directly right after landing.
    /// </summary>
    void TimerCallBack(System.Object o)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_TimerCallBack;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp55(this,o);
			return;
		}

		mIsFly = false;
    }

    public void StopJump()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StopJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		// Calls the animator without a null check, so the unit needs an AnimatorComponent here.
		UnitObject.AnimatorComponent.PlayJumpEnd();
        mHighPoint = -1000;
        mfallOff = false;
        changePos = false;
        changeDir = false;
        mFlySpeed = 0;
        mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_0;
        mGravity = mGravityConf;
        // A role or player that is still path-finding gets its controller turned off again, so
        // path walking goes back to ground snapping.
        if (UnitObject.IsRole || UnitObject.IsPlayer)
        {
            if (UnitObject.IsFindingPath)
            {
                CharacterEnabled = false;
            }
        }
        if (UnitObject.IsRole)
        {
			TimerManager.Instance.RemoveTimer("refreshJumpTo2");
			TimerManager.Instance.RemoveTimer("refreshJumpTo1");
        }
        // The landing state is set and the fly and down flags cleared last, so UpdateMove walks
        // again from the next frame.
        mRoleJumpState = JumpState.JumpState_Land;
        mIsFly = false;
        mIsDown = false;
    }

    /// <summary>
    /// Same as StopJump.
    /// </summary>
    public void ResetJump()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_ResetJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		StopJump();
    }

    /// <summary>
    /// Distance covered under constant acceleration: s = v0·t + a·t²/2. With v0 10, t 1/30 and a
    /// -20: 0.3333 − 0.0111 = 0.3222.
    /// </summary>
    float DistanceS(float Vo, float t, float acc)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_DistanceS;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp506(this,Vo,t,acc);
		}

		return Vo * t + acc * t * t / 2;
    }

    /// <summary>
    /// Velocity after t under constant acceleration: v = v0 + a·t; 10 + (-20)(1/30) = 9.3333.
    /// </summary>
    float SpeedVt(float Vo, float t, float acc)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_SpeedVt;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp506(this,Vo,t,acc);
		}

		return Vo + acc * t;
    }

    /// <summary>
    /// Starts a jump stage from the player role's input. The first call starts stage 1 and a second
    /// call while airborne starts stage 2.
    /// </summary>
    public void StartJump()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StartJump;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		// Input is ignored while falling or while the landing animation plays.
		if (mIsDown || (UnitObject.AnimatorComponent != null && UnitObject.AnimatorComponent.isJumpEnd))
        {
            return;
        }

        // The controller is turned on before the remaining checks, so it stays on even if a check
        // below returns early.
        CharacterEnabled = true;
        if (UnitObject.IsDead)
        {
            mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_0;
            return;
        }
        if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_2)
        {
            return;
        }
        if (UnitObject.AnimatorComponent == null)
        {
            return;
        }
        mIsFly = true;
        if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_0)
        {
            mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_1;
            mJumpSpeed = UnitObject.JumpStep1Speed + UnitObject.JumpStep1SpeedAdd;
            mToServerJumpSpeed = mJumpSpeed;
            mGravity = mGravityConf;
        }
        else if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1)
        {
            mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_2;
            mJumpSpeed = UnitObject.JumpStep2Speed + UnitObject.JumpStep2SpeedAdd; ;
            mToServerJumpSpeed = mJumpSpeed;
            mGravity = mGravityConf2;
        }
        mfallOff = false;
        mHighPoint = -1000;
        // Horizontal speed comes from the unit's jump speed plus bonus and is copied for server
        // messages.
        mFlySpeed = UnitObject.JumpSpeed + UnitObject.JumpSpeedAdd;
        mToServerFlySpeed = mFlySpeed;
        mAccTime = 1;
        mFlyAccMinus = -20;
        mStartDownSpeed = 0;
        if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1)
        {
            // Only the first stage cancels auto-pathing; a second press keeps the state the first
            // one left.
            UnitObject.StopAutoMove();
        }
        if (TimerManager.Instance.HasTimer(JUMP_STATE_KEY_TIMER))
        {
            TimerManager.Instance.RemoveTimer(JUMP_STATE_KEY_TIMER);
        }
        switch (mIsJump)
        {
            case ClientConstDefine.JUMP_STEP_MODE.STEP_1:
                if (mRoleJumpState != JumpState.JumpState_Level1)
                {
                    mRoleJumpState = JumpState.JumpState_Level1;
                }
                // Stage 1 reports a predicted position every deltar (0.3) seconds. The first
                // prediction, also 0.3 s ahead, goes out at once with the launch speeds, the size
                // of the gravity and the stage.
                TimerManager.Instance.AddRepeatTimer("refreshJumpTo1", deltar, -1, sendPosToServer);
                Vector3 tVec = TryJump(mIsJump, deltar, mJumpSpeed, mGravity, mFlySpeed, mFlyAcc, mAccTime, mFlyAccMinus);
                GameCommand.SendJumpToServer(ClientConstDefine.MOTION_MODE.MMODE_JUMP, UnitObject.Position, tVec, mToServerFlySpeed, mToServerJumpSpeed, Mathf.Abs(mGravity), (int)mIsJump);
                
                // With joystick input the moving jump animation plays, otherwise the in-place one.
                if(RoleControlManager.Instance.mIsMoving)
                    UnitObject.AnimatorComponent.PlayJump();
                else
                    UnitObject.AnimatorComponent.PlayJumpLocal();
				break;
            case ClientConstDefine.JUMP_STEP_MODE.STEP_2:
                if (mRoleJumpState != JumpState.JumpState_Level2)
                {
                    mRoleJumpState = JumpState.JumpState_Level2;
                }
                // Stage 2 replaces the stage-1 refresh timer with its own after sending the new
                // launch.
                TimerManager.Instance.RemoveTimer("refreshJumpTo1");
                Vector3 tvec2 = TryJump(mIsJump, deltar, mJumpSpeed, mGravity, mFlySpeed, mFlyAcc, mAccTime, mFlyAccMinus);
                GameCommand.SendJumpToServer(ClientConstDefine.MOTION_MODE.MMODE_JUMP, UnitObject.Position, tvec2, mToServerFlySpeed, mToServerJumpSpeed, Mathf.Abs(mGravity), (int)mIsJump);
                TimerManager.Instance.AddRepeatTimer("refreshJumpTo2", deltar, -1, sendPosToServer);
                UnitObject.AnimatorComponent.PlayTwoJump();
				break;
        }
    }

    /// <summary>
    /// Sends a custom message with id CLIENT_CUSTOMMSG_RESET_MOVESPEED, the speed, and the state as
    /// an int.
    /// </summary>
    private void SendCustomSpeedToServer(float speed, JumpSpeedChangeState state)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_SendCustomSpeedToServer;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp507(this,speed,state);
			return;
		}

		GameCommand.SendCustom(CLIENT_CUSTOMMSG_RESET_MOVESPEED, speed, (int)state);
    }

    public enum JumpSpeedChangeState
    {
        Jump_Start_Speed = 0,
        Jump_End_Speed = 1,
    }

    const int CLIENT_CUSTOMMSG_RESET_MOVESPEED = 20;
    /// <summary>
    /// Static, so every MoveComponent shares this timer key.
    /// </summary>
    private static string DELAY_RUN_FAST_EVENT = "DELAY_RUN_FAST_EVENT";
    const string JUMP_STATE_KEY_TIMER = @"Jump_State_Timer_Key";

    /// <summary>
    /// Refresh-timer callback. While in stage 1 or 2 it predicts 0.3 s ahead with a fixed
    /// horizontal speed of 4.5 and sends a JUMPTO message with the launch speeds.
    /// </summary>
    void sendPosToServer(object[] args)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_sendPosToServer;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp55(this,args);
			return;
		}

		if (UnitObject == null)
        {
            return;
        }
        if (mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_1 || mIsJump == ClientConstDefine.JUMP_STEP_MODE.STEP_2)
        {
            Vector3 tVec = TryJump(mIsJump, deltar, mJumpSpeed, mGravity, 4.5f, mFlyAcc, mAccTime, mFlyAccMinus);
            GameCommand.SendJumpToServer(ClientConstDefine.MOTION_MODE.MMODE_JUMPTO, UnitObject.Position, tVec, mToServerFlySpeed, mToServerJumpSpeed);
		}
    }

    /// <summary>
    /// 简单的角色移动直线函数。
    /// </summary>
    private void Move()
    {
		XLua.DelegateBridge _gen_method = __Hotfix1_Move;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		if (UnitObject.AnimatorComponent == null)
		{
			return;
		}
		// A role that is idle in every sense (no move, no path, idle FSM state, STOP motion) is
		// stopped and does not step.
		if (UnitObject.IsRole && !IsMoving && !UnitObject.IsFindingPath && UnitObject.FSMComponent.InState("FSMSTATE_IDLE")
			&& UnitObject.CurrentMotionMode == ClientConstDefine.MOTION_MODE.MMODE_STOP)
		{
			UnitObject.Stop();
			return;
		}

		// Roles in run-like animations or carrying turn toward targetRotation. Lifting uses
		// mRotateLiftLerp. Carrying turns only while input is pressed, and otherwise freezes the
		// target to the current facing.
		if (UnitObject.IsRole)
		{
			if (UnitObject.AnimatorComponent.isRun || UnitObject.AnimatorComponent.isBackSkill || UnitObject.AnimatorComponent.isCarryWalk
				|| UnitObject.AnimatorComponent.isLiftWalk || UnitObject.mIsCarrier)
			{
				if (!rotateXz)
				{
					RoleObject roleObject = UnitObject as RoleObject;
					if (roleObject.isLiftState)
					{
						UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, roleObject.mRotateLiftLerp);
					}
					else if (roleObject.mIsCarrier)
					{
                        if (RoleControlManager.Instance.mIsPress)
                        {
                            UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, Time.deltaTime * roleObject.mCarrierRotateSpeed);
                        }
                        else
                        {
                            UnitObject.targetRotation = UnitObject.Rotation;
                        }
					}
					else
					{
						UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, roleObject.mRotateLerp);
					}
				}
				else
				{
					UnitObject.Rotation = Quaternion.Lerp(UnitObject.Rotation, UnitObject.targetRotation, RotateXZLerpValue);
				}
			}
		}
		// A role that cannot move and cannot be moved drops from run to idle, unless it is
		// passively moved or under a buff state, and takes no step.
		if (UnitObject.IsRole && UnitObject.CantMove() && !UnitObject.CanBeMove())
		{
			if (UnitObject.FSMComponent.InState("FSMSTATE_RUN") && !RoleControlManager.Instance.mPassiveMove && !UnitObject.FSMComponent.InState("FSMSTATE_BUFF"))
			{
				UnitObject.AnimatorComponent.ForcePlayAction(ActionDefine.Idle, true);
			}
            if (UnitObject.mIsCarrier)
                return;
			return;
		}
		if (this.mMovePosList == null)
		{
			return;
		}
		// The index is kept at least 1 because the segment's origin is read at index − 1.
		if(this.mCurMovePosIndex < 1)
			this.mCurMovePosIndex = 1;

		// Start is moved to the unit's height so the distance travelled is horizontal.
		start.y = UnitObject.Position.y;

		moveDistance = Vector3.Distance(start, UnitObject.Position);
		RoleObject tRoleObject;
		// The segment is over when the travelled distance passes distance, is within deltar (0.3)
		// of it, or no sub-points remain; for example, distance 5 with 4.75 travelled is done
		// because 0.25 < 0.3.
		if (moveDistance > distance || Mathf.Abs(moveDistance - distance) < deltar || mMovePosList.Count <= mCurMovePosIndex)
		{
			UnitObject.CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_STOP;
			// Outside path-finding, units other than roles and trajectory NPCs stop. Those with
			// mIsStop2Motion return right after stopping.
			if (!UnitObject.IsFindingPath)
			{
				if (!(UnitObject is RoleObject) && !(UnitObject is TrajactoryNpcObject))
				{
					if (UnitObject.mIsStop2Motion)
					{
						UnitObject.Stop();
						return;
					}
					else if(UnitObject is NpcObject)
					{
						UnitObject.Stop();
					}
				}
			}
			else
			{
				// Hands off to the next waypoint: Run plays if the unit was idle, the height is
				// matched to the nearest floor by foot when a controller exists, the listener
				// hears of it, and the point is walked and removed.
				if (mFindingPaths != null && mFindingPaths.Count > 0)
				{
                    if ((UnitObject.AnimatorComponent != null && UnitObject.AnimatorComponent.isIdle) || UnitObject.AnimatorComponent.isFightIdle)
                    {
                        UnitObject.AnimatorComponent.PlayRun();
                    }
					Vector3 pos = mFindingPaths[0];
					if (CharacterCtrl != null)
					{
						pos.y = NavMeshDataManager.Instance.GetClosestHeightByFoot(pos, UnitObject.Position);
					}
					if (pathNextPointListener != null)
					{
						pathNextPointListener(pos);
					}
					Move(pos, mSpeed);
					mFindingPaths.RemoveAt(0);
				}
				else
				{
					// With no waypoints left, roles, mIsStop2Motion units and NPC objects fire the
					// path end and stop; other units leave the flag set.
					if (pathEndListener != null && UnitObject.IsFindingPath)
					{
						if (UnitObject is RoleObject)
						{
							pathEndListener();
							UnitObject.Stop();
						}
						else if (UnitObject.mIsStop2Motion)
						{
							pathEndListener();
							UnitObject.Stop();
						}
						else if (UnitObject is NpcObject)
						{
							pathEndListener();
							// The listener destroys a story copy of an NPC, which clears UnitObject.
							if (UnitObject != null) UnitObject.Stop();
						}
					}
				}
			}
		}
		else
		{
			// Heads for the current sub-point at the unit's own height, so the direction is
			// horizontal.
			Vector3 v = mMovePosList[mCurMovePosIndex];
			v.y = UnitObject.Position.y;
			normalStep = (v - UnitObject.Position).normalized;

			if (UnitObject is RoleObject && !NavMeshDataManager.Instance.ApplyGravity)
			{
				MonoBehaviour.print("scene is not loaded! do not move!==========================");
				return;
			}

			// For example, speed 6 at 30 fps gives a step of 0.2 along the direction.
			step = normalStep * (1.0F / Application.targetFrameRate) * mSpeed;
			Vector3 prevPos = UnitObject.Position;
			Vector3 posToGo = prevPos;
			if (mCharacterCtrl != null && CharacterEnabled)
			{
				// The controller step also falls at gravity / fps (-1 at 30 fps) so it keeps
				// contact with the ground.
				step.y = 1.0F / Application.targetFrameRate * gravity;
				mCFlag = CharacterCtrl.Move(step);
				// Side plus below while path-finding ends the path and clears it, and shows a tip
				// unless the unit is following someone.
				if (mCFlag == (CollisionFlags.Sides | CollisionFlags.Below))
				{
					// char on a hard ground now(potential really-hard-ground, like a stone).
					// now as, made reach-test meanless, then call stopmove/reachdest.
					if (UnitObject.IsFindingPath)
					{
						ClearPathPoint();
						StopAutoMoveAndClearData();
						if (UnitObject.mFollowGuid == 0)
						{
							ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetText("UI_goto_02"));
						}
						return;
					}
				}
			}
			else
			{
				// Without a controller, dead units are placed at the ground under the new point.
				// Living units take the two-argument ground height sampled at the previous point.
				if (UnitObject.IsDead)
				{
					posToGo = prevPos + step;
					posToGo.y = NavMeshDataManager.Instance.GetGroundHeight(posToGo);
				}
				else
				{
					posToGo = prevPos + step;
					posToGo.y = NavMeshDataManager.Instance.GetGroundHeight(prevPos, 1f);
				}
				UnitObject.Position = posToGo;
			}
			if (UnitObject is RoleObject)
			{
				tRoleObject = UnitObject as RoleObject;
				// The role reports its move to the server only after moving more than 0.05 and
				// only outside the listed forced motion modes.
				if (Vector3.Distance(UnitObject.Position, prevPos) > RotateXZLerpValue && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITBACK && 
					UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITAIR && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_DEAD && 
					UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_DASH && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_PASSIVE && 
					UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_DRAG && UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_HITAIR && 
					UnitObject.CurrentMotionMode != ClientConstDefine.MOTION_MODE.MMODE_MOTION_SPURT)
				{
                    RoleControlManager.Instance.SendPosition2Server(prevPos, UnitObject.Position, tRoleObject.mCarrierRotateSpeed);
				}
				if (UnitObject.CurrentMotionMode == ClientConstDefine.MOTION_MODE.MMODE_MOTION || UnitObject.IsFindingPath || RoleControlManager.Instance.mIsMoving)
				{
					float groundpointheight = NavMeshDataManager.Instance.GetGroundHeight(UnitObject.Position);

					//跳0.5改为0.7
					if ((CharacterEnabled && mCFlag == CollisionFlags.None) || !CharacterEnabled)
					{
						if (UnitObject.Position.y - groundpointheight > 0.7f)
						{
							if (!CharacterEnabled)
							{
								CharacterEnabled = true;
							}
							mIsFly = true;
							mIsDown = true;
							mJumpSpeed = 0;
							mIsJump = ClientConstDefine.JUMP_STEP_MODE.STEP_1;
							Vector3 tv = UnitObject.Position;
							tv.y = groundpointheight;
							// The server is told of a stage-1 jump from the current point to the
							// ground point directly below.
							GameCommand.SendJumpToServer(ClientConstDefine.MOTION_MODE.MMODE_JUMP, UnitObject.Position, tv,
								mToServerFlySpeed, mToServerJumpSpeed, Mathf.Abs(mGravity), (int)mIsJump);
							UnitObject.AnimatorComponent.PlayJumpDown(true);
							return;
						}
					}
				}
			}
			// Moves to the next sub-point when horizontal progress from the previous one passes,
			// or comes within 0.3 of, the piece length; 0.75 of 1 advances.
			pieceDistance = GameTools.Distance2D(mMovePosList[mCurMovePosIndex - 1], mMovePosList[mCurMovePosIndex]);
			moveDistance = GameTools.Distance2D(mMovePosList[mCurMovePosIndex - 1], UnitObject.Position);
			if (moveDistance > pieceDistance || Mathf.Abs(moveDistance - pieceDistance) < deltar)
			{
				mCurMovePosIndex++;
			}
			// Above speed 30 (more than 1 per frame at 30 fps) the unit can overshoot the segment.
			// On the last segment it is then placed on target and set to STOP.
			if (mSpeed > 30.0f)
			{
				start.y = UnitObject.Position.y;
				moveDistance = Vector3.Distance(start, UnitObject.Position);
				if (moveDistance > distance && mFindingPaths.Count < 1)
				{
					UnitObject.Position = target;
					UnitObject.CurrentMotionMode = ClientConstDefine.MOTION_MODE.MMODE_STOP;
				}
			}
		}
	}

    /// <summary>
    /// Releases a request stored by SetFindPathMove once the animator is not blending and is idle,
    /// fight-idle or running without stopping. The request is cleared after its one use.
    /// </summary>
    public void CheckFindPathMove()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_CheckFindPathMove;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		if (UnitObject.AnimatorComponent == null || UnitObject.AnimatorComponent.isInTransition)
        {
            return;
        }
        if (UnitObject.AnimatorComponent.isIdle || UnitObject.AnimatorComponent.isFightIdle ||
            (UnitObject.AnimatorComponent.isRun && UnitObject.AnimatorComponent.isRunStop == false))
		{
			if (mFindingPathMoveData != null)
			{
				if (UnitObject is RoleObject)
				{
					ClientEventManager.Instance.DispatchEvent("ResumeAutoPath", null);
				}
	            FindPathMove(mFindingPathMoveData.mTarget, mFindingPathMoveData.mSpeed, mFindingPathMoveData.mSysInvoke, mFindingPathMoveData.mIncludeFindPath);
	            mFindingPathMoveData = null;
	        }
        }
    }

    /// <summary>
    /// With no bridge set, it reports no block and returns target as given.
    /// </summary>
    public Vector3 TryMove(Vector3 target, out bool isBlocked, bool doneAvoid = true, bool doDynamicCollision = false, bool isAbsHeight = false)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_TryMove;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp508(this,target,out isBlocked,doneAvoid,doDynamicCollision,isAbsHeight);
		}

		isBlocked = false;
        return target;
    }

    /// <summary>
    /// Sign with a dead zone: |value| &lt; 0.25 gives 0, so 0.2 → 0 and -0.3 → -1. NaN fails every
    /// comparison and also gives 0.
    /// </summary>
    int Sign(double value)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_Sign;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp509(this,value);
		}

        if (Math.Abs(value) < 0.25)
        {
            return 0;
        }
        if (value > 0)
        {
            return 1;
        }
        if (value < 0)
        {
            return -1;
        }
        return 0;
    }
    #endregion

    #region pathfind

    /// <summary>
    /// Queues a path request instead of planning at once; CheckFindPathMove starts it on a later
    /// fifth frame.
    /// </summary>
    public void SetFindPathMove(Vector3 pTarget, float speed, bool sysInvoke = false, bool stopLast = true, bool includeFindPath = true)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_SetFindPathMove;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp510(this,pTarget,speed,sysInvoke,stopLast,includeFindPath);
			return;
		}

		if (UnitObject.IsRole)
		{
			RoleControlManager.Instance.StopSocialcontact();
			// While the player steers by joystick, auto-path requests are cancelled with a
			// CancelAutoPath event.
			if (RoleControlManager.Instance.mIsMoving)
			{
				ClientEventManager.Instance.DispatchEvent("CancelAutoPath", null);
				return;
			}
		}
		if (StoryPlayManager.Instance.PlayCGing)
		{
			return;
		}
        // A unit that cannot move drops its path-finding flag and queues nothing.
        if (UnitObject.DataObject != null && UnitObject.CantMove())
        {
            UnitObject.IsFindingPath = false;
			return;
		}
		// stopLast stops the path already running before the new one is queued.
		if (UnitObject.IsFindingPath && stopLast)
		{
			UnitObject.Stop();
		}
		mFindingPathMoveData = new FindingPathMoveData();
		mFindingPathMoveData.mTarget = pTarget;
		mFindingPathMoveData.mSpeed = speed;
		mFindingPathMoveData.mSysInvoke = sysInvoke;
		mFindingPathMoveData.mIncludeFindPath = includeFindPath;
		// For the role this clears the transfer flag, sets SetUnControl(3) when auto fight is off,
		// and sends custom message 406 with the integer 1.
		if (UnitObject.IsRole)
		{
			UnitObject.IsTransfer = false;
			if (UnitObject.AutoFightComponent != null && !UnitObject.AutoFightComponent.AutoFight)
			{
				RoleControlManager.Instance.SetUnControl(3);
			}
			SysUtils.VarList tVar = SysUtils.VarList.GetVarList();
			tVar.AddInt(1);
			GameCommand.SendCustom(406, tVar);
		}
	}

	/// <summary>
	/// Removes and returns the oldest motion, or null when the queue is empty.
	/// </summary>
	public MotionData PopMotion()
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_PopMotion;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp511(this);
		}

		MotionData md = null;
		if (mMotionList.Count > 0)
		{
			md = mMotionList[0];
			mMotionList.RemoveAt(0);
		}
		return md;
	}
    #endregion

    #region  callback listener

    /// <summary>
    /// Runs when a path ends. The unit is checked again after each outside callback because those
    /// callbacks can destroy it.
    /// </summary>
    void FindingPathEndListener()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_FindingPathEndListener;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		// The static path result is reset before any check, even when the unit is already gone.
		FindPath.FindPathResult = false;
		if (UnitObject == null || UnitObject.IsDestroyed || UnitObject.Transform == null)
		{
			return;
		}
		if (luaPathEndListener != null)
		{
			luaPathEndListener();
		}
		if (unitPathEndListener != null)
		{
			unitPathEndListener(UnitObject);
		}
		if (UnitObject == null || UnitObject.IsDestroyed || UnitObject.Transform == null) {
			return;
		}
		// The yaw is read before a copy NPC is destroyed below.
		Quaternion q = UnitObject.Rotation;
		Vector3 euler = q.eulerAngles;
        float orientation = euler.y * Mathf.Deg2Rad;
		// A story copy NPC is hidden, each material gets _Alpha 1 where it has one and the unit's
		// shader back, and the object is destroyed.
		if(UnitObject != null && UnitObject.IsCopy && UnitObject.IsNpc)
		{
			if(UnitObject.ModelObject != null)
			{
				UnitObject.ShowModel (false);
				SkinnedMeshRenderer[] skinnedMeshRenderer = UnitObject.ModelObject.GetComponentsInChildren<SkinnedMeshRenderer>();
				if (skinnedMeshRenderer != null && skinnedMeshRenderer.Length > 0)
				{
					for (int i = 0; i < skinnedMeshRenderer.Length; i++)
					{
						for (int j = 0; j < skinnedMeshRenderer[i].materials.Length; j++)
						{
							bool hasAlpha = skinnedMeshRenderer[i].materials[j].HasProperty("_Alpha");
							if (hasAlpha)
							{
								skinnedMeshRenderer[i].materials[j].SetFloat("_Alpha",1);
							}
							skinnedMeshRenderer [i].materials [j].shader = UnitObject.shader;
						}
					}
				}
			}
			UnitObject.DestroyObject();
		}
		if (UnitObject == null || UnitObject.IsDestroyed || UnitObject.Transform == null) {
			return;
		}
		// Non-NPC units send a stop at their position with the yaw in radians.
		if (UnitObject.IsNpc)
        {
        }
        else if (UnitObject.DataObject.QueryPropInt64("TeamFollowRGUID") > 0)
        {
            GameCommand.RequstRoleCustomStop(UnitObject.Position, orientation);
        }
        else
        {
            GameCommand.RequstRoleCustomStop(UnitObject.Position, orientation);
        }
    }

    /// <summary>
    /// Reports a stop to the server at the current position, with the yaw in radians.
    /// </summary>
    void FindingPathInterruptedListener(Vector3 pos)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_FindingPathInterruptedListener;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp489(this,pos);
			return;
		}
		Quaternion q = UnitObject.Rotation;
		Vector3 euler = q.eulerAngles;
        float orientation = euler.y * Mathf.Deg2Rad;
        GameCommand.RequstRoleCustomStop(UnitObject.Position, orientation);
    }

    /// <summary>
    /// Passes each new waypoint on to Lua.
    /// </summary>
    void FindingPathNextPointListener(Vector3 pos)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_FindingPathNextPointListener;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp489(this,pos);
			return;
		}

		if (luaPathNextListener != null)
		{
			luaPathNextListener(pos);
		}
    }

    /// <summary>
    /// 清除线路的全部节点。
    /// </summary>
    public void ClearPath(bool invoke = true)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_ClearPath;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp51(this,invoke);
			return;
		}

		// Also resets target and ends path-finding. mFindingPathMoveData is kept, so a queued
		// request can still start later.
		target = UnitObject.Position;
		if (this.mMovePosList != null)
		{
			this.mCurMovePosIndex = 1;
			this.mMovePosList.Clear();
		}
		if (mFindingPaths != null)
		{
			if (UnitObject.IsFindingPath)
			{
				UnitObject.IsFindingPath = false;
			}
			mFindingPaths.Clear();
		}
		if (moveListener != null && invoke)
		{
			moveListener(false);
		}
    }

    /// <summary>
    /// 清除线路节点，关闭路径。
    /// </summary>
    public void ClearPathPoint()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_ClearPathPoint;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		// Only the sub-points are cleared; waypoints and any queued request are kept.
		if (this.mMovePosList != null)
        {
            this.mCurMovePosIndex = 1;
            this.mMovePosList.Clear();
        }
    }

    public void Clear()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_Clear;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		// The listener is removed first because it reads UnitObject, which is nulled below.
		if (UnitObject.IsRole)
        {
            ClientEventManager.Instance.RemoveEventListener("SceneApplayGravity", OnApplayGravity);
        }
        // The controller and agent components are destroyed at once, not at the end of the frame.
        if (CharacterCtrl != null)
        {
            GameObject.DestroyImmediate(CharacterCtrl);
            CharacterCtrl = null;
        }
        mMotionList.Clear();
        if (mAgent != null)
        {
            GameObject.DestroyImmediate(mAgent);
            mAgent = null;
        }

        UnitObject = null;

        // Listeners and the unit reference are dropped, so the component holds no callbacks into
        // the unit.
        pathNextPointListener = null;
        pathEndListener = null;
        pathInterruptedListener = null;

		_speed = 1.0f;
		_lastSpeed = 4.5f;
		mAgent = null;
		start = Vector3.zero;
		target = Vector3.zero;
		step = Vector3.zero;
		normalStep = Vector3.zero;
		distance = 0;
		mCurMovePosIndex = 1;
		rotateXz = false;
		mFindingPathMoveData = null;
		moveDistance = 0;
		pieceDistance = 1;
		stopDistance = 0.5f;
		ReachDistance = 1;
		// The lists are emptied and then set to null.
		if (mMovePosList != null)
		{
			mMovePosList.Clear();
			mMovePosList = null;
		}
		if (mFindingPaths != null)
		{
			mFindingPaths.Clear();
			mFindingPaths = null;
		}
		if (mMotionList != null)
		{
			mMotionList.Clear();
			mMotionList = null;
		}
		gravity = -30f;
		mCharacterCtrl = null;
		mCFlag = 0;
		time = 0;
	}

    /// <summary>
    /// Ends path-following for a dead unit: the path-end listener fires, then waypoints, sub-points
    /// and any queued request are cleared.
    /// </summary>
    public void StopAutoMoveDead()
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StopAutoMoveDead;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp10(this);
			return;
		}

		if ( UnitObject.IsFindingPath)
        {
            if (pathEndListener != null)
            {
                pathEndListener();
            }
            UnitObject.IsFindingPath = false;
            if (this.mMovePosList != null)
            {
                this.mCurMovePosIndex = 1;
                this.mMovePosList.Clear();
            }
            if (mFindingPaths != null)
            {
                mFindingPaths.Clear();
                if (UnitObject.IsFindingPath)
                {
                    UnitObject.IsFindingPath = false;
                }
            }
        }
        if (mFindingPathMoveData != null)
        {
            mFindingPathMoveData = null;
        }
		ClearPathPoint();
        // Clearing the flag makes the next Initialize run its full setup again.
        initController = false;
        IsMoving = false;
        target = UnitObject.Position;
    }

    /// <summary>
    /// Moves by a relative offset onto valid ground for auto fight and returns the resulting
    /// position. If the ground point is not allowed, the unit stays where it is.
    /// </summary>
    public Vector3 DirectMove(Vector3 nextPos)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_DirectMove;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp490(this,nextPos);
		}

		Vector3 tPos = UnitObject.Position + nextPos;
        float height = NavMeshDataManager.Instance.GetGroundHeight(tPos);
        Vector3 roundPoint = tPos;
        roundPoint.y = height;
        if (!NavMeshDataManager.Instance.ValidPointForAutoFight(UnitObject.Position, roundPoint))
        {
            return UnitObject.Position;
        }
        
		if (mCharacterCtrl != null && CharacterEnabled)
		{
			// The vertical part is set to reach the ground height at the destination.
			nextPos.y = height - UnitObject.Position.y;

			Vector3 origin = UnitObject.Position;
			// The wall test starts at step-offset height, so low steps do not count as walls.
			origin.y += CharacterCtrl.stepOffset;
			Vector3 dest = origin + nextPos;
			RaycastHit hit = new RaycastHit();
			// On a hit against the Default, Build, Ground or AirWall layers, the move stops at a
			// point 0.1 back from the hit point at the raised height, and the controller moves
			// there.
			if (Physics.Linecast(origin, dest, out hit, 1 << LayerMask.NameToLayer("Default") | 1 << LayerMask.NameToLayer("Build") | 1 << LayerMask.NameToLayer("Ground") | 1 << LayerMask.NameToLayer("AirWall")))
			{
				Vector3 oppsite = origin - nextPos;
				Vector3 newPos = oppsite.normalized * 0.1f;
				newPos = hit.point - newPos;
				newPos.y = origin.y;
				nextPos = new Vector3(newPos.x - origin.x, newPos.y - origin.y, newPos.z - origin.z);
				mCFlag = CharacterCtrl.Move(nextPos);
			}
			else
			{
				mCFlag = CharacterCtrl.Move(nextPos);
			}
		}
		else
		{
			// Without an enabled controller, the unit is placed on the ground point.
			roundPoint.y = height;
			UnitObject.Position = roundPoint;
		}
		return UnitObject.Position;
	}

    /// <summary>
    /// Applies a relative offset as one move. With an enabled controller, a side-only hit puts the
    /// unit back where it started; without one, the offset is added with no ground snap.
    /// </summary>
    public void Move(Vector3 nextPos)
    {
		XLua.DelegateBridge _gen_method = __Hotfix2_Move;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp489(this,nextPos);
			return;
		}

		Vector3 originPos = UnitObject.Position;
		if (mCharacterCtrl != null && CharacterEnabled)
		{
			// The step offset is added here and subtracted when the position is restored, so the
			// restored y is unchanged.
			originPos.y += CharacterCtrl.stepOffset;
			mCFlag = CharacterCtrl.Move(nextPos);
			if (mCFlag == CollisionFlags.Sides || mCFlag == CollisionFlags.CollidedSides)
			{
				UnitObject.Position = new Vector3(originPos.x, originPos.y - CharacterCtrl.stepOffset, originPos.z);
			}
		}
		else
		{
			UnitObject.Position = originPos + nextPos;
		}
	}

	/// <summary>
	/// Passes the motion straight to the unit's OnMoving.
	/// </summary>
	public void PustMotion(int mode, float orient, Vector3 dest, float speed, float jumpSpeed)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_PustMotion;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp512(this,mode,orient,dest,speed,jumpSpeed);
			return;
		}

		UnitObject.OnMoving(mode, orient, dest, speed, jumpSpeed);
    }

    /// <summary>
    /// Ends path-following when the path flag is set, or when a role in team follow is still in a
    /// non-idle animation.
    /// </summary>
    public void StopAutoMove(bool stop = true, bool callPathEnd = true)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StopAutoMove;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp513(this,stop,callPathEnd);
			return;
		}

		// Reads the unit's data object without a null check, so it must exist.
		long groupID = UnitObject.DataObject.QueryPropInt64("TeamFollowRGUID");
		if (UnitObject.IsFindingPath || (UnitObject.IsRole && groupID > 0 && !UnitObject.AnimatorComponent.isIdle && !UnitObject.AnimatorComponent.isFightIdle))
		{
			if (groupID > 0)
			{
				UnitObject.AnimatorComponent.MoveStateIdle();
			}
			if (pathEndListener != null && callPathEnd)
			{
				pathEndListener();
			}
			IsMoving = false;
            UnitObject.IsFindingPath = false;
			// Only the waypoints are cleared; sub-points and any queued request stay.
			mFindingPaths.Clear();
			if (stop)
			{
				UnitObject.Stop();
			}

		}
		// Roles and players get their controller back on, since path walking had turned it off.
		if (mCharacterCtrl != null)
		{
			if (UnitObject.IsRole || UnitObject.IsPlayer)
			{
				CharacterEnabled = true;
			}
		}
		// The role leaves auto-path camera mode and cancels the fast-run timer; the quick-run
		// effect is collected only when fast-running without joystick input.
		if (UnitObject.IsRole)
		{
			CameraManager.Instance.InAutoFindPath = false;
			TimerManager.Instance.RemoveTimer(DELAY_RUN_FAST_EVENT);
			if (UnitObject.mIsFastRun && !RoleControlManager.Instance.mIsMoving)
			{
				UnitObject.CollectQuickRunEffect();
			}
		}
    }

    /// <summary>
    /// Also drops the queued request, so CheckFindPathMove cannot restart it.
    /// </summary>
    public void StopAutoMoveAndClearData(bool stop = true, bool callPathEnd = true)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_StopAutoMoveAndClearData;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp513(this,stop,callPathEnd);
			return;
		}

		StopAutoMove(stop, callPathEnd);
        mFindingPathMoveData = null;
    }
	#endregion

	#region spec
	/// <summary>
	/// Builds the sub-point list: start, then with a controller a point every 1 unit along the line
	/// dropped to ground height, then end. Without a controller the list is only start and end.
	/// </summary>
	private void GetTowPosSectionPoint(Vector3 startPos, Vector3 endPos, float sumDistance)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_GetTowPosSectionPoint;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp477(this,startPos,endPos,sumDistance);
			return;
		}

		mMovePosList.Clear();
		mMovePosList.Add(startPos);
        if (mCharacterCtrl != null)
        {
            normalStep = (endPos - startPos).normalized;
            normalDistance = normalStep.magnitude;
            moveDistance = normalDistance;
            nextPos = startPos + normalStep;
            // Stops when less than 0.1 remains, or when the whole line is 2000 or longer. For a
            // length of 3.5 this adds points at 1, 2 and 3; for 3.05 only 1 and 2. A zero-length
            // line has step length 0 and adds none.
            while (moveDistance > 0.9f && sumDistance - moveDistance > 0.1f && sumDistance - moveDistance < 2000f)
            {
                nextPoint = nextPos;
                nextPoint.y = NavMeshDataManager.Instance.GetGroundHeight(nextPoint);
                mMovePosList.Add(nextPoint);
                nextPos = nextPos + normalStep;
                moveDistance += normalDistance;
            }
        }
		mMovePosList.Add(endPos);
	}

	/// <summary>
	/// Tells whether target repeats the current request. With waypoints, it compares the xz squared
	/// distance to the last waypoint with 1: offsets 0.6 and 0.6 give 0.72, a match. Without
	/// waypoints, it needs a 3D distance under 0.1 from the unit.
	/// </summary>
	public bool IsPathFindSamePoint(Vector3 target)
	{
		XLua.DelegateBridge _gen_method = __Hotfix0_IsPathFindSamePoint;
		if (_gen_method != null)
		{
			return _gen_method.__Gen_Delegate_Imp514(this,target);
		}

		if (mFindingPaths.Count > 0)
		{
			if ((mFindingPaths[mFindingPaths.Count - 1].x - target.x) * (mFindingPaths[mFindingPaths.Count - 1].x - target.x) +
				(mFindingPaths[mFindingPaths.Count - 1].z - target.z) * (mFindingPaths[mFindingPaths.Count - 1].z - target.z) < 1)
			{
				return true;
			}
		}
		else {
			if ((UnitObject.Position - target).magnitude < 0.1f) {
				return true;
			}
		}
		return false;
	}

    /// <summary>
    /// Takes effect on the next walking step and on every later waypoint, which reuse mSpeed.
    /// </summary>
    public void ChangeMoveSpeed(float speed)
    {
		XLua.DelegateBridge _gen_method = __Hotfix0_ChangeMoveSpeed;
		if (_gen_method != null)
		{
			_gen_method.__Gen_Delegate_Imp461(this,speed);
			return;
		}

        mSpeed = speed;
    }
	#endregion
}
