/*
 * Drives the game's main camera. Once Init has bound the player role and a camera, an external
 * caller runs OnLateUpdate each frame; it either follows the role's look-at point or, during a
 * camera animation, lets the animation prefab carry the camera. Following eases mCameraQuaternion
 * toward a target rotation (mDesertRotate) and a distance multiplier (tempScale) toward
 * mLengthcoefficient, then pulls the camera in when a linecast toward it hits geometry; CameraAct,
 * option flags and drag input only change those targets. Mode 25 can switch into a boss-lock mode
 * that frames role and boss on one line. Skill, scene and boss-death animations reparent the
 * camera under a loaded prefab and end by a timer computed from a frame count, while
 * InActAnimation pauses all following during dialogue close-ups.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Diagnostics;
using Naruto.ImageEffect;
using UnityEngine.PostProcessing;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// LuaCallCSharp exposes this class to Lua scripts and Hotfix lets its method bodies be replaced
/// from Lua at runtime, so members may be reached from script code as well as from C#.
/// </summary>
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class CameraManager : MonoBehaviour
{
    /// <summary>
    /// Singleton reference, assigned in Awake; it stays null until this component has awoken, and a
    /// second instance that awakes later replaces the first.
    /// </summary>
    private static CameraManager _Instance = null;

    public static CameraManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    /// <summary>
    /// Backing fields marked DebuggerBrowsable Never are hidden in the debugger so only the
    /// wrapping property appears when inspecting the object.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CameraMode _cameraMode;
    private CameraMode mLastCameraMode;
    /// <summary>
    /// Changed only through Init and ChangeCameraMode; it selects the CameraParams row that
    /// SetCameraConfig loads and the look-at branch taken at the end of CameraMovement.
    /// </summary>
    public CameraMode mCameraMode
    {
        get
        {
            return _cameraMode;
        }
        private set
        {
            _cameraMode = value;
        }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Camera _currentCamera;
    /// <summary>
    /// The camera every follow, effect and culling call operates on; nearly every public method
    /// returns early when it is null, so nothing happens before Init.
    /// </summary>
    public Camera mCurrentCamera
    {
        get
        {
            return _currentCamera;
        }
        private set
        {
            _currentCamera = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MotionBlur _motionBlur;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Velsania_Blur _blur;
    /// <summary>
    /// These effect components are fetched from the camera in Init and are null when the camera has
    /// no such component; FocusPlayer disables mBlur and the focus methods toggle mPostProcess.
    /// </summary>
    public MotionBlur mMotionBlur
    {
        get
        {
            return _motionBlur;
        }
        private set
        {
            _motionBlur = value;
        }
    }
    public Velsania_Blur mBlur
    {
        get
        {
            return _blur;
        }
        private set
        {
            _blur = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private PostProcessingBehaviour _postProcess;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ImageEffectBehaviour _imageEffect;
    public PostProcessingBehaviour mPostProcess
    {
        get
        {
            return _postProcess;
        }
        private set
        {
            _postProcess = value;
        }
    }

    public ImageEffectBehaviour mImageEffect
    {
        get
        {
            return _imageEffect;
        }
        private set
        {
            _imageEffect = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Camera _talkCamera;
    /// <summary>
    /// Found in Init as a child named "TalkCamera" under the game camera; it stays null when that
    /// child does not exist.
    /// </summary>
    public Camera mTalkCamera
    {
        get
        {
            return _talkCamera;
        }
        private set
        {
            _talkCamera = value;
        }
    }

    /// <summary>
    /// Setting a fixed side calls ReflectDirect at once, which rewrites the yaw offset and turns
    /// auto-rotation on; LookAtAuto is not applied here but handled when FollowTarget hits geometry
    /// during auto pathfinding.
    /// </summary>
    public LookAtSide LookSide
    {
        get
        {
            return mLookSide;
        }

        set
        {
            mLookSide = value;
            if (mLookSide != LookAtSide.LookAtAuto)
            {
                ReflectDirect();
            }
        }
    }

    private Transform _currCamerTransform;

    /// <summary>
    /// Each read re-caches the current camera's transform, so after the camera reference is lost
    /// the last cached transform is still returned. The setter ignores the assigned value and only
    /// refreshes the cache.
    /// </summary>
    public Transform mCurrentCamerTransform
    {
        get
        {
            if (mCurrentCamera != null && mCurrentCamera.transform != null)
            {
                _currCamerTransform = mCurrentCamera.transform;
            }
            return _currCamerTransform;
        }

        set
        {
            if (mCurrentCamera != null)
            {
                _currCamerTransform = mCurrentCamera.transform;
            }
        }
    }

    public RoleObject mRole;

    /// <summary>
    /// Scans every active camera for the instantiated prefab named "GameSceneCamera(Clone)" and
    /// falls back to Camera.main when none matches.
    /// </summary>
    private Camera FindMainCamera()
    {
        Camera mCamera = null;
        Camera[] cameras = FindObjectsOfType<Camera>();
        for (int i = 0; i < cameras.Length; i++)
        {
            if (cameras[i].name.Equals("GameSceneCamera(Clone)"))
            {
                mCamera = cameras[i];
                break;
            }
        }
        if (mCamera == null)
            mCamera = Camera.main;
        return mCamera;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IUnitObject _boss;
    /// <summary>
    /// Boss used by the lock-on mode; CheckCameraMode_LockTarget switches into
    /// CameraMode_LockTarget when it is set, and CameraPosition clears it when the boss or the role
    /// dies.
    /// </summary>
    public IUnitObject mBoss
    {
        get
        {
            return _boss;
        }
        set
        {
            _boss = value;
        }
    }

    /// <summary>
    /// The Set* properties that follow are plain option switches read by the update path, for
    /// example SetAutoPathZoomIn gates zoom changes in UpdateZoom and SetPathAutoRotate gates
    /// target refresh in AutoFollow.
    /// </summary>
    public bool SetAutoPathZoomIn
    {
        get
        {
            return mSetAutoPathZoomIn;
        }

        set
        {
            mSetAutoPathZoomIn = value;
        }
    }

    public bool SetPathAutoRotate
    {
        get
        {
            return mSetPathAutoRotate;
        }

        set
        {
            mSetPathAutoRotate = value;
        }
    }

    public bool SetFightAutoZoomOut
    {
        get
        {
            return mSetFightAutoZoomOut;
        }

        set
        {
            mSetFightAutoZoomOut = value;
        }
    }

    public bool SetBossAutoZoomOut
    {
        get
        {
            return mSetBossAutoZoomOut;
        }

        set
        {
            mSetBossAutoZoomOut = value;
        }
    }

    public bool SetLockBoss
    {
        get
        {
            return mSetLockBoss;
        }

        set
        {
            mSetLockBoss = value;
        }
    }

    /// <summary>
    /// Reports false while auto mode is on, even if the stored option is true, so smart rotation in
    /// FollowTarget never runs during auto mode.
    /// </summary>
    public bool SetSmartRotate
    {
        get
        {
            return mSetSmartRotate && !InAutoMode;
        }

        set
        {
            mSetSmartRotate = value;
        }
    }

    public bool SetHorzRotate
    {
        get
        {
            return mSetHorzRotate;
        }

        set
        {
            mSetHorzRotate = value;
        }
    }

    public bool SetMultFiguresZoom
    {
        get
        {
            return mSetMultFiguresZoom;
        }

        set
        {
            mSetMultFiguresZoom = value;
        }
    }

    public bool SetVertRotate
    {
        get
        {
            return mSetVertRotate;
        }

        set
        {
            mSetVertRotate = value;
        }
    }

    public bool SetPvpSkillCamera
    {
        get
        {
            return mPvpSkillCamera;
        }

        set
        {
            mPvpSkillCamera = value;
        }
    }

    /// <summary>
    /// Setting true snapshots the current rotation as the target, switches to the Auto rotate speed
    /// and turns on auto mode and AutoRotate; setting false clears only the flag. CameraMovement
    /// uses this flag to choose AutoFollow over CameraPosition. It writes mInAutoMode directly, so
    /// the InAutoMode setter's reset to Normal does not run from here.
    /// </summary>
    public bool mSmooth
    {
        get
        {
            return bmooth;
        }

        set
        {
            bmooth = value;
            if (bmooth == true)
            {
                mDesertRotate = mCameraQuaternion;
                mRotateMode = CameraRotateMode.CameraRotateMode_Auto;
                mInAutoMode = true;
                AutoRotate = true;
            }
        }
    }

    private bool mSetAutoPathZoomIn;
    private bool mSetPathAutoRotate;
    private bool mSetFightAutoZoomOut;
    private bool mSetBossAutoZoomOut;
    private bool mSetLockBoss;
    private bool mSetSmartRotate = false;
    private bool mSetHorzRotate;
    private bool mSetMultFiguresZoom;
    private bool mSetVertRotate;
    private bool mPvpSkillCamera;

    /// <summary>
    /// Only the z component is read in this class: the camera sits at lookAt + rotation * forward *
    /// z * scale, so with z = -8 and scale 1 it is 8 units behind along the rotation's forward
    /// axis. SetCameraConfig overwrites it from the mode parameters.
    /// </summary>
    public Vector3 mCameraOffset = new Vector3(0f, 5f, -8f);

    private LookAtSide mLookSide;
    private float mCameraRotateSpeed = 3f;
    private float mCameraZoomSpeed = 2f;
    /// <summary>
    /// Default horizontal yaw offset in degrees for following; the same constant also serves as the
    /// initial mouse rotate step and as the 20-unit upper bound on camera distance in
    /// FollowTarget's lerp branch.
    /// </summary>
    public const float CameraHorOffset = 20f;
    /// <summary>
    /// Current yaw offset applied to the role's forward in GetDestRotation; CameraAct resets it to
    /// mOffsetAngle (20 degrees), while ResetCamera, fashion mode and ReflectDirect replace it.
    /// </summary>
    private Quaternion mFollowAngleOffset = Quaternion.Euler(0f, CameraHorOffset, 0f);
    private Quaternion mNoneAngleOffset = Quaternion.Euler(0f, 0f, 0f);
    private Quaternion mOffsetAngle = Quaternion.Euler(0f, CameraHorOffset, 0f);
    private Quaternion mFashionAngle = Quaternion.Euler(0f, 180f, 0f);
    /// <summary>
    /// Rotation actually used to place the camera each frame; FollowTarget eases it toward
    /// mDesertRotate, and ResetCameraDir and SynchronousCGCamera set it directly.
    /// </summary>
    private Quaternion mCameraQuaternion = Quaternion.identity;
    private CameraParams mUseParam = null;
    /// <summary>
    /// Target distance multiplier; FollowTarget eases tempScale toward it, and UpdateZoom,
    /// CameraAct, SetCameraConfig and SetLengthcoefficient assign it.
    /// </summary>
    public float mLengthcoefficient = 1f;
    private Transform mCameraAnimationTrans;
    private bool mCameraAnimationFollow = false;
    /// <summary>
    /// Saved field of view restored when a focus shot ends; -1 means nothing is saved, and the
    /// restore only runs for values above zero.
    /// </summary>
    private float mCameraPreField = -1f;
    public bool bmooth;
    private bool mIsInCollision;
    private bool mIsAutoRotate = true;
    /// <summary>
    /// Target rotation that mCameraQuaternion eases toward; drag input, smart rotation, auto follow
    /// and resets all work by writing this field.
    /// </summary>
    private Quaternion mDesertRotate;
    /// <summary>
    /// Frame counter for AutoFollow: it counts 0, 1, 2, 3 and on the call that finds 3 it runs
    /// CheckCanRotateAngle and resets, so the check happens once every four calls.
    /// </summary>
    private int delayExecute;

    public CameraAction LastAction
    {
        get
        {
            return mLastAction;
        }
    }

    /// <summary>
    /// The setter always resets the yaw offset to 20 degrees, even when the value is unchanged. On
    /// a change it records the old action in mLastAction before deciding, so the record moves even
    /// when the switch is refused. Attack cannot replace Boss; Normal and Task cannot replace
    /// Attack or Boss; Follow is taken only when the role is not auto-fighting; Boss, Fashion and
    /// other values always apply. Each accepted action sets mCameraZoomSpeed, which controls how
    /// fast tempScale eases in FollowTarget.
    /// </summary>
    public CameraAction CameraAct
    {
        get
        {
            return mCameraAction;
        }
        set
        {
            mFollowAngleOffset = mOffsetAngle;
            if (mCameraAction != value)
            {
                mLastAction = mCameraAction;
                switch (value)
                {
                    case CameraAction.CameraAction_Attack:
                        if (mCameraAction != CameraAction.CameraAction_Boss)
                        {
                            // Freezes the target rotation at the current one, so entering a fight
                            // does not start a turn.
                            mDesertRotate = mCameraQuaternion;
                            mCameraZoomSpeed = mIntoFightZoomInSpeed;
                            mCameraAction = value;
                        }
                        break;
                    case CameraAction.CameraAction_Follow:
                        // Every link of the chain is checked because the role or its auto-fight
                        // component may not exist yet; if any is missing the Follow request is
                        // dropped.
                        if (UnitObjectManager.Instance != null && UnitObjectManager.Instance.mRoleObject != null &&
                            UnitObjectManager.Instance.mRoleObject.AutoFightComponent != null &&
                            !UnitObjectManager.Instance.mRoleObject.AutoFightComponent.AutoFight)
                        {
                            mCameraZoomSpeed = mFollowHeaderZoomInSpeed;
                            mCameraAction = value;
                            if (mUseParam != null)
                            {
                                mLengthcoefficient = mUseParam.FollowDistance;
                            }
                        }
                        break;
                    case CameraAction.CameraAction_Normal:
                        if (mCameraAction != CameraAction.CameraAction_Attack && mCameraAction != CameraAction.CameraAction_Boss)
                        {
                            mCameraZoomSpeed = mIntoNormalZoomSpeed;
                            mCameraAction = value;
                            if (mUseParam != null)
                            {
                                mLengthcoefficient = mUseParam.DefDistance;
                            }
                        }
                        break;
                    case CameraAction.CameraAction_Boss:
                        mCameraZoomSpeed = mBossZoomInSpeed;
                        mCameraAction = value;
                        break;
                    case CameraAction.CameraAction_Task:
                        // This overwrites the previous action stored above, so after a Task
                        // request LastAction reads Task whether or not the switch happened.
                        mLastAction = CameraAction.CameraAction_Task;
                        if (mCameraAction != CameraAction.CameraAction_Boss && mCameraAction != CameraAction.CameraAction_Attack)
                        {
                            mCameraZoomSpeed = mTaskZoomInSpeed;
                            mCameraAction = value;
                            if (mUseParam != null)
                            {
                                mLengthcoefficient = mUseParam.TaskDistance;
                            }
                        }
                        break;
                    case CameraAction.CameraAction_Fashion:
                        mCameraZoomSpeed = 3f;
                        mCameraAction = value;
                        break;
                    default:
                        mCameraAction = value;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Serialized so the current action shows in the inspector and can be set there before play
    /// starts.
    /// </summary>
    [SerializeField]
    private CameraAction mCameraAction = CameraAction.CameraAction_Normal;
    private CameraAction mLastAction = CameraAction.CameraAction_Normal;
    public bool AutoRotate
    {
        get
        {
            return mIsAutoRotate;
        }

        set
        {
            if (mIsAutoRotate != value)
            {
                mIsAutoRotate = value;
            }
        }
    }

    public bool InRestCamera
    {
        get
        {
            return mInRestCamera;
        }

        set
        {
            mInRestCamera = value;
        }
    }

    /// <summary>
    /// Turning auto mode off (true to false) first requests the Normal action through CameraAct,
    /// subject to that setter's rules. The value is then mirrored into mSmooth unless a reset is
    /// running, so turning auto mode on also snapshots the rotation and switches to Auto rotate
    /// speed.
    /// </summary>
    public bool InAutoMode
    {
        get
        {
            return mInAutoMode;
        }

        set
        {
            if (!value && mInAutoMode)
            {
                CameraAct = CameraAction.CameraAction_Normal;
            }
            mInAutoMode = value;
            if (!InRestCamera)
            {
                mSmooth = value;
            }
        }
    }
    public bool SmartRotate
    {
        get
        {
            return mSmartRotateFlag;
        }

        set
        {
            mSmartRotateFlag = value;
        }
    }

    public bool SmartRotateLeft
    {
        get
        {
            return mSmartRotateLeft;
        }

        set
        {
            mSmartRotateLeft = value;
        }
    }

    public bool IsCameraAnimation
    {
        get
        {
            return mIsCameraAnimation;
        }

        set
        {
            mIsCameraAnimation = value;
        }
    }

    public IUnitObject CameraAnimationBoss
    {
        get
        {
            return _cameraAnimationBoss;
        }

        set
        {
            _cameraAnimationBoss = value;
        }
    }

    /// <summary>
    /// Distance multiplier actually used for the camera position; it eases toward
    /// mLengthcoefficient and is replaced by collision-derived scales when the view is blocked.
    /// </summary>
    private float tempScale;
    private bool tween = false;
    /// <summary>
    /// Scale measured from where a blocked camera had to sit; zero means no collision scale is
    /// pending.
    /// </summary>
    private float tempCollisionScale = 0f;
    /// <summary>
    /// Pitch in degrees for target rotations, loaded from LookDownAngle; GetDestRotation and the
    /// mode branches use it as the fixed look-down angle.
    /// </summary>
    private float mCameraAngle = 12f;
    public float mResetCameraRotateSpeed = 5f;
    public float mBossZoomInSpeed = 1.5f;
    public float mIntoFightZoomInSpeed = 1.0f;
    public float mFollowHeaderZoomInSpeed = 0.5f;
    public float mTaskZoomInSpeed = 0.5f;
    public float mIntoNormalZoomSpeed = 1.0f;
    public float mSwitchCameraModeSpeed = 4f;
    public float mCollisionMoveSpeed = 2f;
    public float mSmartRotateSpeed = 100f;
    public float mManuRotateSpeed = 5f;
    public float mAutoRotateSpeed = 1.5f;
    /// <summary>
    /// Holds the auto-rotate speed that LookAtFromLeft overrides, so turning InAutoFindPath off can
    /// put it back.
    /// </summary>
    private float mPreAutoRotateSpeed = 1.5f;
    public Vector2 mMouseRotateAdd = new Vector2(CameraHorOffset, CameraHorOffset);
    public Vector2 mPointRotateAdd = new Vector2(10f, 10f);
    private bool mSmartRotateFlag = false;
    private bool mSmartRotateLeft = false;
    private float mCurrentMoveSpeed = 2.5f;
    private Vector3 mTempVelocity = Vector3.zero;
    private bool mInAutoMode = false;
    public int maskCull;
    public bool mInRestCamera = false;
    public bool mIsCameraAnimation = false;
    /// <summary>
    /// Seconds after a pad rotation before CameraMovement may switch back to auto follow while the
    /// role is pathfinding.
    /// </summary>
    public byte mRecoveryForwardTime = 5;
    public float mNextToAutoModeTime = 0f;
    /// <summary>
    /// Selects which speed FollowTarget eases mCameraRotateSpeed toward: manual, auto or reset
    /// speed.
    /// </summary>
    public CameraRotateMode mRotateMode = CameraRotateMode.CameraRotateMode_Manul;
    /// <summary>
    /// Role position from the previous FollowTarget call; zero marks that no sample has been taken
    /// yet.
    /// </summary>
    private Vector3 mLastPosition = Vector3.zero;
    /// <summary>
    /// Camera pose saved when the Transform overload of ChangeParent attaches the camera; a zero
    /// position means no pose is saved and the restore path is skipped.
    /// </summary>
    private Vector3 mAnimationBeginPos = Vector3.zero;
    private Quaternion mAnimationBeginRot = Quaternion.identity;
    private bool mIsInTransAngle;
    private bool mAutoFindPathing;
    public bool mLockCamera = true;
    private bool mInFashionMode = false;

    /// <summary>
    /// Extra distance for the current scene mode, added to attack and far distances;
    /// SetCopySceneDistanceAdd sets it from mCopySceneCameraConfigAdd, which Init fills once from
    /// game data.
    /// </summary>
    public float mCopySceneCameraDistanceAdd = 0f;

    // 副本场景相机视野距离
    private Dictionary<byte, float> mCopySceneCameraConfigAdd = new Dictionary<byte, float>();

    /// <summary>
    /// Registers the singleton; Instance is null for any caller that runs before this.
    /// </summary>
    private void Awake()
    {
        _Instance = this;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IUnitObject _cameraAnimationBoss;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Vector3 _qteOffset;

    /// <summary>
    /// While InQte is set, FollowTarget places the camera at the target plus this offset with no
    /// rotation easing, zoom easing or collision handling.
    /// </summary>
    public Vector3 QteOffset
    {
        get
        {
            return _qteOffset;
        }

        set
        {
            _qteOffset = value;
        }
    }

    /// <summary>
    /// Called from every FollowTarget step to pick the target distance by action. Attack and Boss
    /// use the configured distances only when their option flag is on; Follow, Normal and Task
    /// reassign the value CameraAct already stored; Fashion uses a fixed 0.22; None and other
    /// actions return to mDesertZoom, the default or pinch-zoom distance.
    /// </summary>
    public void UpdateZoom()
    {
        switch (mCameraAction)
        {
            case CameraAction.CameraAction_Attack:
                if (mSetFightAutoZoomOut)
                    UpdateAndResetCameraAction(finalAttackDistance);
                break;
            case CameraAction.CameraAction_Follow:
                if (mSetAutoPathZoomIn)
                    UpdateAndResetCameraAction(mLengthcoefficient);
                break;
            case CameraAction.CameraAction_Normal:
                if (mSetAutoPathZoomIn)
                    UpdateAndResetCameraAction(mLengthcoefficient);
                break;
            case CameraAction.CameraAction_Boss:
                if (mSetBossAutoZoomOut)
                    UpdateAndResetCameraAction(finalFarDistance);
                break;
            case CameraAction.CameraAction_Task:
                if (mSetAutoPathZoomIn)
                    UpdateAndResetCameraAction(mLengthcoefficient);
                break;
            case CameraAction.CameraAction_Fashion:
                UpdateAndResetCameraAction(0.22f);
                break;
            default:
                UpdateAndResetCameraAction(mDesertZoom);
                break;
        }
    }

    /// <summary>
    /// Attack distance from the mode parameters plus the scene addition; it reads mUseParam without
    /// a null check, so parameters must be loaded.
    /// </summary>
    private float finalAttackDistance
    {
        get
        {
            return mUseParam.AttackDistance + mCopySceneCameraDistanceAdd;
        }
    }

    /// <summary>
    /// Far end of NearFarScale plus the scene addition, e.g. 2.0 + 0.5 = 2.5; SetCameraSize also
    /// uses it as the upper clamp for pinch zoom.
    /// </summary>
    private float finalFarDistance
    {
        get
        {
            return mUseParam.NearFarScale.y + mCopySceneCameraDistanceAdd;
        }
    }

    private void UpdateAndResetCameraAction(float destPoint)
    {
        mLengthcoefficient = destPoint;
    }

    #region CameraInit

    /// <summary>
    /// The camera and mode must be stored before SetCameraConfig, which writes field of view and
    /// clip planes to mCurrentCamera, and InitCameraPosition needs the parameters that call loads.
    /// </summary>
    public void Init(RoleObject role, Camera camera, CameraMode mode = CameraMode.CameraMode_25)
    {
        mRole = role;
        mCurrentCamera = camera;
        mCameraMode = mode;

        SetCameraConfig(mode);

        // The scene distance table is parsed only while empty, so later Init calls keep the first
        // data. The format is entries separated by ';', each "sceneMode:value", so "3:1.5;5:-0.5"
        // maps 3 to 1.5 and 5 to -0.5. An entry without ':' or with a non-numeric mode throws from
        // the indexer or byte.Parse.
        if (mCopySceneCameraConfigAdd.Count == 0)
        {
            string data = GameData.GetGameData("SceneCameraLimitAdd");
            if (!string.IsNullOrEmpty(data))
            {
                string[] items = data.Split(';');
                for (int i = 0, max = items.Length; i < max; i++)
                {
                    string[] itemValue = items[i].Split(':');
                    // Values are parsed with the invariant culture so a '.' decimal point works on
                    // any device locale; a repeated mode key keeps the last value.
                    mCopySceneCameraConfigAdd[byte.Parse(itemValue[0])] = float.Parse(itemValue[1], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        InitCameraPosition();

        // Effect components are looked up after positioning and stay null when the camera lacks
        // them.
        mMotionBlur = camera.GetComponent<MotionBlur>();
        mBlur = camera.GetComponent<Velsania_Blur>();
        mPostProcess = camera.GetComponent<PostProcessingBehaviour>();
        mImageEffect = camera.GetComponent<ImageEffectBehaviour>();

        // 相机CG表演使用
        if (camera.transform.Find("TalkCamera") != null)
        {
            mTalkCamera = camera.transform.Find("TalkCamera").GetComponent<Camera>();
        }
    }

    /// <summary>
    /// Reads boss lock-on tuning stored as comma-separated numbers under "BossCamera_Param_" plus
    /// the id. With at least seven values they fill, in order, role height offset, close-range
    /// radius, distance weight, delay queue size, maximum distance, minimum distance and maximum
    /// height; with fewer values, or no data, the previous settings stay.
    /// </summary>
    private void SetBossCameraConfig(int id)
    {
        string val = GameData.GetGameData("BossCamera_Param_" + id);
        if (string.IsNullOrEmpty(val))
        {
            return;
        }
        string[] values = val.Split(',');
        if (values.Length >= 7)
        {
            mRoleOffset = GameTools.FloatParse(values[0]);
            mCameraCircleRadius = GameTools.FloatParse(values[1]);
            mDistanceWeight = GameTools.FloatParse(values[2]);
            mBossCameraPosMax = GameTools.FloatParse(values[3]);
            mCameraDistanceMax = GameTools.FloatParse(values[4]);
            mCameraDistanceMin = GameTools.FloatParse(values[5]);
            mCameraHeightMax = GameTools.FloatParse(values[6]);
        }
    }

    /// <summary>
    /// Loads the CameraParams row for the mode and copies field of view, clip planes, pitch, offset
    /// and every speed into fields. With reset true, both the current and the default zoom become
    /// DefDistance; with reset false the current distance is kept. The zoom step index restarts at
    /// 0 either way.
    /// </summary>
    private void SetCameraConfig(CameraMode mode, bool reset = true)
    {
        mUseParam = CameraParamData.GetCamera((int)mode);
        currIndex = 0;
        // When no row exists for the mode, mUseParam becomes null and the old field values stay;
        // later reads of finalAttackDistance or finalFarDistance need a loaded row.
        if (mUseParam != null && mCurrentCamera != null)
        {
            mCameraAngle = mUseParam.LookDownAngle;
            mCameraOffset = mUseParam.Offset;
            mCurrentCamera.fieldOfView = mUseParam.Fov;
            mCurrentCamera.nearClipPlane = mUseParam.NearFarPanle.x;
            mCurrentCamera.farClipPlane = mUseParam.NearFarPanle.y;
            if (reset)
            {
                mLengthcoefficient = mDesertZoom = mUseParam.DefDistance;
            }

            // tempScale is snapped to the target distance here, so the mode change produces no
            // zoom ease.
            tempScale = mLengthcoefficient;
            mResetCameraRotateSpeed = mUseParam.ResetCameraRotateSpeed;
            mBossZoomInSpeed = mUseParam.BossZoomInSpeed;
            mIntoFightZoomInSpeed = mUseParam.IntoFightZoomInSpeed;
            mFollowHeaderZoomInSpeed = mUseParam.FollowHeaderZoomInSpeed;
            mTaskZoomInSpeed = mUseParam.TaskZoomInSpeed;
            mIntoNormalZoomSpeed = mUseParam.IntoNormalZoomSpeed;
            mSwitchCameraModeSpeed = mUseParam.SwitchCameraModeSpeed;
            mCollisionMoveSpeed = mUseParam.CollisionMoveSpeed;
            mSmartRotateSpeed = mUseParam.SmartRotateSpeed;

            mManuRotateSpeed = mUseParam.ManuRotateSpeed;
            mAutoRotateSpeed = mUseParam.AutoRotateSpeed;
            mMouseRotateAdd = mUseParam.MouseRotateAdd;
            mPointRotateAdd = mUseParam.PointRotateAdd;
            mRotatePixelLimit = mUseParam.RotatePixelLimit;
        }
    }
    #endregion

    /// <summary>
    /// Scene modes missing from the table get zero, so a previous scene's addition does not carry
    /// over.
    /// </summary>
    public void SetCopySceneDistanceAdd(SceneMode mode)
    {
        byte m = (byte)mode;
        if(mCopySceneCameraConfigAdd.ContainsKey(m))
        {
            mCopySceneCameraDistanceAdd = mCopySceneCameraConfigAdd[m];
        }
        else
        {
            mCopySceneCameraDistanceAdd = 0f;
        }
    }

    public float GetDefaultLengthcoefficient()
    {
        return mUseParam.DefDistance;
    }

    /// <summary>
    /// Rejects modes outside the valid range with an error log. It sets mIsSwitchCameraMode so
    /// FollowTarget smooth-damps toward the new position. Without restDirect the action becomes
    /// None first, and UpdateZoom then returns to mDesertZoom while the current distance is kept.
    /// With restDirect, distance resets to default and SetDefault recomputes the target rotation
    /// and turns mSmooth off.
    /// </summary>
    public void ChangeCameraMode(CameraMode mode, bool restDirect = true)
    {
        if (!CheckCameraMode(mode))
        {
            LogManager.Instance.LogError("Invalid Camera Mode");
            return;
        }
        mCameraMode = mode;
        mIsSwitchCameraMode = true;
        if (!restDirect)
        {
            CameraAct = CameraAction.CameraAction_None;
        }
        SetCameraConfig(mode, restDirect);
        if (restDirect)
        {
            SetDefault();
        }
    }

    private bool mIsSwitchCameraMode = false;

    #region LightSwitcher
    private SWGBlackCamera mSWGBlackCamera;
    private Transform mSWGBlackChild;
    private SWGRadioBlur mRadioBlur;
    private SWGColorRevert mColorRevert;
    private SWGColorGray mColorGray;
    private SWGBrokenScreen mBrokenScreen;
    private SWGBloodScreen mBloodScreen;

    /// <summary>
    /// Runs only at "High" quality. The first call finds the "PreviewCamera" child and caches its
    /// fade component; each call activates the child and starts a fade with the given fade-in,
    /// fade-out, stay and end values.
    /// </summary>
    public void ShowPreview(int fadeIn, int fadeout, int stay, int endValue)
    {
        if ("High" != PlayerPrefsManager.Instance.GameOptions_Quality)
            return;
        if (mCurrentCamera == null) return;
        if (mSWGBlackCamera == null)
        {
            mSWGBlackChild = mCurrentCamera.transform.Find("PreviewCamera");
            mSWGBlackCamera = mSWGBlackChild.GetComponent<SWGBlackCamera>();
        }
        mSWGBlackChild.gameObject.SetActive(true);
        mSWGBlackCamera.StartFade(fadeIn, fadeout, stay, endValue);
    }

    public void EndPreview()
    {
        if (mSWGBlackCamera != null)
        {
            mSWGBlackCamera.End();
        }
    }

    /// <summary>
    /// Radial blur has the lowest priority: it is refused while color gray or color revert is
    /// enabled. The component is added to the camera once, kept and re-enabled on later calls.
    /// </summary>
    public void StartRadioBlur(float _blurFactor, float _speed, int stayFrame = 0)
    {
        if ("High" != PlayerPrefsManager.Instance.GameOptions_Quality)
            return;
        if (mCurrentCamera == null) return;
        if (mColorGray != null && mColorGray.enabled) return;
        if (mColorRevert != null && mColorRevert.enabled) return;
        if (mRadioBlur == null)
        {
            mRadioBlur = mCurrentCamera.gameObject.AddComponent<SWGRadioBlur>();
        }
        if (!mRadioBlur.enabled) mRadioBlur.enabled = true;
        mRadioBlur.StartBlur(_blurFactor, _speed, stayFrame);
    }

    public void CloseRadioBlur()
    {
        if (mRadioBlur != null)
        {
            mRadioBlur.enabled = false;
        }
    }

    /// <summary>
    /// Color revert yields to color gray but overrides radial blur, which it disables before
    /// starting.
    /// </summary>
    public void StartColorRevert(int delayResume)
    {
        if ("High" != PlayerPrefsManager.Instance.GameOptions_Quality)
            return;
        if (mCurrentCamera == null) return;
        if (mColorGray != null && mColorGray.enabled) return;
        if (mColorRevert == null)
        {
            mColorRevert = mCurrentCamera.gameObject.AddComponent<SWGColorRevert>();
        }
        if (mRadioBlur != null) mRadioBlur.enabled = false;
        if (!mColorRevert.enabled) mColorRevert.enabled = true;
        mColorRevert.StartRevert(delayResume);
    }

    public void CloseColorRevert()
    {
        if (mColorRevert != null)
        {
            mColorRevert.enabled = false;
        }
    }

    /// <summary>
    /// Color gray has the highest priority: it turns off radial blur and color revert. An existing
    /// component has its index reset with the delay before StartGray; a new one is added and
    /// started directly.
    /// </summary>
    public void StartColorGray(int delayResume)
    {
        if ("High" != PlayerPrefsManager.Instance.GameOptions_Quality)
            return;
        if (mCurrentCamera == null) return;
        if (mColorGray != null)
        {
            mColorGray.ResetIndex(delayResume);
        }
        else
        {
            mColorGray = mCurrentCamera.gameObject.AddComponent<SWGColorGray>();
        }
        if (mRadioBlur != null) mRadioBlur.enabled = false;
        if (mColorRevert != null) mColorRevert.enabled = false;
        if (!mColorGray.enabled) mColorGray.enabled = true;
        mColorGray.StartGray(delayResume);
    }

    public void ResetColorGrayIndex(int index)
    {
        if (mColorGray != null)
        {
            mColorGray.ResetIndex(index);
        }
    }

    public void CloseColorGray()
    {
        if (mColorGray != null)
        {
            mColorGray.enabled = false;
        }
    }

    /// <summary>
    /// A broken-screen effect starts only when none exists, so repeat calls while one is present do
    /// nothing; CloseBrokenScreen destroys it so the next call creates and starts a new one.
    /// </summary>
    public void StartBrokenScreen(int frame)
    {
        if ("High" != PlayerPrefsManager.Instance.GameOptions_Quality)
            return;
        if (mCurrentCamera == null) return;
        if (mBrokenScreen == null)
        {
            mBrokenScreen = mCurrentCamera.gameObject.AddComponent<SWGBrokenScreen>();
            mBrokenScreen.StartBrokenScreen(frame);
        }
    }

    public void CloseBrokenScreen()
    {
        if (mBrokenScreen != null)
        {
            Destroy(mBrokenScreen);
            mBrokenScreen = null;
        }
    }

    /// <summary>
    /// The blood-screen effect is only added to the camera here, with no start call; closing
    /// destroys the component.
    /// </summary>
    public void StartBloodScreen()
    {
        if ("High" != PlayerPrefsManager.Instance.GameOptions_Quality)
            return;
        if (mCurrentCamera == null) return;

        if (mBloodScreen == null)
        {
            mBloodScreen = mCurrentCamera.gameObject.AddComponent<SWGBloodScreen>();
        }
    }

    public void CloseBloodScreen()
    {
        if (mBloodScreen != null)
        {
            Destroy(mBloodScreen);
            mBloodScreen = null;
        }
    }
    #endregion

    #region Camera Animation
    /// <summary>
    /// Instance of the loaded animation prefab; the camera is parented inside it and
    /// ClearCameraAnimation destroys it.
    /// </summary>
    private GameObject mCameraAnimationGo;
    /// <summary>
    /// Identifies the running animation: the unit's ident, or "SceneCamera_" plus the index for
    /// scene animations. Timer keys are built from it, EndCamera ignores other idents, and it is
    /// empty when none runs.
    /// </summary>
    private string mCameraIdent = string.Empty;
    /// <summary>
    /// Set when an NPC drives the animation; ClearCameraAnimation then calls
    /// BossCameraShowPlayerAndRole(true) before clearing it.
    /// </summary>
    private bool mCameraUnitBoss = false;

    /// <summary>
    /// Starts a unit-triggered camera animation from "index,frames". The frame count becomes
    /// seconds through the target frame rate: "12,90" at 30 fps gives a 3-second end timer. It
    /// refuses a second animation, role animations while a boss animation holds
    /// CameraAnimationBoss, and NPCs unless their script is "EventNpc" or their type is track,
    /// extra or task. The prefab loads asynchronously and LoadSkillCameraComplete attaches the
    /// camera when it arrives.
    /// </summary>
    public void StartCameraAnimation(string param, IUnitObject unit)
    {
        if (mCurrentCamera == null)
            return;

        if (IsCameraAnimation)
        {
            return;
        }
        mCameraUnitBoss = false;
        string[] paramDatas;
        // A parameter without a comma is logged and rejected; with a comma, the first two fields
        // are parsed as index and frame count.
        if (param.Contains(","))
        {
            paramDatas = param.Split(',');
        }
        else
        {
            LogManager.Instance.LogError(unit.ModelId + " OnCameraAnimationStartEvent error:" + param);
            return;
        }

        int idx = GameTools.IntParse(paramDatas[0]);
        int duration = GameTools.IntParse(paramDatas[1]);
        //如果此时开宝箱界面已打开,则关闭界面,避免镜头被锁定
        if (null != BoxRain.Instance)
            BoxRain.Instance.SetPaizPanelLock(duration + 30);
        // Frames are divided by Application.targetFrameRate as a float, so the timer length
        // follows the configured frame rate rather than the measured one.
        float timer = duration / (float)Application.targetFrameRate;
        if (unit is RoleObject && Instance.CameraAnimationBoss != null)
        {
            return;
        }
        if (unit is NpcObject)
        {
            string script = unit.Script;
            if (script != "EventNpc")
            {
                int npcType = unit.NpcType;
                if (npcType != (int)NpcType.TrackNpc && npcType != (int)NpcType.ExtraNpc && npcType != (int)NpcType.TaskNpc)
                {
                    return;
                }
            }
        }

        // Camera collision is disabled for the animation's length; EndCamera re-enables it.
        if (mCurrentCamerTransform != null)
        {
            CameraCollision cc = mCurrentCamerTransform.GetComponentInChildren<CameraCollision>();
            if (cc != null)
            {
                cc.SetActive(false);
            }
        }
        // The flag is set before the asynchronous load; LoadSkillCameraComplete checks it, so an
        // animation cleared before loading finishes drops the loaded asset.
        Instance.IsCameraAnimation = true;

        if (unit is NpcObject)
        {
            CameraAnimationBoss = unit;
            mCameraUnitBoss = true;
        }

        // 获取配置
        SkillCameraAnimation config = SkillData.GetCameraAnimation(idx);
        if (config == null)
        {
            ClearCameraAnimation();
            LogManager.Instance.LogError("SkillCameraAnimation null:" + idx);
            return;
        }
        // The ident must be stored before the load starts because the load callback looks up the
        // unit by this ident and the timer key is built from it.
        mCameraIdent = unit.Ident.ToString();
        IResManager.Instance.LoadAsset(ResourcesDefine.mSkillCameraAnimationPath + config.CameraAnimation, LoadSkillCameraComplete, config);
        // The key prefix "TimerCameraAnimationStartEvent_" is shared with
        // BreakOtherCameraAnimation, which removes all timers with that prefix.
        TimerManager.Instance.AddOnceTimer("TimerCameraAnimationStartEvent_" + mCameraIdent, timer, OnTimerCameraAnimationEndEvent);
    }

    /// <summary>
    /// 挑战BOSS开启相机动画，不隐藏头顶血条
    /// </summary>
    /// <param name="param"></param>
    /// <param name="unit"></param>
    public void StartBossDieCameraAnimation(string param, IUnitObject unit)
    {
        // Boss-death variant of StartCameraAnimation: it does not check for a running animation,
        // applies no NPC type filter and leaves camera collision alone, but rejects an index below
        // 1. Its timer uses a separate key prefix, so the prefix removal in
        // BreakOtherCameraAnimation does not cancel it.
        if (mCurrentCamera == null)
            return;

        mCameraUnitBoss = false;
        string[] paramDatas;
        if (param.Contains(","))
        {
            paramDatas = param.Split(',');
        }
        else
        {
            LogManager.Instance.LogError(unit.ModelId + " OnCameraAnimationStartEvent error:" + param);
            return;
        }

        int idx = GameTools.IntParse(paramDatas[0]);
        if (idx < 1)
        {
            LogManager.Instance.LogError(unit.ModelId + " OnCameraAnimationStartEvent error:" + param);
            return;
        }
        int duration = GameTools.IntParse(paramDatas[1]);
        float timer = duration / (float)Application.targetFrameRate;
        IsCameraAnimation = true;
        if (unit as NpcObject != null)
        {
            CameraAnimationBoss = unit;
            mCameraUnitBoss = true;
        }

        // 获取配置
        SkillCameraAnimation config = SkillData.GetCameraAnimation(idx);
        if (config == null)
        {
            ClearCameraAnimation();
            LogManager.Instance.LogError(unit.ModelId + " OnCameraAnimationStartEvent error:" + param);
            return;
        }
        mCameraIdent = unit.Ident.ToString();
        IResManager.Instance.LoadAsset(ResourcesDefine.mSkillCameraAnimationPath + config.CameraAnimation, LoadSkillCameraComplete, config);
        TimerManager.Instance.AddOnceTimer("BossDieTimerCameraAnimationEndEvent_" + mCameraIdent, timer, OnBossDieTimerCameraAnimationEndEvent);
    }

    /// <summary>
    /// Restores the HUD only when the first timer argument is "SceneCamera", then ends the current
    /// animation through EndCamera using the stored ident.
    /// </summary>
    private void OnBossDieTimerCameraAnimationEndEvent(params object[] args)
    {
        if (args != null && args.Length > 0)
        {
            if (args[0].ToString() == "SceneCamera")
            {
                HUDManager.Instance.SetHUDState(true);
            }
        }
        EndCamera(mCameraIdent);
    }

    /// <summary>
    /// Ends a boss-death animation only when the ident matches the current one; it removes that
    /// animation's timer and clears the animation when the unit no longer exists or the flag is
    /// still set, without touching camera collision.
    /// </summary>
    private void EndBossDieCamera(string ident)
    {
        if (mCameraIdent != ident)
        {
            return;
        }
        TimerManager.Instance.RemoveTimer("BossDieTimerCameraAnimationEndEvent_" + ident, false);
        IUnitObject unit = UnitObjectManager.Instance.FindUnitObject(SysUtils.ObjID.FromString(mCameraIdent));
        CameraAnimationBoss = null;
        if (unit == null || IsCameraAnimation)
        {
            ClearCameraAnimation();
        }
    }


    /// <summary>
    /// Starts a camera animation that belongs to the scene rather than a unit: the prefab is placed
    /// at the world origin and no unit lookup is needed. It hides the HUD for the duration and
    /// passes "SceneCamera" to the end timer so OnTimerCameraAnimationEndEvent restores the HUD and
    /// view settings.
    /// </summary>
    public void StartSceneCameraAnimation(string param)
    {
        if (mCurrentCamera == null)
            return;

        mCameraUnitBoss = false;
        if (!param.Contains(","))
        {
            return;
        }
        string[] paramDatas = param.Split(',');
        int idx = GameTools.IntParse(paramDatas[0]);
        int duration = GameTools.IntParse(paramDatas[1]);
        float timer = duration / (float)Application.targetFrameRate;
        Instance.IsCameraAnimation = true;
        // The HUD is hidden before the config lookup, so the failure branch below shows it again.
        HUDManager.Instance.SetHUDState(false);

        // 获取配置
        SkillCameraAnimation config = SkillData.GetCameraAnimation(idx);
        if (config == null)
        {
            ClearCameraAnimation();
            HUDManager.Instance.SetHUDState(true);
            LogManager.Instance.LogError("SkillCameraAnimation null:" + idx);
            return;
        }

        // The "SceneCamera_" prefix is what LoadSkillCameraComplete tests to skip the unit lookup
        // and use world-origin placement.
        mCameraIdent = "SceneCamera_" + idx;
        IResManager.Instance.LoadAsset(ResourcesDefine.mSkillCameraAnimationPath + config.CameraAnimation, LoadSkillCameraComplete, config);
        TimerManager.Instance.AddOnceTimer("TimerCameraAnimationStartEvent_" + mCameraIdent, timer, OnTimerCameraAnimationEndEvent, "SceneCamera");
    }

    /// <summary>
    /// For scene animations the end also shows the HUD, sets the player's view angle preference to
    /// 2 and dispatches "NewGuideFightSetCamera" before ending the animation.
    /// </summary>
    private void OnTimerCameraAnimationEndEvent(params object[] args)
    {
        if (args != null && args.Length > 0)
        {
            if (args[0].ToString() == "SceneCamera")
            {
                HUDManager.Instance.SetHUDState(true);
                PlayerPrefsManager.Instance.ViewAngle = 2;
                ClientEventManager.Instance.DispatchEvent("NewGuideFightSetCamera", null);
            }
        }
        EndCamera(mCameraIdent);
    }

    /// <summary>
    /// Ends the animation with the given ident; a mismatched ident returns at once, so a late timer
    /// from an animation that has been replaced does nothing.
    /// </summary>
    public void EndCamera(string ident)
    {
        if (mCameraIdent != ident)
        {
            return;
        }
        // 恢复碰撞，线
        if (mCurrentCamerTransform != null)
        {
            CameraCollision cc = mCurrentCamerTransform.GetComponentInChildren<CameraCollision>();
            if (cc != null)
            {
                cc.SetActive(true);
            }
        }

        // Removes the pending end timer when EndCamera is called before it fires; passing false to
        // RemoveTimer keeps its callback from running.
        TimerManager.Instance.RemoveTimer("TimerCameraAnimationStartEvent_" + ident, false);

        // The animation is cleared when its unit no longer exists or the animation flag is still
        // set; scene idents go through the same lookup.
        IUnitObject unit = UnitObjectManager.Instance.FindUnitObject(SysUtils.ObjID.FromString(mCameraIdent));
        CameraAnimationBoss = null;
        if (unit == null || IsCameraAnimation)
        {
            ClearCameraAnimation();
        }
    }

    /// <summary>
    /// Resets all animation state: re-shows player and role when an NPC drove the animation, clears
    /// flags and ident, then restores the camera through ChangeParent(null) before destroying the
    /// prefab. The camera must be detached first, since destroying a GameObject also destroys its
    /// children and the camera is parented inside the prefab.
    /// </summary>
    private void ClearCameraAnimation()
    {
        if (mCameraUnitBoss)
        {
            UnitObjectManager.Instance.BossCameraShowPlayerAndRole(true);
        }
        CameraAnimationBoss = null;
        mCameraUnitBoss = false;
        IsCameraAnimation = false;
        mCameraIdent = string.Empty;
        // The null GameObject with an empty string selects the restoring overload of ChangeParent,
        // which puts back the saved pose or unparents the camera and restores the mode's field of
        // view.
        ChangeParent(null, string.Empty);
        // 销毁镜头动画物体
        if (mCameraAnimationGo != null)
        {
            GameObject.Destroy(mCameraAnimationGo);
        }
    }

    /// <summary>
    /// Load callback receiving the prefab and the SkillCameraAnimation passed as user data. It
    /// instantiates the prefab at the unit's pose, or at the world origin for scene animations, and
    /// lifts it to ground height. A prefab with a DOTweenPath is moved along that path with the
    /// camera on the named child; otherwise the camera is attached with the config's follow, field
    /// of view and rotate options.
    /// </summary>
    private void LoadSkillCameraComplete(UnityEngine.Object o, object obj)
    {
        // The animation may have been cleared while loading; the asset is then ignored.
        if (!IsCameraAnimation)
            return;

        if (o == null)
        {
            IsCameraAnimation = false;
            mCameraUnitBoss = false;
            ClearCameraAnimation();
            LogManager.Instance.LogError("LoadSkillCamera Error");
            return;
        }

        // The unit may have despawned during the load; for a unit animation that clears the
        // animation and returns before instantiating.
        IUnitObject unit = UnitObjectManager.Instance.FindUnitObject(SysUtils.ObjID.FromString(mCameraIdent));
        bool sceneCamera = false;
        if (mCameraIdent.StartsWith("SceneCamera_"))
        {
            sceneCamera = true;
        }
        if (unit == null && !sceneCamera)
        {
            ClearCameraAnimation();
            return;
        }
        SkillCameraAnimation config = obj as SkillCameraAnimation;
        if (config == null)
            return;

        mCameraAnimationGo = UnityEngine.Object.Instantiate(o) as GameObject;
        if (!sceneCamera)
        {
            mCameraAnimationGo.transform.position = unit.Position;
            mCameraAnimationGo.transform.rotation = unit.Rotation;
        }
        else
        {
            mCameraAnimationGo.transform.position = Vector3.zero;
            mCameraAnimationGo.transform.rotation = Quaternion.identity;
        }

        float x = mCameraAnimationGo.transform.position.x;
        float y = mCameraAnimationGo.transform.position.y;
        float z = mCameraAnimationGo.transform.position.z;
        float gHeight = NavMeshDataManager.Instance.GetGroundHeight(mCameraAnimationGo.transform.position, 0.5f);
        // Only raises the prefab: a position below the ground is moved up to ground height, and
        // one above it is kept.
        if (y < gHeight)
        {
            mCameraAnimationGo.transform.position = new Vector3(x, gHeight, z);
        }
        if (config.mFollowParent && !sceneCamera)
        {
            mCameraAnimationGo.transform.rotation = unit.Rotation;
        }
        // Offset added to every path point so the authored path runs around the unit's ground
        // position; for scene animations it stays zero and the path is used in world coordinates.
        Vector3 offsetPos = Vector3.zero;
        if (!sceneCamera)
        {
            offsetPos = new Vector3(unit.Position.x, gHeight, unit.Position.z);
        }

        DOTweenPath path = mCameraAnimationGo.GetComponentInChildren<DOTweenPath>();
        if (path != null)
        {
            path.orientType = DG.Tweening.Plugins.Options.OrientType.LookAtPosition;
            // The look-at point is shifted by the same offset as the waypoints so the camera still
            // faces the unit.
            path.lookAtPosition += offsetPos;
            for (int i = 0; i < path.wps.Count; i++)
            {
                Vector3 vector = path.wps[i] + offsetPos;
                path.wps[i] = vector;
            }
            // Any camera still parented under a previous animation is detached and that
            // animation's object destroyed before the new one takes the camera.
            BreakOtherCameraAnimation();
            // Attaching through the Transform overload saves the camera's current position and
            // rotation, which the restoring overload puts back when the animation ends.
            ChangeParent(mCameraAnimationGo.transform.Find(config.CameraAnimation), config.mFov);
            // The path tween runs on the prefab root with CatmullRom interpolation, and
            // SetUpdate(true) makes it ignore Time.timeScale.
            mCameraAnimationGo.transform.DOPath(path.wps.ToArray(), path.duration, PathType.CatmullRom).SetEase(path.easeType).SetEase(path.easeCurve).SetLookAt(path.lookAtPosition).SetUpdate(true);
        }
        else
        {
            // Without a path the camera is attached to the child named in the config, and
            // OnLateUpdate moves the prefab with the unit while the follow flag is set.
            ChangeParent(mCameraAnimationGo, config.mCameraChildName, config.mFollowParent, config.mFov, config.mRotate);
        }
    }

    /// <summary>
    /// Detaches the camera from any parent and destroys the parent's root object: the parent itself
    /// when it is top-level, otherwise the grandparent. Pending end timers with the shared prefix
    /// are then removed so their callbacks do not run against the next animation.
    /// </summary>
    private void BreakOtherCameraAnimation()
    {
        Transform oldParent = mCurrentCamera.transform.parent;
        if (oldParent == null)
        {
            return;
        }
        mCurrentCamera.transform.SetParent(null);
        // The camera sits at most two levels inside an animation prefab (root, then named child),
        // so the grandparent is the prefab root.
        if (oldParent.parent == null)
        {
            Destroy(oldParent.gameObject);
        }
        else
        {
            Destroy(oldParent.parent.gameObject);
        }
        
        // 清掉之前的有延迟回调的镜头动画
        TimerManager.Instance.RemoveTimerByPrefix("TimerCameraAnimationStartEvent_");
    }

    /// <summary>
    /// Clears the flags before ClearCameraAnimation, so that call does not run
    /// BossCameraShowPlayerAndRole; BreakOtherCameraAnimation runs after the camera has been
    /// unparented.
    /// </summary>
    public void StopAllCameraAnimation()
    {
        IsCameraAnimation = false;
        mCameraUnitBoss = false;
        ClearCameraAnimation();
        BreakOtherCameraAnimation();
    }

    #endregion
    public bool GetInActAnimation()
    {
        return InActAnimation;
    }

    /// <summary>
    /// When true, OnLateUpdate returns at once, so neither following nor animation tracking moves
    /// the camera; focus shots, StopFollow and the fight-end calls set it.
    /// </summary>
    private bool InActAnimation = false;
    /// <summary>
    /// Switches CameraMovement to the end-of-fight orbit in OnFightOverRolePos and skips the
    /// look-at step.
    /// </summary>
    private bool FightOver = false;
    private bool mInQte = false;
    public bool InQte
    {
        get
        {
            return mInQte;
        }

        set
        {
            mInQte = value;
        }
    }

    /// <summary>
    /// A true argument freezes the camera where it is by making OnLateUpdate return early; false
    /// resumes following.
    /// </summary>
    public void StopFollow(bool f)
    {
        InActAnimation = f;
    }

    /// <summary>
    /// With a null object, restores the camera: when the Transform overload saved a pose, the
    /// camera is unparented and that pose and the mode's field of view are put back; otherwise it
    /// is unparented with the mode's field of view. With an object, the camera is attached at the
    /// named child's origin, facing back along it when rotate is 1, and the follow flag decides
    /// whether OnLateUpdate moves the object with a unit.
    /// </summary>
    public void ChangeParent(GameObject go, string childName = "", bool follow = false, int fov = 60, int rotate = 1)
    {
        if (mCurrentCamera == null) return;
        if (go == null)
        {
            // A zero saved position marks that no pose was saved, so a camera that really started
            // at the world origin takes the other branch.
            if (mAnimationBeginPos != Vector3.zero)
            {
                mCurrentCamera.transform.SetParent(null);
                mCurrentCamera.fieldOfView = mUseParam.Fov;
                mCurrentCamera.transform.position = mAnimationBeginPos;
                mCurrentCamera.transform.localRotation = mAnimationBeginRot;
                mAnimationBeginPos = Vector3.zero;
                mAnimationBeginRot = Quaternion.identity;
            }
            else
            {
                // Local rotation is reset before unparenting, so it is relative to the old parent
                // and the world rotation after unparenting comes from it.
                mCurrentCamera.transform.localRotation = Quaternion.identity;
                mCurrentCamera.fieldOfView = mUseParam.Fov;
                mCurrentCamera.transform.SetParent(null);
            }
        }
        else
        {
            mCameraAnimationFollow = follow;
            mCameraAnimationTrans = go.transform;
            Transform trans = mCameraAnimationTrans.Find(childName);
            mCurrentCamera.transform.SetParent(trans);

            mCurrentCamera.transform.localPosition = Vector3.zero;
            // rotate == 1 turns the camera 180 degrees about the child's up axis, so it looks back
            // along the child's forward.
            if (rotate == 1)
            {
                mCurrentCamera.transform.localRotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                mCurrentCamera.transform.localRotation = Quaternion.identity;
            }

            mCurrentCamera.fieldOfView = fov;
        }
    }

    /// <summary>
    /// Saves the camera's world position and local rotation before attaching it, so
    /// ChangeParent(null) can put them back; the camera then sits at the child's origin with its
    /// rotation and the given field of view. A null camera or target does nothing.
    /// </summary>
    public void ChangeParent(Transform trans, int fov = 60)
    {
        if (mCurrentCamera == null || trans == null)
            return;

        mAnimationBeginPos = mCurrentCamera.transform.position;
        mAnimationBeginRot = mCurrentCamera.transform.localRotation;
        mCurrentCamera.transform.SetParent(trans);
        mCurrentCamera.fieldOfView = fov;
        mCurrentCamera.transform.localPosition = Vector3.zero;
        mCurrentCamera.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Per-frame entry point called from outside, not Unity's LateUpdate. It mirrors the culling
    /// mask into maskCull, stops when following is paused, fetches the role lazily, and either
    /// makes the animation object track the boss or role or runs the normal follow in
    /// CameraMovement.
    /// </summary>
    public void OnLateUpdate()
    {
        if (mCurrentCamera != null)
        {
            maskCull = mCurrentCamera.cullingMask;
        }
        if (InActAnimation)
        {
            return;
        }
        if (mRole == null)
        {
            mRole = UnitObjectManager.Instance.mRoleObject;
        }
        if (IsCameraAnimation)
        {
            // During an animation the boss takes precedence over the role as the tracked unit, and
            // either is tracked only when the animation was attached with follow set.
            if (CameraAnimationBoss != null && mCameraAnimationFollow)
            {
                //镜头跟随npc
                if (CameraAnimationBoss != null && CameraAnimationBoss.Transform != null && mCameraAnimationTrans != null)
                {
                    mCameraAnimationTrans.position = CameraAnimationBoss.Transform.position;
                }
            }
            else if (mRole != null && mRole.Transform != null && mCameraAnimationTrans != null && mCameraAnimationFollow)
            {
                //镜头跟随主角
                mCameraAnimationTrans.position = mRole.Transform.position;
            }
        }
        else
        {
            CameraMovement();
        }
    }

    /// <summary>
    ///  战斗胜利处理摄像机
    /// </summary>
    public void FightEndBegin()
    {
        // Puts the camera 2.5 units (mDistance) in front of a point offset by (-1, -2, 0) in the
        // look-at point's local space, looking at that point. The role is then turned toward the
        // camera with its pitch zeroed so it stays upright.
        InActAnimation = false;
        FightOver = true;
        mRole = UnitObjectManager.Instance.mRoleObject;
        Vector3 roleLookAt = mRole.LookAtPoint.localPosition + new Vector3(-1, -2, 0);
        roleLookAt = mRole.LookAtPoint.TransformPoint(roleLookAt);
        mCurrentCamera.transform.position = roleLookAt + mRole.LookAtPoint.forward * mDistance;
        mCurrentCamera.transform.LookAt(roleLookAt);
        // LookAt would tilt the role toward the camera's height; the next lines keep only yaw and
        // roll.
        mRole.Transform.LookAt(mCurrentCamera.transform);
        Quaternion tempQuaternion = mRole.Transform.rotation;
        Vector3 tempVector3 = tempQuaternion.eulerAngles;
        tempVector3.x = 0f;
        mRole.Transform.rotation = Quaternion.Euler(tempVector3);
    }

    /// <summary>
    ///  结束死亡过程摄像机
    /// </summary>
    public void FightEndFinish()
    {
        // Resets the orbit speed to 5 because OnFightOverRolePos shrinks it on its final step.
        InActAnimation = false;
        FightOver = false;
        mRotSpeed = 5;
    }

    /// <summary>
    /// State for the end-of-fight orbit: mRotAngle is the remaining angle in degrees, mRotSpeed the
    /// step per call, and mRotTargetPos and mAxis the pivot and axis of RotateAround.
    /// </summary>
    private Vector3 mRotTargetPos = Vector3.zero;
    private float mRotAngle = 0;
    private float mDistance = 2.5f;
    private Vector3 mAxis = Vector3.zero;
    private float mRotSpeed = 5f;
    /// <summary>
    /// Orbits the camera about mRotTargetPos by mRotSpeed degrees per call until mRotAngle reaches
    /// zero, keeping the role facing the camera.
    /// </summary>
    public void OnFightOverRolePos()
    {
        if (mRotAngle > 0)
        {
            // On the last step the speed becomes speed minus the remaining angle: with angle 12
            // and speed 5 the calls go 12, 7, 2, then 2 - 5 < 0 so the final step turns 5 - 2 = 3
            // degrees and leaves the angle at 0.
            if ((mRotAngle - mRotSpeed) < 0)
            {
                mRotSpeed = mRotSpeed - mRotAngle;
                mRotAngle = 0;
            }
            else
            {
                mRotAngle = mRotAngle - mRotSpeed;
            }
            mCurrentCamera.transform.RotateAround(mRotTargetPos, mAxis, mRotSpeed);
            Quaternion tempQuaternion = mCurrentCamera.transform.rotation;
            Vector3 vec = tempQuaternion.eulerAngles;
            // Roll is cleared after each RotateAround so the camera horizon stays level.
            mCurrentCamera.transform.rotation = Quaternion.Euler(vec.x, vec.y, 0);
            mRole.Transform.LookAt(mCurrentCamera.transform);
            Quaternion tempRot = mRole.Transform.rotation;
            Vector3 tempVector3 = tempRot.eulerAngles;
            tempVector3.x = 0f;
            mRole.Transform.rotation = Quaternion.Euler(tempVector3);
        }
    }

    #region 设置相机参数

    /// <summary>
    /// Needs camera, role and role transform; recomputes the target rotation for the current mode
    /// and then turns smooth following off so the camera eases there under manual control.
    /// </summary>
    public void SetDefault()
    {
        if (mCurrentCamera == null || mRole == null || mRole.Transform == null)
            return;
        SwitchMode();
        mSmooth = false;
    }

    /// <summary>
    /// Places the camera at once, without easing, behind the role's look-at point. It clears smooth
    /// mode, selects manual rotation and sets the Normal action directly, bypassing CameraAct's
    /// rules. Distance is DefDistance, or 1 when no parameters are loaded. With offset z = -8 and
    /// distance 1 the camera lands 8 units back along the target rotation.
    /// </summary>
    public void InitCameraPosition()
    {
        if (mCurrentCamera == null || mRole == null || mRole.LookAtPoint == null)
            return;
        mSmooth = false;
        mRotateMode = CameraRotateMode.CameraRotateMode_Manul;
        mCameraAction = CameraAction.CameraAction_Normal;
        // The fallback of 1 keeps the position finite when Init runs with a mode that has no
        // parameter row.
        mLengthcoefficient = mUseParam == null ? 1 : mUseParam.DefDistance;
        SmoothRotate();
        mCameraQuaternion = mDesertRotate;
        // Only the position is set here; the look-at step in CameraMovement sets the orientation
        // on the next frame.
        Vector3 destPos = mRole.LookAtPoint.position + (mCameraQuaternion * Vector3.forward * mCameraOffset.z * mLengthcoefficient);
        mCurrentCamerTransform.position = destPos;
    }

    /// <summary>
    /// Sets the current rotation directly, not the target, to the look-down pitch and the role's
    /// yaw, so the camera jumps behind the role.
    /// </summary>
    public void ResetCameraDir()
    {
        if (mRole != null)
        {
            mCameraQuaternion = Quaternion.Euler(mCameraAngle, mRole.Transform.eulerAngles.y, 0f);
        }
    }

    /// <summary>
    /// Ends any rotation in progress by making the target the current rotation, switching the move
    /// speed to the manual rotate speed and ending mode-switch smoothing and smooth mode.
    /// </summary>
    public void CancelRotate()
    {
        mDesertRotate = mCameraQuaternion;
        mCurrentMoveSpeed = mManuRotateSpeed;
        mIsSwitchCameraMode = false;
        mSmooth = false;
    }
    #endregion

    #region Camera Follow move
    /// <summary>
    /// Valid modes lie strictly between the Min and Max sentinels of CameraMode.
    /// </summary>
    private bool CheckCameraMode(CameraMode mode)
    {
        if (mode >= CameraMode.CameraMode_Max || mode <= CameraMode.CameraMode_Min)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// For modes 25, 25DLock and 3D, a role that is not following a teammate (TeamFollowRGUID not
    /// above 0) gets a target behind its facing at the look-down pitch. The method ends with
    /// SmoothRotate, which assigns mDesertRotate from GetDestRotation.
    /// </summary>
    private void SwitchMode()
    {
        switch (mCameraMode)
        {
            case CameraMode.CameraMode_25:
                if (mRole != null && mRole.DataObject != null && mRole.DataObject.QueryPropInt64("TeamFollowRGUID") <= 0)
                {
                    mDesertRotate = Quaternion.Euler(mCameraAngle, mRole.Transform.eulerAngles.y, 0f);
                }
                break;
            case CameraMode.CameraMode_25DLock:
                if (mRole.DataObject.QueryPropInt64("TeamFollowRGUID") <= 0)
                {
                    mDesertRotate = Quaternion.Euler(mCameraAngle, mRole.Transform.eulerAngles.y, 0f);
                }
                break;

            case CameraMode.CameraMode_3D:
                if (mRole != null && mRole.DataObject != null && mRole.DataObject.QueryPropInt64("TeamFollowRGUID") <= 0)
                {
                    mDesertRotate = Quaternion.Euler(mCameraAngle, mRole.Transform.eulerAngles.y, 0f);
                }
                break;

            case CameraMode.CameraMode_LockTarget:

                break;

            default:
                break;
        }
        // SmoothRotate writes mDesertRotate from GetDestRotation for every mode, after the switch
        // above.
        SmoothRotate();
    }

    /// <summary>
    /// Follow step used while mSmooth is on. Every fourth call re-checks whether auto-rotation
    /// should start, except in Boss or Attack; when path auto-rotation is enabled and active, the
    /// target is refreshed behind the role before FollowTarget moves the camera.
    /// </summary>
    private void AutoFollow()
    {
        if (mRole == null || mRole.Transform == null || mRole.LookAtPoint == null)
            return;
        Vector3 targetPos = mRole.LookAtPoint.position;
        if (delayExecute >= 3)
        {
            if (CameraAct != CameraAction.CameraAction_Boss && CameraAct != CameraAction.CameraAction_Attack)
            {
                CheckCanRotateAngle();
            }
            delayExecute = 0;
        }
        else
        { 
            ++delayExecute;
        }

        // Refreshing the target every frame keeps the camera swinging behind the role as it turns;
        // Boss and Attack actions keep the heading frozen.
        if (mSetPathAutoRotate && mIsAutoRotate && CameraAct != CameraAction.CameraAction_Boss && CameraAct != CameraAction.CameraAction_Attack)
        {
            SmoothRotate();
        }
        FollowTarget(targetPos);
    }

    /// <summary>
    /// Can only switch auto-rotation on: it returns when it is already on, and a missing role
    /// forces it off.
    /// </summary>
    private void CheckCanRotateAngle()
    {
        if (mRole == null)
            mIsAutoRotate = false;
        if (mRole == null || mRole.LookAtPoint == null)
            return;
        if (mIsAutoRotate)
        {
            return;
        }
        // Zeroes the x component rather than y before measuring the angle between camera forward
        // and the role's look-at forward.
        Vector3 cameraForward = mCurrentCamerTransform.forward;
        cameraForward.x = 0;
        float angle = Vector3.Angle(cameraForward, mRole.LookAtPoint.forward);
        // In LookAtAuto, auto-rotation starts once camera and role forward differ by 75 degrees or
        // more, e.g. a role running sideways at 90 degrees; a fixed look side always turns it on.
        if (mLookSide == LookAtSide.LookAtAuto)
        {
            if (angle >= 75f)
            {
                mIsAutoRotate = true;
            }
            else
            {
                mIsAutoRotate = false;
            }
        }
        else
        {
            mIsAutoRotate = true;
        }
    }

    public void DBClickRoundCamera()
    {
    }

    /// <summary>
    /// Starts an eased reset behind the role. InRestCamera stops InAutoMode from changing mSmooth
    /// until FollowTarget sees the rotation within 1 degree and clears it. Action None makes
    /// UpdateZoom return to the default zoom.
    /// </summary>
    public void ResetCamera()
    {
        InRestCamera = true;
        CameraAct = CameraAction.CameraAction_None;
        mSmooth = true;
        AutoRotate = true;
        // Must follow the CameraAct assignment, whose setter sets the offset back to 20 degrees; a
        // zero offset puts the target straight behind the role.
        mFollowAngleOffset = mNoneAngleOffset;
        // Must follow mSmooth = true, which sets the Auto rotate mode; Reset mode makes
        // FollowTarget ease with mResetCameraRotateSpeed.
        mRotateMode = CameraRotateMode.CameraRotateMode_Reset;
    }

    /// <summary>
    /// Builds the follow rotation from the role's look-at forward turned by the yaw offset, keeping
    /// only yaw from LookRotation and forcing the pitch to 12 in Fashion or the look-down angle
    /// otherwise. For a role facing +z with a 20-degree offset and pitch 12 this gives Euler(12,
    /// 20, 0). Without a role it returns the current rotation.
    /// </summary>
    private Quaternion GetDestRotation()
    {
        if (mRole == null)
        {
            mRole = UnitObjectManager.Instance.mRoleObject;
        }
        if (mRole == null || mRole.LookAtPoint == null)
        {
            return mCameraQuaternion;
        }
        // The yaw offset is applied to the role's direction before LookRotation, so the camera
        // sits that many degrees to one side of straight behind.
        Vector3 followVector = mFollowAngleOffset * mRole.LookAtPoint.forward;
        Quaternion updateQuaternion = Quaternion.LookRotation(followVector);
        Vector3 angle = updateQuaternion.eulerAngles;
        if (CameraAct == CameraAction.CameraAction_Fashion)
        {
            angle.x = 12;
        }
        else
        {
            angle.x = mCameraAngle;
        }
        updateQuaternion = Quaternion.Euler(angle);
        return updateQuaternion;
    }


    /// <summary>
    /// True when the current rotation is 1 degree or more from the computed follow rotation.
    /// </summary>
    public bool NeedResetCamera()
    {
        Quaternion updateQuaternion = GetDestRotation();
        if (Quaternion.Angle(updateQuaternion, mCameraQuaternion) < 1f)
            return false;
        return true;
    }
    /// <summary>
    /// Starts the fashion view from the front: the 180-degree offset turns the target to face the
    /// role, UpdateZoom switches to distance 0.22, and FollowTarget ends the transition once the
    /// rotation arrives by clearing smart rotation and smooth mode.
    /// </summary>
    public void ChangeFahionCameraMode()
    {
        CameraAct = CameraAction.CameraAction_Fashion;
        mSmooth = true;
        AutoRotate = true;
        // Set after CameraAct for the same reason as in ResetCamera: the setter resets the offset
        // to 20 degrees.
        mFollowAngleOffset = mFashionAngle;
        mRotateMode = CameraRotateMode.CameraRotateMode_Reset;
        mInFashionMode = true;
    }

    /// <summary>
    /// Leaves only the model-view layer visible among these, hiding HUD, players, NPCs and effects;
    /// FashionShowAllUnit reverses each toggle.
    /// </summary>
    public void FashionHideAllUnit()
    {
        HUDManager.Instance.CameraCullLayer(GameDefine.LayerMask_Hud, false);
        CameraCullLayer(GameDefine.LayerMask_Player, false);
        CameraCullLayer(GameDefine.LayerMask_Npc, false);
        CameraCullLayer(GameDefine.LayerMask_Effect, false);
        CameraCullLayer(GameDefine.LayerMask_ModelView, true);
    }

    public void FashionShowAllUnit()
    {
        HUDManager.Instance.CameraCullLayer(GameDefine.LayerMask_Hud, true);
        CameraCullLayer(GameDefine.LayerMask_Player, true);
        CameraCullLayer(GameDefine.LayerMask_Npc, true);
        CameraCullLayer(GameDefine.LayerMask_Effect, true);
        CameraCullLayer(GameDefine.LayerMask_ModelView, false);

        // Re-enables joystick control after the fashion view through a client event.
        ClientEventManager.Instance.DispatchEvent("JoyStickPanel_CanControl", true);
    }

    /// <summary>
    /// Only sets the target; the camera turns toward it gradually in FollowTarget.
    /// </summary>
    private void SmoothRotate()
    {
        mDesertRotate = GetDestRotation();
    }

    /// <summary>
    /// Per-frame follow logic outside animations. When manual control has been idle past
    /// mNextToAutoModeTime and the role is pathfinding, smooth auto follow straight behind the role
    /// resumes. Smooth mode goes through AutoFollow; otherwise the boss lock is checked and
    /// CameraPosition runs unless paused or in the fight-end orbit. Finally the camera looks at the
    /// role, or at the midpoint of role and boss in lock mode.
    /// </summary>
    private void CameraMovement()
    {
        if (mCurrentCamera == null || mRole == null)
        {
            return;
        }

        // mNextToAutoModeTime is pushed forward by each pad rotation, so pathfinding only takes
        // the camera back after the player stops rotating.
        if (mRotateMode == CameraRotateMode.CameraRotateMode_Manul && mNextToAutoModeTime < Time.time)
        {
            if (UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.IsFindingPath)
            {
                mSmooth = true;
                AutoRotate = true;
                mFollowAngleOffset = mNoneAngleOffset;

            }
        }
        // AutoFollow and CameraPosition both end in FollowTarget for ordinary following; only
        // CameraPosition handles the boss lock.
        if (mSmooth)
        {
            AutoFollow();
        }
        else
        {
            if (!InActAnimation && !FightOver)
            {
                CheckCameraMode_LockTarget();
                CameraPosition();
            }
            if (FightOver)
            {
                OnFightOverRolePos();
            }
        }

        // During the fight-end orbit the camera keeps the orientation OnFightOverRolePos set and
        // skips the look-at step.
        if (FightOver)
        {
            return;
        }

        switch (mCameraMode)
        {
            case CameraMode.CameraMode_25DLock:
            case CameraMode.CameraMode_25:
            case CameraMode.CameraMode_3D:
                if (mRole != null && mRole.LookAtPoint != null)
                {
                    mCurrentCamera.transform.LookAt(mRole.LookAtPoint);
                }
                break;
            case CameraMode.CameraMode_LockTarget:
                if (mBoss != null)
                {
                    if (!mBoss.IsDead)
                    {
                        // p1 and p2 are the role and boss points CameraPosition last computed, so
                        // the camera aims between them.
                        Vector3 headRot = (p1 + p2) / 2;
                        mCurrentCamera.transform.LookAt(headRot);
                    }
                    else
                    {
                        // A dead or missing boss returns the camera to the mode saved when the
                        // lock started.
                        ChangeCameraMode(mLastCameraMode);
                    }
                }
                else
                {
                    ChangeCameraMode(mLastCameraMode);
                }
                break;
            default:
                LogManager.Instance.LogError("Invalid Camera Mode");
                break;
        }

    }

    /// <summary>
    /// Minimum pointer travel in pixels from firstPos before pad input counts, loaded from the mode
    /// parameters.
    /// </summary>
    private float mRotatePixelLimit;
    /// <summary>
    /// Largest yaw step UpdateRotate applies per call; any remainder stays in xadd for later calls.
    /// </summary>
    private float maxRotateValue = 170f;
    /// <summary>
    /// Degrees per unit of delta in the two-argument CameraRotation.
    /// </summary>
    private float fashionRotateModile = 5f;

    /// <summary>
    /// Direction of the latest horizontal pad input; UpdateRotate only consumes pending yaw of the
    /// matching sign.
    /// </summary>
    bool moveRight = false;
    /// <summary>
    /// Begins a drag: records the pointer start for the pixel threshold and drops pending yaw.
    /// </summary>
    public void CameraMoveStart()
    {
        xadd = 0f;
        firstPos = Input.mousePosition;
    }

    /// <summary>
    /// Ends a drag: with yadd at zero, UpdateRotate keeps the current pitch.
    /// </summary>
    public void CameraMoveEnd()
    {
        xadd = 0f;
        yadd = 0f;
        firstPos = Vector2.zero;
    }

    /// <summary>
    /// xadd is pending yaw in degrees still to apply; yadd is the desired absolute pitch, not a
    /// delta, with zero meaning none.
    /// </summary>
    float xadd = 0;
    float yadd = 0;
    Vector3 firstPos = Vector3.zero;
    /// <summary>
    /// Called from FollowTarget to apply pad input to the target rotation. Pending yaw is used in
    /// steps of at most 170 degrees: with xadd 200 to the right and yaw 30, the first call targets
    /// 200 and leaves 30 pending, and the next call adds the rest to the yaw at that time. A
    /// non-zero yadd different from the current pitch becomes the new pitch. mDesertRotate is
    /// written only when yaw or pitch changed.
    /// </summary>
    private void UpdateRotate()
    {
        Vector3 v3 = mCameraQuaternion.eulerAngles;
        float x = v3.x;
        float y = v3.y;

        bool flag = false;
        bool verti = false;
        x = yadd;

        // Pending yaw of the opposite sign to the current direction is ignored here;
        // UpdateXAxisValue zeroes it when the direction flips.
        if (moveRight)
        {
            if (xadd > 0f)
            {
                flag = true;
                if (xadd > maxRotateValue)
                {
                    xadd -= maxRotateValue;
                    y = v3.y + maxRotateValue;
                }
                else
                {
                    y = v3.y + xadd;
                    xadd = 0f;
                }
            }
        }
        else
        {
            if (xadd < 0f)
            {
                flag = true;
                if (xadd < -maxRotateValue)
                {
                    xadd += maxRotateValue;
                    y = v3.y - maxRotateValue;
                }
                else
                {
                    y = v3.y + xadd;
                    xadd = 0;
                }
            }
        }

        // yadd stays set after it has been applied, so each call re-targets that pitch until the
        // drag ends.
        if (v3.x != yadd && Mathf.Abs(yadd) > 0f)
        {
            x = yadd;
            verti = true;
        }
        else
        {
            x = v3.x;
        }
        if (flag || verti)
        {
            mDesertRotate = Quaternion.Euler(x, y, 0f);
        }
    }

    /// <summary>
    /// Records the direction of the horizontal pad value; a direction change discards pending yaw
    /// of the other sign. The value times mPointRotateAdd.x is added only when the horizontal drag
    /// exceeds the pixel limit, e.g. 0.5 * 10 adds 5 degrees. A value of exactly 0 counts as
    /// leftward.
    /// </summary>
    private void UpdateXAxisValue(Vector2 distance, float val)
    {
        if (val > 0f)
        {
            moveRight = true;
            if (xadd < 0f)
            {
                xadd = 0f;
            }
        }
        else
        {
            moveRight = false;
            if (xadd > 0f)
            {
                xadd = 0f;
            }
        }
        float rv = val * mPointRotateAdd.x;
        if (Mathf.Abs(distance.x) > mRotatePixelLimit)
        {
            xadd += rv;
        }
    }
    /// <summary>
    /// 旋转镜头，下划动
    /// </summary>
    public void CameraRotation()
    {
        // Pad-driven rotation: it postpones the return to auto follow by mRecoveryForwardTime
        // seconds and switches to manual. It is ignored while locked on a boss. Horizontal input
        // becomes pending yaw; vertical input sets the desired pitch per mode, applied later by
        // UpdateRotate.
        mNextToAutoModeTime = Time.time + mRecoveryForwardTime;
        mRotateMode = CameraRotateMode.CameraRotateMode_Manul;

        if (mBoss != null && mCameraMode == CameraMode.CameraMode_LockTarget)
            return;

        Vector3 v3 = mCameraQuaternion.eulerAngles;
        float cameraVertRot = mCameraQuaternion.eulerAngles.x;
        // Pointer travel from the drag start decides whether horizontal and vertical input pass
        // the pixel limit.
        Vector3 distance = Input.mousePosition - firstPos;
        if (mSetHorzRotate)
        {
            float val = ETCInput.instance.GetAxis("HorizontalPad");
            UpdateXAxisValue(distance, val);
        }

        switch (mCameraMode)
        {
            // 25DLock never lets the pitch change: it stays at the look-down angle, or 12 in
            // Fashion.
            case CameraMode.CameraMode_25DLock:
                cameraVertRot = mCameraAngle;
                if (CameraAct == CameraAction.CameraAction_Fashion)
                {
                    cameraVertRot = 12;
                }
                break;
            case CameraMode.CameraMode_25:
                // Mode 25 subtracts the pad value times the vertical step and clamps to the mode's
                // UpDownAngle range.
                if (mSetVertRotate)
                {
                    float rawVaule = ETCInput.instance.GetAxis("VerticalPad");
                    cameraVertRot -= rawVaule * mPointRotateAdd.y;
                    cameraVertRot = Mathf.Clamp(cameraVertRot, mUseParam.UpDownAngle.x, mUseParam.UpDownAngle.y);
                }
                break;
            case CameraMode.CameraMode_3D:
                // Euler pitch runs 0 to 360, so 3D mode folds it into two bands: values from 60 to
                // below 180 become 60 (looking down) and from 250 to below 330 become 330 (looking
                // up). For example pitch 58 with pad -1 and step 10 gives 68, held at 60.
                if (mSetVertRotate)
                {
                    float field = 0f;
                    field = ETCInput.instance.GetAxis("VerticalPad");
                    field = Mathf.Clamp(field, -5, 5);
                    cameraVertRot -= field * mPointRotateAdd.y;
                    if (cameraVertRot >= 60f && cameraVertRot < 180f)
                    {
                        cameraVertRot = 60f;
                    }
                    else if (cameraVertRot >= 250f && cameraVertRot < 330f)
                    {
                        cameraVertRot = 330f;
                    }
                }
                break;
        }
        // The pitch is only stored after a vertical drag beyond the pixel limit; UpdateRotate then
        // applies it.
        if (Mathf.Abs(distance.y) > mRotatePixelLimit)
        {
            yadd = cameraVertRot;
        }
    }

    /// <summary>
    /// Delta-driven rotation that writes the target rotation immediately rather than through
    /// pending yaw, and does not postpone the auto-follow return. Horizontal delta is clamped to ±8
    /// and scaled by 5, so one call turns at most 40 degrees: dx = 3 gives 15 degrees.
    /// </summary>
    public void CameraRotation(float deltax, float deltay)
    {
        mRotateMode = CameraRotateMode.CameraRotateMode_Manul;

        if (mBoss != null && mCameraMode == CameraMode.CameraMode_LockTarget)
            return;

        float horizotalRot = 0;
        Vector3 tempVector = mCameraQuaternion.eulerAngles;
        horizotalRot = tempVector.y;
        float cameraVertRot = mCameraQuaternion.eulerAngles.x;
        if (mSetHorzRotate)
        {
            float x_x = deltax;
            x_x = Mathf.Clamp(x_x, -8, 8);
            horizotalRot += x_x * fashionRotateModile;
        }
        switch (mCameraMode)
        {
            case CameraMode.CameraMode_25DLock:
                cameraVertRot = mCameraAngle;
                if (CameraAct == CameraAction.CameraAction_Fashion)
                {
                    cameraVertRot = 12;
                }
                // Every branch writes the target here; the camera reaches it through the easing in
                // FollowTarget.
                mDesertRotate = Quaternion.Euler(cameraVertRot, horizotalRot, 0);
                break;
            case CameraMode.CameraMode_25:
                if (mSetVertRotate)
                {
                    cameraVertRot -= deltay * fashionRotateModile;
                    cameraVertRot = Mathf.Clamp(cameraVertRot, mUseParam.UpDownAngle.x, mUseParam.UpDownAngle.y);
                }
                mDesertRotate = Quaternion.Euler(cameraVertRot, horizotalRot, 0);
                break;
            case CameraMode.CameraMode_3D:
                if (mSetVertRotate)
                {
                    float field = 0f;
                    field = deltay;
                    field = Mathf.Clamp(field, -5, 5);
                    cameraVertRot -= field * fashionRotateModile;
                    if (cameraVertRot >= 60f && cameraVertRot < 180f)
                    {
                        cameraVertRot = 60f;
                    }
                    else if (cameraVertRot >= 250f && cameraVertRot < 330f)
                    {
                        cameraVertRot = 330f;
                    }
                }
                mDesertRotate = Quaternion.Euler(cameraVertRot, horizotalRot, 0);
                break;
        }
    }

    /// <summary>
    /// Turns the target yaw at mSmartRotateSpeed degrees per second, left lowering the yaw; with
    /// 100 and a 0.02 s frame that is 2 degrees. It does nothing while a boss is set.
    /// </summary>
    private void SmartRotateDirection()
    {
        if (mBoss != null)
            return;

        float horizotalRot = 0;
        Vector3 tempVector = mCameraQuaternion.eulerAngles;
        horizotalRot = tempVector.y;
        float cameraVertRot = mCameraQuaternion.eulerAngles.x;
       
        if (mSmartRotateLeft)
        {
            horizotalRot -=  mSmartRotateSpeed * Time.deltaTime;
        }
        else
        {
            horizotalRot +=  mSmartRotateSpeed * Time.deltaTime;
        }
		mDesertRotate = Quaternion.Euler(cameraVertRot, horizotalRot, 0f);
	}

    #region Lock Boss

    /// <summary>
    /// Enters the boss lock only from mode 25, with the lock option on and a live boss whose
    /// NpcItem has a BossCameraId above 0. It loads that boss's tuning, remembers mode 25 for the
    /// return and switches mode, which resets distance and rotation.
    /// </summary>
    private void CheckCameraMode_LockTarget()
    {
        if (mSetLockBoss && mCameraMode == CameraMode.CameraMode_25 && mBoss != null && !mBoss.IsDead)
        {
            NpcItem configuration = NpcData.GetNpcItem(mBoss.ConfigId);
            if (configuration == null)
            {
                LogManager.Instance.LogError("NpcItem null:" + mBoss.ConfigId);
                return;
            }
            int configID = configuration.BossCameraId;

            if (configID > 0)
            {
                SetBossCameraConfig(configID);
                mLastCameraMode = CameraMode.CameraMode_25;
                ChangeCameraMode(CameraMode.CameraMode_LockTarget);
            }
        }

    }
    /// <summary>
    /// mRoleOffset lifts the role point p1 above the role's feet; mDistanceWeight divides the
    /// role-to-boss distance to get the camera's distance behind the role.
    /// </summary>
    private float mRoleOffset = 1.2f;
    private float mDistanceWeight = 1.5f;

    // 观看BOSS时，摄像机延迟的运动点，根据 mBossCameraPosMax 控制当前点个数
    private List<Vector3> mBossCameraPosList = new List<Vector3>();

    // 多个相机点的时候进行切换
    private float mBossCameraPosIndex = 0;

    // 相机运动缓冲速度
    private float mBossCameraPosLerp = 3f;

    // 多个运动点的时候进行切换的标志
    private bool mBossCameraPosFollowing = false;

    // 角色点
    Vector3 p1 = Vector3.zero;
    // BOS点
    Vector3 p2 = Vector3.zero;

    /// <summary>
    /// 最大运动点个数，合理控制相机运动的平滑度
    /// </summary>
    private float mBossCameraPosMax = 6;

    /// <summary>
    /// Bounds on the lock-on camera: distance behind the role is clamped between min and max, and
    /// height may exceed the role's by at most mCameraHeightMax.
    /// </summary>
    private float mCameraDistanceMax = 6f;
    private float mCameraDistanceMin = 1f;
    private float mCameraHeightMax = 1f;

    /// <summary>
    /// 以角色为圆心计算出的相机离人物最近距离
    /// </summary>
    private float mCameraCircleRadius = 5;

    /// <summary>
    /// Set while the boss is inside the close-range circle; once it leaves, the camera slerps from
    /// its position back to the computed spot instead of jumping.
    /// </summary>
    private bool mCameraMode_LockTargetLerping = false;
    private Vector3 mCameraMode_LockTargetLerpingPos = Vector3.zero;
    /// <summary>
    /// Camera offset from the role captured when the boss first comes within the circle; zero means
    /// not captured, and it is cleared on leaving the circle or the lock.
    /// </summary>
    private Vector3 mOffsetInCircle = Vector3.zero;

    /// <summary>
    /// Outside boss lock, or during a QTE, this is plain following through FollowTarget. In lock,
    /// the camera sits on the line from boss through role, behind the role. With a boss closer than
    /// the circle radius it keeps a fixed offset from the role instead. When the boss or role dies,
    /// the lock ends and the previous mode returns.
    /// </summary>
    private void CameraPosition()
    {
        if (mRole == null || mRole.Transform == null || mRole.LookAtPoint == null)
            return;
        Vector3 targetPos = mRole.LookAtPoint.position;
        // mBoss is cast to NpcObject to read its camera point; the boss point uses that point's
        // height, otherwise the boss position plus 1.
        if (mBoss != null && mCameraMode == CameraMode.CameraMode_LockTarget && !InQte)
        {
            float bossHeight = mBoss.Position.y + 1f;
            NpcObject bossNpc = mBoss as NpcObject;
            if (bossNpc.CameraPoint != null)
            {
                bossHeight = bossNpc.CameraPoint.position.y;
            }
            p1.x = mRole.Position.x;
            p1.y = mRole.Position.y + mRoleOffset;
            p1.z = mRole.Position.z;
            p2.x = mBoss.Position.x;
            p2.y = bossHeight;
            p2.z = mBoss.Position.z;

            // The radius test uses 2D distance, so a height difference between role and boss does
            // not affect it.
            if (GameTools.Distance2D(mBoss.Position, mRole.Position) < mCameraCircleRadius)
            {
                // The offset is captured only on entry, so the camera keeps that relation to the
                // role while the boss stays close.
                if (mOffsetInCircle == Vector3.zero)
                {
                    mOffsetInCircle = mCurrentCamera.transform.position - mRole.Position;
                }
                mBossCameraPosList.Clear();
                mCameraMode_LockTargetLerpingPos = mCurrentCamera.transform.position;
                mCameraMode_LockTargetLerping = true;
                mCurrentCamera.transform.position = mOffsetInCircle + mRole.Position;
                return;
            }
            mOffsetInCircle = Vector3.zero;

            // The direction points from boss to role, so adding it to the role point puts the
            // camera on the far side of the role from the boss.
            Vector3 direction = (p1 - p2).normalized;
            float distance = Vector3.Distance(p1, p2);
            // For a distance of 9 and weight 1.5 the camera distance is 6, then clamped between
            // min and max, e.g. max 6 keeps 6.
            float cameraDistance = distance / mDistanceWeight;
            cameraDistance = Mathf.Min(cameraDistance, mCameraDistanceMax);
            cameraDistance = Mathf.Max(cameraDistance, mCameraDistanceMin);
            Vector3 cameraPos = p1 + cameraDistance * direction;
            // Caps only the height: a camera position above role height plus the maximum is
            // lowered, a lower one is kept.
            cameraPos.y = Mathf.Min(cameraPos.y, mRole.Position.y + mCameraHeightMax);

            // Slerp with 0.15 moves 15 percent of the remaining way per frame and snaps once
            // within 0.01.
            if (mCameraMode_LockTargetLerping)
            {
                mCameraMode_LockTargetLerpingPos = Vector3.Slerp(mCameraMode_LockTargetLerpingPos, cameraPos, 0.15f);
                mCurrentCamera.transform.position = mCameraMode_LockTargetLerpingPos;
                if (Vector3.Distance(mCurrentCamera.transform.position, cameraPos) <= 0.01f)
                {
                    mCurrentCamera.transform.position = cameraPos;
                    mCameraMode_LockTargetLerping = false;
                }
            }
            else
            {
                // Queued positions are replayed by DelayBossCamera, so the camera trails the
                // computed spot by a few frames.
                mBossCameraPosList.Add(cameraPos);
                mBossCameraPosFollowing = true;
                DelayBossCamera();
            }

            // Runs after positioning, so the last frame with a dead unit still moves the camera
            // before the mode reverts.
            if (mBoss.IsDead || mRole.IsDead)
            {
                mOffsetInCircle = Vector3.zero;
                mBoss = null;
                ChangeCameraMode(mLastCameraMode);
            }
        }
        else
        {
            // Leaving the lock path clears the captured circle offset so the next entry captures a
            // fresh one.
            mOffsetInCircle = Vector3.zero;
            FollowTarget(targetPos);
        }
    }

    /// <summary>
    /// Core follow step. It updates zoom and drag targets, eases the rotation, computes the wanted
    /// position behind the target, pulls it in when a linecast hits geometry, and finally moves the
    /// camera. tempScale, tempCollisionScale and tween carry the collision easing across frames.
    /// </summary>
    private void FollowTarget(Vector3 targetPos)
    {
        // Zoom and pending drag rotation are applied first so the easing below uses this frame's
        // targets.
        UpdateZoom();
        UpdateRotate();
        // QTE placement skips rotation easing, zoom and collision: the camera holds its rotation
        // and sits at the target plus QteOffset.
        if (InQte)
        {
            mDesertRotate = mCameraQuaternion;
            Vector3 qtePos = targetPos + QteOffset;
            mCurrentCamerTransform.position = qtePos;
            return;
        }
        // An identity target is treated as unset and replaced by the current rotation.
        if (mDesertRotate == Quaternion.identity || InQte)
        {
            mDesertRotate = mCameraQuaternion;
        }
        else
        {
            // The rotate speed itself eases toward the speed for the current mode, so switching
            // between manual, auto and reset does not jump the turning rate.
            if (mRotateMode == CameraRotateMode.CameraRotateMode_Manul)
            {
                mCameraRotateSpeed = Mathf.Lerp(mCameraRotateSpeed, mManuRotateSpeed, Time.deltaTime);
            }
            else if (mRotateMode == CameraRotateMode.CameraRotateMode_Auto)
            {
                mCameraRotateSpeed = Mathf.Lerp(mCameraRotateSpeed, mAutoRotateSpeed, Time.deltaTime);
            }
            else
            {
                mCameraRotateSpeed = Mathf.Lerp(mCameraRotateSpeed, mResetCameraRotateSpeed, Time.deltaTime);
            }

            // Quaternion.Lerp with t = speed * deltaTime closes a fixed fraction of the gap per
            // frame: speed 5 at 0.02 s covers 10 percent; t above 1 is clamped.
            mCameraQuaternion = Quaternion.Lerp(mCameraQuaternion, mDesertRotate, mCameraRotateSpeed * Time.deltaTime);

            // Within 1 degree of the target: a pending reset ends, one-shot auto-rotation in
            // LookAtAuto switches off, and a fashion transition ends.
            if (Quaternion.Angle(mCameraQuaternion, mDesertRotate) < 1)
            {
                if (InRestCamera)
                {
                    InRestCamera = false;
                }
                if (mIsAutoRotate && mLookSide == LookAtSide.LookAtAuto)
                {
                    mIsAutoRotate = false;
                }
                if (mInFashionMode && CameraAct == CameraAction.CameraAction_Fashion)
                {
                    mInFashionMode = false;
                    Instance.SmartRotate = false;
                    Instance.mSmooth = false;
                }
            }
        }
        //跑动时智能摄像机
        if (SetSmartRotate && mSmartRotateFlag && UnitObjectManager.Instance.mRoleObject != null && UnitObjectManager.Instance.mRoleObject.isRunOrFightRun) 
        {
			// Smart rotation runs only while the role is running or fight-running, on top of the
			// rotation eased above.
			SmartRotateDirection ();
		}

        // While a collision scale larger than the target exists, the camera starts from that
        // distance, so it eases back out from where it was blocked.
        if (tempCollisionScale > mLengthcoefficient)
        {
            tempScale = tempCollisionScale;
        }
        // Wanted position before collision: target (0, 2, 0) with identity rotation, z = -8 and
        // scale 1 gives (0, 2, -8).
        Vector3 v3 = targetPos + (mCameraQuaternion * Vector3.forward * mCameraOffset.z * tempScale);
        Vector3 destPos = v3;
        #region Raycast
        if (mRole == null || mRole.LookAtPoint == null)
            return;
        Vector3 roleLookAtPos = mRole.LookAtPoint.position;
        // The linecast reaches 1.5 units past the wanted position, so geometry just behind the
        // camera also pulls it in.
        Vector3 raycastEnd = v3 + (v3 - targetPos).normalized * 1.5f;
        RaycastHit hitInfo;
        // Only the Default, Build and Ground layers block the camera.
        if (Physics.Linecast(targetPos, raycastEnd, out hitInfo, 1 << LayerMask.NameToLayer("Default") | 1 << LayerMask.NameToLayer("Build") | 1 << LayerMask.NameToLayer("Ground")))                                            
            {
                // A hit on the role's own look-at transform is ignored.
                if (mRole.LookAtPoint.transform != hitInfo.transform)
                {
                    Vector3 hitPoint = hitInfo.point;
                    // For ground hits the camera goes 1.5 units nearer than the hit point but
                    // never closer than 1.5 to the target: a hit 6 away puts it at 4.5, a hit 2
                    // away gives 0.5, raised to 1.5.
                    if (hitInfo.transform.gameObject.layer == LayerMask.NameToLayer("Ground"))
                    {
                        Vector3 offsetTemp = targetPos - hitPoint;
                        float offsetTempVector = offsetTemp.magnitude - 1.5f;
                        // Mathf.Clamp with the value itself as maximum acts only as a lower bound
                        // of 1.5.
                        offsetTempVector = Mathf.Clamp(offsetTempVector, 1.5f, offsetTempVector);
                        destPos = targetPos - offsetTemp.normalized * offsetTempVector;
                    }
                    else
                    {
                        // Other hits move the camera to the hit point only when it is nearer than
                        // the wanted position.
                        if (Vector3.Distance(targetPos, destPos) > Vector3.Distance(targetPos, hitPoint))
                        {
                            destPos = hitPoint;
                        }

                        // During auto pathfinding a blocking hit swaps the side offset once
                        // through ReflectDirect; mIsInTransAngle blocks repeats until a clear
                        // frame in LookAtAuto resets it.
                        if (!mIsInTransAngle && mAutoFindPathing)
                        {
                            mIsInTransAngle = true;
                            ReflectDirect();
                        }
                    }
                   
                    mIsInCollision = true;
                    mCurrentMoveSpeed = mCollisionMoveSpeed;
                }
            }
            else
            {
                // A clear line in LookAtAuto re-arms the one-time side swap.
                if (mLookSide == LookAtSide.LookAtAuto)
                {
                    mIsInTransAngle = false;
                }
            }

        #endregion
        // A role that moves over 1.5 units between calls (teleport or dash) makes the camera take
        // the target rotation and scale at once instead of easing through collision states.
        bool roleMoveFarAway = false;
        if (mLastPosition == Vector3.zero)
        { 
            mLastPosition = mRole.Transform.position;
        }
        else
        {
            if (Vector3.Distance(mRole.Transform.position, mLastPosition) > 1.5f)
            {
                roleMoveFarAway = true;
            }

            mLastPosition = mRole.Transform.position;
        }
            

        // A gap over 0.05 between wanted and collision-adjusted positions means the view is
        // blocked; the scale of the adjusted spot is stored for easing out later.
        if (Vector3.Distance(v3, destPos) > 0.05)
        {
            mIsInCollision = true;
            tween = false;

            if (roleMoveFarAway)
            {
                mDesertRotate = mCameraQuaternion;
                tempScale = mLengthcoefficient;
            }

            tempCollisionScale = GetCurrentScale(destPos);
        }
        else
        {
            // The first clear frame after a collision resets SmoothDamp's velocity and ends
            // mode-switch smoothing.
            if (mIsInCollision)
            {
                mTempVelocity = Vector3.zero;
                mIsInCollision = false;
                mIsSwitchCameraMode = false;
            }
            mCurrentMoveSpeed = Mathf.Lerp(mCurrentMoveSpeed, mManuRotateSpeed, Time.deltaTime);
            // After a mode change the camera smooth-damps to the new spot with smooth time
            // mCurrentMoveSpeed * deltaTime and returns early until within 0.1, skipping the scale
            // easing.
            if (mIsSwitchCameraMode)
            {
                mCurrentCamerTransform.position = Vector3.SmoothDamp(mCurrentCamerTransform.position, destPos, ref mTempVelocity, mCurrentMoveSpeed * Time.deltaTime);
                if (Vector3.Distance(mCurrentCamerTransform.position, destPos) < 0.1f)
                {
                    mIsSwitchCameraMode = false;
                }
                return;
            }

            if (roleMoveFarAway)
            {
                mDesertRotate = mCameraQuaternion;
                tempScale = mLengthcoefficient;
            }
            else
            {
                // Positive when the camera is farther from the look-at point than the wanted spot;
                // above 0.1 the scale is re-derived from the wanted spot so zooming in takes
                // effect.
                float tempDistive = Vector3.Distance(mCurrentCamerTransform.position, roleLookAtPos) - Vector3.Distance(destPos, roleLookAtPos);
                if (tempDistive > 0.1f)
                {
                    tempScale = GetCurrentScale(destPos);
                }
                else
                {
                    // On return from a collision, the scale is taken once from where the camera
                    // sits and the wanted spot recomputed from it, so the zoom back out starts at
                    // the current distance; tween marks this phase.
                    if (tempCollisionScale > 0)
                    {
                        tempCollisionScale = 0f;
                        tempScale = tempCollisionScale;
                        if (!tween)
                        {
                            tween = true;
                            tempScale = GetCurrentScale(mCurrentCamerTransform.position);
                            destPos = targetPos + (mCameraQuaternion * Vector3.forward * mCameraOffset.z * tempScale);
                        }
                    }
                  
                }
                // Eases scale toward the target at the zoom speed CameraAct set: speed 1 at 0.02 s
                // closes 2 percent of the gap per frame.
                tempScale = Mathf.Lerp(tempScale, mLengthcoefficient, mCameraZoomSpeed * Time.deltaTime);
            }
        }

        // Within 0.3 the camera snaps. Between 2 and 20 units from the look-at point with that
        // point in front, it lerps with t = 1/distance, so 5 units away moves 20 percent.
        // Otherwise it snaps.
        float distance = Vector3.Distance(mCurrentCamerTransform.position, destPos);
        if (distance < 0.3f)
        {
            mCurrentCamerTransform.position = destPos;
        }
        else
        {

            float tempDistanceRoleAndCamera = Vector3.Distance(mCurrentCamerTransform.position, roleLookAtPos);
            if ((tempDistanceRoleAndCamera > 2.0f) && (tempDistanceRoleAndCamera < CameraHorOffset))
            {
                Vector3 vICam = mCurrentCamerTransform.InverseTransformPoint(roleLookAtPos);
                if (vICam.z > 0)
                {
                    mCurrentCamerTransform.position = Vector3.Lerp(mCurrentCamerTransform.position, destPos, 1 / distance);
                }
                else
                {
                    mCurrentCamerTransform.position = destPos;
                }

            }
            else
            {
                mCurrentCamerTransform.position = destPos;
            }

        }

        // The tween phase ends once the scale is within 0.05 of the target.
        if (tween)
        {
            if (Mathf.Abs(tempScale - mLengthcoefficient) < 0.05f)
            {
                tween = false;
            }
        }
    }
    /// <summary>
    /// 设置是否在自动寻路状态
    /// </summary>
    public bool InAutoFindPath
    {
        get
        {
            return mAutoFindPathing;
        }

        set
        {
            // Turning pathfinding off sets the look side to LookAtAuto directly, without
            // ReflectDirect, and restores the auto-rotate speed that LookAtFromLeft saved.
            mAutoFindPathing = value;
            if (!mAutoFindPathing)
            {
                mLookSide = LookAtSide.LookAtAuto;
                mAutoRotateSpeed = mPreAutoRotateSpeed;
            }
        }
    }

    /// <summary>
    /// Sets the yaw offset for the current look side and turns auto-rotation on so the camera
    /// swings to it. Back is 0 degrees, Right is -20, and Left is 25 with a faster auto-rotate
    /// speed of 3.
    /// </summary>
    private void ReflectDirect()
    {
        // eulerAngles reports -20 degrees as 340, which is why the comparisons below test 20 and
        // 340.
        Vector3 vec = mFollowAngleOffset.eulerAngles;
        int angle = (int)vec.y;
        switch (LookSide)
        {
            // In LookAtAuto the offset follows the side the camera is on: negative role-local x
            // gives -20, positive gives +20, each time shortening distance through
            // SetLengthcoefficient. An offset other than 20 or 340 is left unchanged.
            case LookAtSide.LookAtAuto:
                Vector3 currentVector = mRole.Transform.InverseTransformPoint(mCurrentCamerTransform.position);
                if (currentVector.x < 0 && angle == (int)CameraHorOffset)
                {
                    mFollowAngleOffset = Quaternion.Euler(0f, -20f, 0f);
                    SetLengthcoefficient();
                }
                else if (currentVector.x > 0 && angle == 340)
                {
                    mFollowAngleOffset = Quaternion.Euler(0f, CameraHorOffset, 0f);
                    SetLengthcoefficient();
                }
                else if (currentVector.x > 0 && angle == (int)CameraHorOffset)
                {
                    mFollowAngleOffset = Quaternion.Euler(0f, CameraHorOffset, 0f);
                    SetLengthcoefficient();
                }
                else if (currentVector.x < 0 && angle == 340)
                {
                    mFollowAngleOffset = Quaternion.Euler(0f, -20f, 0f);
                    SetLengthcoefficient();
                }
                break;

            case LookAtSide.LookAtFromBack:
                mFollowAngleOffset = mNoneAngleOffset;
                break;

            // The previous auto-rotate speed is saved so turning pathfinding off can restore it.
            case LookAtSide.LookAtFromLeft:
                mFollowAngleOffset = Quaternion.Euler(0f, 25f, 0f);
                mPreAutoRotateSpeed = mAutoRotateSpeed;
                mAutoRotateSpeed = 3f;
                break;

            case LookAtSide.LookAtFromRight:
                mFollowAngleOffset = Quaternion.Euler(0f, -20f, 0f);
                break;
        }
        mIsAutoRotate = true;
    }

    /// <summary>
    /// Interpolation fraction per zoom step, indexed by currIndex; with every entry 0.7 each step
    /// moves the distance 70 percent of the way to FollowDistance.
    /// </summary>
    private float[] zoom = new float[] { 0.7f, 0.7f, 0.7f, 0.7f };
    /// <summary>
    /// Cycles through the zoom table and restarts at 0 whenever SetCameraConfig runs.
    /// </summary>
    private int currIndex = 0;

    /// <summary>
    /// Moves the target distance toward the follow distance by the current table fraction: 1.0
    /// toward 0.6 with 0.7 gives 0.72. It also drops any collision scale and copies the result into
    /// tempScale and the default zoom, so UpdateZoom's fallback keeps it.
    /// </summary>
    private void SetLengthcoefficient()
    {
        if (currIndex >= zoom.Length)
        {
            currIndex = 0;
        }
        mLengthcoefficient = Mathf.Lerp(mLengthcoefficient, mUseParam.FollowDistance, zoom[currIndex]);
        
        tempCollisionScale = 0;
        tempScale = mLengthcoefficient;
        mDesertZoom = mLengthcoefficient;
        currIndex++;
    }

    /// <summary>
    /// Converts a position into a distance multiplier: its distance from the look-at point divided
    /// by the length of the base offset. Rotation does not change that length, so a point 4 units
    /// away with z = -8 gives 0.5. It needs the role and look-at point.
    /// </summary>
    public float GetCurrentScale(Vector3 newPos)
    {
        Vector3 targetPos = newPos;
        Vector3 roleLookAtPos = mRole.LookAtPoint.position;

        Vector3 og = targetPos - roleLookAtPos;

        float xg = og.magnitude;
        
        Vector3 ff = mCameraQuaternion * Vector3.forward * mCameraOffset.z;
        float fff = ff.magnitude;
        float tempScale = xg / fff;
        return tempScale;
    }

    /// <summary>
    /// Returns false only in lock mode when the boss is within 2.5 units and less than 60 degrees
    /// off the role's forward, e.g. 2 units straight ahead; in every other case it returns true.
    /// </summary>
    public bool GetBossCameraCanMove()
    {
        if (mCameraMode == CameraMode.CameraMode_LockTarget && mBoss != null)
        {

            float dis = Vector3.Distance(mBoss.Position, mRole.Position);
            if (dis < 2.5f)
            {
                Vector3 roleForward = mRole.Transform.forward;
                Vector3 roleToBoss = mBoss.Position - mRole.Position;
                if (Vector3.Angle(roleForward, roleToBoss) < 60)
                {
                    return false;
                }
                return true;
            }
            return true;
        }
        return true;
    }

    /// <summary>
    /// Delays the boss camera: the counter grows by mBossCameraPosLerp per call until it exceeds
    /// mBossCameraPosMax, letting positions queue. With 3 and 6 it reads 3, 6, 9, so on the fourth
    /// call the oldest of four queued positions is applied and removed, and the camera then trails
    /// by three frames.
    /// </summary>
    private void DelayBossCamera()
    {
        if (!mBossCameraPosFollowing)
        {
            return;
        }
        // Once only one position remains, the counter and flag reset and queueing starts over.
        if (mBossCameraPosIndex > mBossCameraPosMax)
        {
            if (mBossCameraPosList.Count > 1)
            {
                Vector3 posL = mBossCameraPosList[0];
                mBossCameraPosList.RemoveAt(0);
                mCurrentCamerTransform.position = posL;
            }
            else
            {
                mBossCameraPosIndex = 0;
                mBossCameraPosFollowing = false;
            }
        }
        else
        {
            mBossCameraPosIndex += mBossCameraPosLerp;
        }
    }
    #endregion

    /// <summary>
    /// Places the camera at the target plus offset with an absolute Euler rotation, without easing.
    /// Unless following is paused by InActAnimation or an animation, the next OnLateUpdate can move
    /// it again.
    /// </summary>
    public void FocusTarget(Transform target, Vector3 offset = default(Vector3), Vector3 rotation = default(Vector3))
    {
        Vector3 targetpos = target.position;
        mCurrentCamerTransform.position = targetpos + offset;
        Quaternion tempRotation = Quaternion.Euler(rotation);
        mCurrentCamerTransform.rotation = tempRotation;
    }

    /// <summary>
    /// Moves the first unit with this config id to the named layer, but only when it is visible; id
    /// 0 or a missing model does nothing.
    /// </summary>
    public void SetOneNpcLayer(long configId, string layerName)
    {
        IUnitObject targetnpc = null;
        if (configId != 0)
        {
            targetnpc = UnitObjectManager.Instance.FindUnitObjectByConfigId(configId);
        }
        if (targetnpc == null || targetnpc.ModelObject == null)
        {
            return;
        }
        if (targetnpc.SelfVisible)
        {
            GameTools.SetLayer(targetnpc.ModelObject.transform, LayerMask.NameToLayer(layerName));
        }
    }

    /// <summary>
    /// Moves NPC models on oldLayerName to layerName; an empty script matches every NPC, and only
    /// the model root's layer is compared.
    /// </summary>
    public void SetAllCanSeeNpcLayer(string script, string oldLayerName, string layerName)
    {
        IUnitObject unitObject;
        foreach (KeyValuePair<SysUtils.ObjID,IUnitObject> kvp in UnitObjectManager.Instance.UnitObjects)
        {
            unitObject = kvp.Value;
            if (!string.IsNullOrEmpty(script) && unitObject.Script != script)
            {
                continue;
            }
            // Models on any other layer are skipped, so a unit is switched only from the expected
            // layer.
            if (unitObject.ModelObject == null || unitObject.ModelObject.transform.gameObject.layer != LayerMask.NameToLayer(oldLayerName))
            {
                continue;
            }
            if (unitObject is NpcObject)
            {
                GameTools.SetLayer(unitObject.ModelObject.transform, LayerMask.NameToLayer(layerName));
            }
        }
    }

    /// <summary>
    /// Moves the player's own model to the named layer; nothing happens without a role or model.
    /// </summary>
    public void SetPlayerLayer(string layerName)
    {
        IUnitObject targetnpc = UnitObjectManager.Instance.mRoleObject;
        if (targetnpc == null || targetnpc.ModelObject == null)
        {
            return;
        }
        GameTools.SetLayer(targetnpc.ModelObject.transform, LayerMask.NameToLayer(layerName));
    }

    /// <summary>
    /// Dialogue close-up of an NPC: with a non-zero id and a unit found, the camera is placed at
    /// the NPC, following is paused and other layers are hidden. Any other call ends the close-up:
    /// layers come back, following resumes in smooth mode, a saved field of view is restored and
    /// post-processing turns off.
    /// </summary>
    public void FocusNPC(long configId, Vector3 offset = default(Vector3), Vector3 offsetRetate = default(Vector3), bool lookatNpc = false, bool firstUseCameraPoint = false)
    {
        if (mCurrentCamera == null || mCurrentCamerTransform == null)
            return;

        IUnitObject targetnpc = null;
        if (configId != 0)
        {
            targetnpc = UnitObjectManager.Instance.FindNearestUnitObjectByConfigId(configId);
        }
        Transform crPos = null;
        if (targetnpc != null)
        {
            crPos = targetnpc.Transform;
        }

        if (crPos != null)
        {
            // The camera starts facing opposite the NPC's forward, looking at its front.
            mCurrentCamerTransform.forward = -crPos.forward;
            // With firstUseCameraPoint and a talk camera point on the NPC, the offset comes from
            // that point's local position with z negated, and the camera takes that point's
            // forward.
            if (targetnpc.TalkCameraPoint != null && firstUseCameraPoint)
            {
                offset = targetnpc.TalkCameraPoint.localPosition;
                offset.z = -(offset.z);
                mCurrentCamerTransform.forward = targetnpc.TalkCameraPoint.forward;
            }
            Vector3 localPos = crPos.localPosition;
            Vector3 newPos = localPos + offset;
            newPos = crPos.parent.TransformPoint(newPos);
            mCurrentCamerTransform.position = newPos;
            // The final position is the NPC position plus the offset in the camera's rotated
            // frame.
            mCurrentCamerTransform.position = crPos.position + mCurrentCamerTransform.rotation * offset;
            if (targetnpc.TalkCameraPoint == null || !firstUseCameraPoint)
            {
                Quaternion qrCamera = mCurrentCamerTransform.localRotation;

                Vector3 vecCameraForwardY = mCurrentCamerTransform.forward;

                Vector3 qt = mCurrentCamerTransform.eulerAngles;
                mCurrentCamerTransform.eulerAngles = qt + offsetRetate;
            }
            if (lookatNpc)
            {
                mCurrentCamerTransform.LookAt(targetnpc.Transform);
            }
            UnitObjectManager.Instance.mRoleObject.mShowTarget = false;
            // Hides talk, monster, player, HUD and effect layers, then shows the talk layer again,
            // so talk ends visible and the rest hidden.
            CameraCullLayer(GameDefine.LayerMask_Talk, false);
            CameraCullLayer(GameDefine.LayerMask_Monster, false);
            CameraCullLayer(GameDefine.LayerMask_Player, false);
            CameraCullLayer(GameDefine.LayerMask_Hud, false);
            CameraCullLayer(GameDefine.LayerMask_Effect, false);
            CameraCullLayer(GameDefine.LayerMask_Talk, true);

            // Pausing following keeps OnLateUpdate from moving the camera away from the close-up.
            InActAnimation = true;
            mSmooth = false;
            if (mPostProcess != null)
            {
                mPostProcess.enabled = true;
            }
        }
        else
        {
            if (UnitObjectManager.Instance.mRoleObject != null)
            {
                UnitObjectManager.Instance.mRoleObject.mShowTarget = true;
            }
            CameraCullLayer(GameDefine.LayerMask_Talk, true);
            CameraCullLayer(GameDefine.LayerMask_Monster, true);
            CameraCullLayer(GameDefine.LayerMask_Player, true);
            CameraCullLayer(GameDefine.LayerMask_Hud, true);
            CameraCullLayer(GameDefine.LayerMask_Effect, true);
            CameraCullLayer(GameDefine.LayerMask_Talk, false);

            InActAnimation = false;
            mSmooth = true;
            // The field of view is restored only when a positive value was saved, then marked
            // unsaved with -1.
            if (mCameraPreField > 0)
            {
                mCurrentCamera.fieldOfView = mCameraPreField;
                mCameraPreField = -1f;
            }
            if (mPostProcess != null)
            {
                mPostProcess.enabled = false;
            }
        }
    }

    /// <summary>
    /// Player version of FocusNPC: focus true with a role frames the role. It uses the talk camera
    /// point whenever one exists and leaves player and talk layers visible while hiding NPCs,
    /// monsters, HUD and effects. Any other call ends it, also disabling blur.
    /// </summary>
    public void FocusPlayer(bool focus = false, Vector3 offset = default(Vector3), Vector3 offsetRetate = default(Vector3), bool lookatNpc = false)
    {
        if (mCurrentCamera == null || mCurrentCamerTransform == null)
            return;

        IUnitObject targetnpc = UnitObjectManager.Instance.mRoleObject;
        Transform crPos = null;
        if (targetnpc != null)
        {
            crPos = targetnpc.Transform;
        }

        if (focus && crPos != null)
        {
            mCurrentCamerTransform.forward = -crPos.forward;
            // Unlike FocusNPC, the talk camera point is used whenever present; offsetRetate only
            // applies without one.
            if (targetnpc.TalkCameraPoint != null)
            {
                offset = targetnpc.TalkCameraPoint.localPosition;
                offset.z = -(offset.z);
                mCurrentCamerTransform.forward = targetnpc.TalkCameraPoint.forward;
            }
            Vector3 localPos = crPos.localPosition;
            Vector3 newPos = localPos + offset;
            newPos = crPos.parent.TransformPoint(newPos);
            mCurrentCamerTransform.position = newPos;
            mCurrentCamerTransform.position = crPos.position + mCurrentCamerTransform.rotation * offset;
            if (targetnpc.TalkCameraPoint == null)
            {
                Quaternion qr = mCurrentCamerTransform.localRotation;
                Vector3 vec = mCurrentCamerTransform.forward;
                Vector3 qt = mCurrentCamerTransform.eulerAngles;
                mCurrentCamerTransform.eulerAngles = qt + offsetRetate;
            }
            if (lookatNpc)
            {
                mCurrentCamerTransform.LookAt(targetnpc.Transform);
            }
            UnitObjectManager.Instance.mRoleObject.mShowTarget = false;
            // Shows talk and player layers and hides the rest, so only the role and dialogue
            // content remain among these layers.
            CameraCullLayer(GameDefine.LayerMask_Talk, true);
            CameraCullLayer(GameDefine.LayerMask_Npc, false);
            CameraCullLayer(GameDefine.LayerMask_Monster, false);
            CameraCullLayer(GameDefine.LayerMask_Player, true);
            CameraCullLayer(GameDefine.LayerMask_Hud, false);
            CameraCullLayer(GameDefine.LayerMask_Effect, false);

            InActAnimation = true;
            mSmooth = false;
            if (mPostProcess != null)
            {
                mPostProcess.enabled = true;
            }
        }
        else
        {
            if (UnitObjectManager.Instance.mRoleObject != null)
            {
                UnitObjectManager.Instance.mRoleObject.mShowTarget = true;
            }
            // The player layer is left unchanged when the focus ends because it stayed visible
            // during it.
            CameraCullLayer(GameDefine.LayerMask_Talk, false);
            CameraCullLayer(GameDefine.LayerMask_Npc, true);
            CameraCullLayer(GameDefine.LayerMask_Monster, true);
            CameraCullLayer(GameDefine.LayerMask_Hud, true);
            CameraCullLayer(GameDefine.LayerMask_Effect, true);

            InActAnimation = false;
            mSmooth = true;
            if (mCameraPreField > 0)
            {
                mCurrentCamera.fieldOfView = mCameraPreField;
                mCameraPreField = -1f;
            }
            // Blur is only switched off here, on the end path.
            if (mBlur != null)
            {
                mBlur.enabled = false;
            }
            if (mPostProcess != null)
            {
                mPostProcess.enabled = false;
            }
        }
    }

    /// <summary>
    /// Copies the dayBlendToDayRain blend value between the two cameras' lookup tables; nothing
    /// happens unless both cameras have an ImageEffectBehaviour with a UserLut.
    /// </summary>
    private void CopyUserLutData(Camera src, Camera dest)
    {
        if (src == null || dest == null)
            return;

        ImageEffectBehaviour sourceImageEffectLut = src.GetComponent<ImageEffectBehaviour>();
        ImageEffectBehaviour destImageEffectLut = dest.GetComponent<ImageEffectBehaviour>();
        if (sourceImageEffectLut == null || destImageEffectLut == null || sourceImageEffectLut.UserLut == null || destImageEffectLut.UserLut == null)
            return;
        destImageEffectLut.UserLut.dayBlendToDayRain = sourceImageEffectLut.UserLut.dayBlendToDayRain;
    }

    /// <summary>
    /// Toggles the bit for the named layer in the camera's culling mask: layer 8 is bit value 256.
    /// Showing ORs it in; hiding clears it only when it is set.
    /// </summary>
    public void CameraCullLayer(string layerName, bool show)
    {
        if (mCurrentCamera == null) return;
        if (show)
        {
            mCurrentCamera.cullingMask |= 1 << LayerMask.NameToLayer(layerName);
        }
        else
        {
            // Shifts the mask right by the layer index and keeps the lowest bit to test whether
            // the layer is currently rendered.
            int v = mCurrentCamera.cullingMask >> LayerMask.NameToLayer(layerName) & 1;
            if (v != 0)
            {
                mCurrentCamera.cullingMask &= ~(1 << LayerMask.NameToLayer(layerName));
            }
        }
    }

    public void ResumeFocus()
    {
    }

    public void CameraBlur(bool blur)
    {

    }

    /// <summary>
    /// Default or pinch-zoom distance that UpdateZoom returns to for action None; SetCameraConfig,
    /// SetLengthcoefficient and SetCameraSize assign it.
    /// </summary>
    private float mDesertZoom;

    public void SetCameraFOV(float fov)
    {
        if (mCurrentCamera == null) return;

        mCurrentCamera.fieldOfView = fov;
    }

    /// <summary>
    /// Pinch zoom, active only with multi-figure zoom enabled. Positive input shortens the distance
    /// scaled by frame time and current distance: f = 0.5, 0.02 s and coefficient 1 subtract 0.4.
    /// The result is clamped between NearFarScale.x and finalFarDistance and takes effect through
    /// UpdateZoom's fallback branch.
    /// </summary>
    public void SetCameraSize(float f)
    {
        if (!mSetMultFiguresZoom)
        {
            return;
        }
        mDesertZoom -= 40f * f * Time.deltaTime * Mathf.Abs(mLengthcoefficient);
        mDesertZoom = Mathf.Clamp(mDesertZoom, mUseParam.NearFarScale.x, finalFarDistance);
    }

    /// <summary>
    /// Tests a point against the angle between camera-to-role and camera-to-point, not the camera's
    /// forward; the point counts as visible when that angle is below the vertical field of view.
    /// </summary>
    public bool IsInCameraView(Vector3 pos)
    {
        if (mRole == null || mCurrentCamerTransform == null) return false;

        Vector3 vec1 = mRole.Position - mCurrentCamerTransform.position;
        Vector3 vec2 = pos - mCurrentCamerTransform.position;
        // Vector3.Angle returns 0 to 180 degrees, so only the upper bound matters.
        float an = Vector3.Angle(vec1, vec2);
        if (an > -mCurrentCamera.fieldOfView && an < mCurrentCamera.fieldOfView)
            return true;
        return false;
    }

    /// <summary>
    /// Copies the pose of a cutscene's named camera shot into the game camera so following
    /// continues from it. It stops quietly when the story is missing or not marked for sync, or
    /// when the cutscene or the "[ CAMERA SHOTS ]" node is missing.
    /// </summary>
    public void SynchronousCGCamera(int storyID)
    {
        StoryItem info = StoryData.GetStoryItem(storyID);
        if (info == null)
        {
            return;
        }
        if (!info.needSynchronous)
        {
            return;
        }
        Camera currentcamera = CameraManager.Instance.mCurrentCamera;
        if (currentcamera == null)
        {
            return;
        }
        Slate.Cutscene cutscene = StoryPlayManager.Instance.GetCurrCutScene();
        if (cutscene == null)
        {
            return;
        }
        string nodepath = "[ CAMERA SHOTS ]/" + info.cgCameraName;
        Transform tsf = cutscene.transform;
        if (tsf == null)
        {
            return;
        }
        Transform cameratransform = tsf.Find(nodepath);
        if (cameratransform == null)
        {
            return;
        }
        Camera cgCamera = cameratransform.GetComponent<Camera>();
        // InActAnimation is set and cleared within this call, so following resumes on the next
        // frame.
        InActAnimation = true;
        currentcamera.transform.position = cgCamera.transform.position;
        // Rotation goes into mCameraQuaternion rather than the transform, so FollowTarget eases
        // from the cutscene's rotation.
        mCameraQuaternion = cgCamera.transform.rotation;
        InActAnimation = false;
    }


    /// <summary>
    /// Completion callback for the asset-based MoveCreateCamera; a later call replaces it before an
    /// earlier load finishes.
    /// </summary>
    private System.Action mCreateCameraFunc;

    /// <summary>
    /// Moves a camera to one target point and rotation over the duration, ignoring time scale, and
    /// calls func when the path tween completes. The camera needs a DOTweenPath component, whose
    /// waypoints are replaced.
    /// </summary>
    public void MoveCreateCamera(GameObject camera, Vector3 target, Vector3 roation, float duration, System.Action func)
    {
        // Pauses tweens already on the camera transform so they stop moving it while the new ones
        // start.
        camera.transform.DOPause();
        DOTweenPath cameraPath = camera.GetComponent<DOTweenPath>();
        cameraPath.duration = duration;
        cameraPath.easeType = Ease.Linear;
        cameraPath.pathType = PathType.Linear;
        cameraPath.orientType = global::DG.Tweening.Plugins.Options.OrientType.None;
        // The path is reduced to the single target waypoint, so the camera moves from where it is
        // straight to the target.
        cameraPath.wps.Clear();
        cameraPath.wps.Add(target);
        camera.transform.DORotate(roation, duration, RotateMode.Fast);
        Tweener tween = camera.transform.DOPath(cameraPath.wps.ToArray(), duration, PathType.CatmullRom);
        tween.SetEase(cameraPath.easeType);
        tween.SetEase(cameraPath.easeCurve);
        // SetUpdate(true) runs the tween on unscaled time, so it still plays when Time.timeScale
        // is 0.
        tween.SetUpdate(true);
        tween.onComplete = delegate ()
        {
            if (func != null)
                func();
        };
    }

    /// <summary>
    /// Rewinds the camera's tweens and loads the path asset for the given start and end, e.g. 1 and
    /// 3 give "CameraDotween_1_3"; the camera is passed to the load callback inside a list.
    /// </summary>
    public void MoveCreateCamera(GameObject camera, int startPos, int endPos, System.Action func)
    {
        camera.transform.DORewind();
        mCreateCameraFunc = func;
        // The callback is stored before loading because LoadMoveResComplete calls it when the path
        // finishes.
        string path = ResourcesDefine.mCharacterOtherPath + "CameraDotween_" + startPos + "_" + endPos;
        List<UnityEngine.Object> objs = new List<UnityEngine.Object>();
        objs.Add(camera);
        IResManager.Instance.LoadAsset(path, LoadMoveResComplete,objs);
    }

    /// <summary>
    /// Uses the loaded asset as a template without instantiating it: its start pose and DOTweenPath
    /// settings are copied onto the camera, which then plays the path on unscaled time with look-at
    /// behavior matching the template's orient type.
    /// </summary>
    private void LoadMoveResComplete(UnityEngine.Object o, object obj)
    {
        GameObject oldCamera = o as GameObject;
        List<UnityEngine.Object> myObj = obj as List<UnityEngine.Object>;
        // The camera comes back from the user-data list built in MoveCreateCamera.
        GameObject newCamera = myObj[0] as GameObject;
        // The camera starts at the template's pose so the path begins where it was authored.
        newCamera.transform.position = oldCamera.transform.position;
        newCamera.transform.rotation = oldCamera.transform.rotation;
        DOTweenPath oldPath = oldCamera.GetComponent<DOTweenPath>();
        DOTweenPath newPath = newCamera.GetComponent<DOTweenPath>();
        newPath.wps.Clear();
        for (int i = 0; i < oldPath.wps.Count; i++)
        {
            newPath.wps.Add(oldPath.wps[i]);
        }

        newPath.duration = oldPath.duration;
        newPath.pathMode = oldPath.pathMode;
        newPath.isLocal = oldPath.isLocal;
        newPath.pathType = oldPath.pathType;
        newPath.pathResolution = oldPath.pathResolution;
        newPath.isClosedPath = oldPath.isClosedPath;
        newPath.lockRotation = oldPath.lockRotation;
        newPath.orientType = oldPath.orientType;
        newPath.lookAtPosition = oldPath.lookAtPosition;

        Transform transform = newCamera.transform;
        Vector3[] wps = newPath.wps.ToArray();
        float duration = newPath.duration;
        // The path tween uses CatmullRom interpolation regardless of the copied pathType.
        DG.Tweening.Core.TweenerCore<Vector3, DG.Tweening.Plugins.Core.PathCore.Path, DG.Tweening.Plugins.Options.PathOptions> pathTween = transform.DOPath(wps, duration, PathType.CatmullRom);
        pathTween.SetEase(newPath.easeType);
        pathTween.SetEase(newPath.easeCurve);
        pathTween.SetUpdate(true);

        // Each orient type maps to a SetLookAt overload: a fixed position, a transform, or 0 to
        // face along the path; other orient types get no look-at.
        if (newPath.orientType == global::DG.Tweening.Plugins.Options.OrientType.LookAtPosition)
        {
            pathTween.SetLookAt(newPath.lookAtPosition);
        }
        else if (newPath.orientType == global::DG.Tweening.Plugins.Options.OrientType.LookAtTransform)
        {
            pathTween.SetLookAt(newPath.lookAtTransform);
        }
        else if (newPath.orientType == global::DG.Tweening.Plugins.Options.OrientType.ToPath)
        {
            pathTween.SetLookAt(0f);
        }

        // Calls the most recently stored callback, so when two loads overlap, both completions run
        // the later callback.
        pathTween.onComplete = delegate ()
        {
            if (mCreateCameraFunc != null)
                mCreateCameraFunc();
        };
    }
    #endregion
}
