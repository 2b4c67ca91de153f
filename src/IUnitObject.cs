/*
 * Holds the per-instance state of a scene unit component, plus one static XLua bridge slot for its
 * constructor, each listed property accessor and each listed method. The instance fields carry
 * movement flags, link lists, appearance parts, spawned effect objects, camp and leader ids and
 * rotation values, which the unit's members read and write across frames. Because the class
 * carries the Hotfix attribute, XLua sends a call to Lua whenever Lua has filled that member's
 * slot, and an empty slot leaves the C# body running. The slots are static, so one Lua patch
 * covers every instance at once. Under the Stateless flag the Lua side keeps no per-object table.
 */
using BrilaNo.Interface;
using SysUtils;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public partial class IUnitObject : MonoBehaviour
{
	/// <summary>
	/// Unity saves public fields of a MonoBehaviour with prefabs and scenes when their types are
	/// serializable: bool, int, long, float, string, Vector3, and references such as GameObject,
	/// Transform and Material. A value saved on a prefab replaces the field initializer when Unity
	/// instantiates the prefab. Private fields without SerializeField are not saved, so they always
	/// start from their initializers or type defaults.
	/// </summary>
	public bool ChangeModelState;
	/// <summary>
	/// Starts at 0, which is the same as the long default. Code that reads it before any assignment
	/// cannot tell an explicit 0 from a value that was never set.
	/// </summary>
	public long mConfig = 0L;
	public bool mIsFastRun;
	/// <summary>
	/// Starts as string.Empty rather than null, so string calls on it before its first assignment
	/// do not throw NullReferenceException. Unlike mPosition and mScript, which have no initializer
	/// and start null. It is protected, so subclasses can write it without going through a
	/// property.
	/// </summary>
	protected string mMiniPositionX = string.Empty;
	protected string mMiniPositionZ = string.Empty;
	public LinkNpcManager linkObj;
	/// <summary>
	/// Both link lists are built by field initializers, so Add, Remove and Count work on a fresh
	/// instance without a null check. This public list can still be replaced or set to null from
	/// outside; the private cache list below can only be replaced inside the class.
	/// </summary>
	public List<LinkNpcManager> bLinkNpcList = new List<LinkNpcManager>();
	private List<LinkNpcManager> cacheLinkNpcList = new List<LinkNpcManager>();
	/// <summary>
	/// Set to Vector3.one instead of the zero default. A component-wise scale by it leaves a vector
	/// unchanged: Vector3.Scale((2,3,4), (1,1,1)) gives (2,3,4), where the zero default would
	/// collapse the result to (0,0,0).
	/// </summary>
	private Vector3 mChangeResourceScale = Vector3.one;
	/// <summary>
	/// Like every private reference field here without an initializer, this starts null and stays
	/// null until something assigns it.
	/// </summary>
	private QualityCulling.UnitObject qualityCulling;
	private DropJumpOut dropJumpOutCom;
	private bool mIsMoving;
	/// <summary>
	/// Starts as "Run". Because it is a public serialized string, a value saved on a prefab
	/// replaces that initializer. Any caller can also overwrite it directly without going through a
	/// setter.
	/// </summary>
	public string MoveAni = "Run";
	private NpcItem mNpcConfigData;
	public bool mIsFindingPath;
	/// <summary>
	/// An enum field with no initializer starts at the underlying value 0. That is whichever
	/// MOTION_MODE member is declared with value 0, or an unnamed 0 if no member has it.
	/// </summary>
	private ClientConstDefine.MOTION_MODE mCurrentMotionMode;
	public bool mIsStop2Motion;
	private bool mIsTransfer;
	private bool mIsPlayEffect;
	private bool mShowSpeakUI;
	private bool mStartCloseSpeakUI;
	public bool mWaitSitDown;
	private float mShowSpeakLeftTime;
	public float mWillFrameAdd;
	/// <summary>
	/// Starts at Vector3.zero, the world origin, which is also a reachable position. A zero value
	/// therefore cannot by itself mean that no move target has been set.
	/// </summary>
	public Vector3 tryMoveTarget;
	public float CanMoveHeight;
	public int mCollisionSize;
	private float mModelHeight;
	public bool mIsDynamicCollision;
	/// <summary>
	/// A Quaternion field with no initializer is (0,0,0,0), not Quaternion.identity, which is
	/// (0,0,0,1). Until it is assigned it does not describe a valid rotation, so interpolating
	/// toward it or applying it to a transform gives unusable results.
	/// </summary>
	private Quaternion mtargetRotation;
	protected bool IsInShow;
	public string XName;
	/// <summary>
	/// For GameObject and Transform fields like this one, Unity overloads == so that an object
	/// destroyed on the engine side compares equal to null. The C# reference itself stays non-null.
	/// A check written with ?., ?? or "is null" skips that overload and can still see a destroyed
	/// object.
	/// </summary>
	private GameObject mCgEffect;
	private GameObject mSaEffect;
	private int flowInStory;
	private bool flowIsReach;
	private long mLastWaitStoryTime;
	private string mScript;
	/// <summary>
	/// No initializer, so this path list is null until assigned. Callers must handle null before
	/// they iterate it.
	/// </summary>
	private List<Vector3> mFindingPaths;
	protected string mPosition;
	/// <summary>
	/// Each string key maps to a list, so several OnPropChange handlers can share one key. The
	/// dictionary is created empty for each instance. Emptying a key's list does not remove the
	/// key. Unity does not serialize Dictionary, so nothing saved on a prefab fills it.
	/// </summary>
	private Dictionary<string, List<IUnitObject.OnPropChange>> mPropChangeDicts = new Dictionary<string, List<IUnitObject.OnPropChange>>();
	private bool waitRedCDCallback;
	private bool waitBlueCDCallback;
	protected bool pkFlag;
	protected bool mServerScaled;
	/// <summary>
	/// Both counters start at 0, so before either is set the index already equals the maximum.
	/// </summary>
	private int mPlayerCheckStopIndex;
	private int mPlayerCheckStopMax;
	private bool mPlayerCheckStop;
	/// <summary>
	/// These camp and id values default to 0 and are public serialized fields. A prefab can preset
	/// them, and any caller can change them directly without going through the property setters
	/// whose slots are listed below.
	/// </summary>
	public int groupPKCamp;
	public int mSFCamp;
	public int teamPKCamp;
	public long mLeaderID;
	public long mRGuid;
	public long mFollowGuid;
	private Transform mSuperEffect;
	private bool mShowSuperEffect;
	/// <summary>
	/// No initializer, so this path starts null. That differs from mMiniPositionX and
	/// mMiniPositionZ, which start empty; string checks on it must allow for null.
	/// </summary>
	private string mSuperEffectPath;
	public GameObject mWorldSealEffect;
	public int mFashionID;
	public int mFashionSuit;
	/// <summary>
	/// Both part lists have no initializer, so in C# terms they start null until they are assigned
	/// or filled in by serialized data.
	/// </summary>
	public List<int> mFashionParts;
	public List<int> mJewelryParts;
	public string mFashionColor;
	public Material matFashionColor;
	public string ObjectID;
	private GameObject quickrunEff1;
	private GameObject quickrunLEff;
	private GameObject quickrunREff;
	private Transform mLFootPoint;
	private Transform mRFootPoint;
	public Transform mLookAtTransform;
	private GameObject mWillLoopEffect;
	/// <summary>
	/// The array starts null, and once assigned its length is fixed. Indexing it needs both a null
	/// check and a bounds check.
	/// </summary>
	private Transform[] npcFixedPosEffect;
	/// <summary>
	/// A public float with no initializer starts at 0 unless a prefab stores a value. Each instance
	/// can carry its own value.
	/// </summary>
	public float RotateLerpValue;
	/// <summary>
	/// A const is copied into each use when the code is compiled. A prefab cannot override it and a
	/// Lua patch cannot change it, so changing 0.05f needs a rebuild. The instance field above it
	/// differs: each instance can set that one.
	/// </summary>
	public const float RotateXZLerpValue = 0.05f;
	private bool mLoadSampled;
	private float angel;
	private int mRotate;
	private int mRotateFrame;
	private Vector3 mVertifyLastPos;
	public IUnitObject.LinkListener linkListener;
	public IUnitObject.LinkListener linkToListener;

	/// <summary>
	/// XLua calls the constructor slot after the C# constructor has finished, so the field
	/// initializers above have already run when the Lua function gets the instance. Unity, not user
	/// code, constructs MonoBehaviours, so this runs whenever Unity creates the component.
	/// </summary>
	private static XLua.DelegateBridge _c__Hotfix0_ctor;
	/// <summary>
	/// Slots named get_X or set_X belong to a property's getter or setter, and each has its own
	/// slot. A getter can be patched while its setter keeps running C#. The digit after Hotfix
	/// tells apart overloads that share a name.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_get_ModelObject;
	private static XLua.DelegateBridge __Hotfix0_set_ModelObject;
	/// <summary>
	/// Each filled slot holds a reference into the Lua environment and keeps it for the life of the
	/// process, across scene loads. Lua must clear the slot by assigning nil before that
	/// environment is disposed. Otherwise XLua reports live callbacks, and the C# members keep
	/// routing to Lua.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_set_Transform;
	private static XLua.DelegateBridge __Hotfix0_get_Transform;
	private static XLua.DelegateBridge __Hotfix0_get_LastAutoFightPos;
	private static XLua.DelegateBridge __Hotfix0_set_LastAutoFightPos;
	private static XLua.DelegateBridge __Hotfix0_MasterRole;
	/// <summary>
	/// Position has separate getter and setter slots. A patched setter can change how positions are
	/// stored while reads still run the C# getter, so patches to the two must agree.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_get_Position;
	private static XLua.DelegateBridge __Hotfix0_set_Position;
	private static XLua.DelegateBridge __Hotfix0_get_Scale;
	private static XLua.DelegateBridge __Hotfix0_set_Scale;
	private static XLua.DelegateBridge __Hotfix0_get_Rotation;
	private static XLua.DelegateBridge __Hotfix0_set_Rotation;
	private static XLua.DelegateBridge __Hotfix0_get_MiniPositionX;
	private static XLua.DelegateBridge __Hotfix0_get_MiniPositionZ;
	private static XLua.DelegateBridge __Hotfix0_set_DataObject;
	private static XLua.DelegateBridge __Hotfix0_get_DataObject;
	private static XLua.DelegateBridge __Hotfix0_set_Index;
	private static XLua.DelegateBridge __Hotfix0_get_Index;
	private static XLua.DelegateBridge __Hotfix0_get_Ident;
	private static XLua.DelegateBridge __Hotfix0_set_Ident;
	private static XLua.DelegateBridge __Hotfix0_get_ModelId;
	private static XLua.DelegateBridge __Hotfix0_set_ModelId;
	private static XLua.DelegateBridge __Hotfix0_get_ConfigId;
	private static XLua.DelegateBridge __Hotfix0_set_ConfigId;
	private static XLua.DelegateBridge __Hotfix0_get_ChangeResource;
	private static XLua.DelegateBridge __Hotfix0_set_ChangeResource;
	private static XLua.DelegateBridge __Hotfix0_get_Layer;
	private static XLua.DelegateBridge __Hotfix0_set_Layer;
	private static XLua.DelegateBridge __Hotfix0_get_IsDestroyed;
	private static XLua.DelegateBridge __Hotfix0_set_IsDestroyed;
	private static XLua.DelegateBridge __Hotfix0_get_shader;
	private static XLua.DelegateBridge __Hotfix0_set_shader;
	private static XLua.DelegateBridge __Hotfix0_get_guideEffect;
	private static XLua.DelegateBridge __Hotfix0_set_guideEffect;
	private static XLua.DelegateBridge __Hotfix0_get_mIsArrow;
	private static XLua.DelegateBridge __Hotfix0_set_mIsArrow;
	private static XLua.DelegateBridge __Hotfix0_get_ChangeResourceScale;
	private static XLua.DelegateBridge __Hotfix0_set_ChangeResourceScale;
	private static XLua.DelegateBridge __Hotfix0_get_UnitType;
	private static XLua.DelegateBridge __Hotfix0_get_AnimatorComponent;
	private static XLua.DelegateBridge __Hotfix0_set_AnimatorComponent;
	private static XLua.DelegateBridge __Hotfix0_get_FightComponent;
	private static XLua.DelegateBridge __Hotfix0_set_FightComponent;
	private static XLua.DelegateBridge __Hotfix0_set_SkillComponent;
	private static XLua.DelegateBridge __Hotfix0_get_SkillComponent;
	private static XLua.DelegateBridge __Hotfix0_set_BuffComponent;
	private static XLua.DelegateBridge __Hotfix0_get_BuffComponent;
	private static XLua.DelegateBridge __Hotfix0_set_AutoFightComponent;
	private static XLua.DelegateBridge __Hotfix0_get_AutoFightComponent;
	private static XLua.DelegateBridge __Hotfix0_get_MoveComponent;
	private static XLua.DelegateBridge __Hotfix0_set_MoveComponent;
	private static XLua.DelegateBridge __Hotfix0_get_FSMComponent;
	private static XLua.DelegateBridge __Hotfix0_set_FSMComponent;
	private static XLua.DelegateBridge __Hotfix0_set_HudComponent;
	private static XLua.DelegateBridge __Hotfix0_get_HudComponent;
	private static XLua.DelegateBridge __Hotfix0_set_ScriptAnimCompnent;
	private static XLua.DelegateBridge __Hotfix0_get_ScriptAnimCompnent;
	private static XLua.DelegateBridge __Hotfix0_get_AttachmentComponent;
	private static XLua.DelegateBridge __Hotfix0_set_AttachmentComponent;
	private static XLua.DelegateBridge __Hotfix0_get_ArrowAIMComponent;
	private static XLua.DelegateBridge __Hotfix0_set_ArrowAIMComponent;
	private static XLua.DelegateBridge __Hotfix0_get_WeaponComponent;
	private static XLua.DelegateBridge __Hotfix0_set_WeaponComponent;
	private static XLua.DelegateBridge __Hotfix0_get_LiveComponent;
	private static XLua.DelegateBridge __Hotfix0_set_LiveComponent;
	private static XLua.DelegateBridge __Hotfix0_set_HeadPoint;
	private static XLua.DelegateBridge __Hotfix0_get_HeadPoint;
	private static XLua.DelegateBridge __Hotfix0_get_HeadPointLocalPos;
	private static XLua.DelegateBridge __Hotfix0_set_HeadPointLocalPos;
	private static XLua.DelegateBridge __Hotfix0_set_ModelHeadPoint;
	private static XLua.DelegateBridge __Hotfix0_get_ModelHeadPoint;
	private static XLua.DelegateBridge __Hotfix0_get_HitPoint;
	private static XLua.DelegateBridge __Hotfix0_set_HitPoint;
	private static XLua.DelegateBridge __Hotfix0_set_WorldBossHitPoint;
	private static XLua.DelegateBridge __Hotfix0_get_WorldBossHitPoint;
	private static XLua.DelegateBridge __Hotfix0_get_CarryPoint;
	private static XLua.DelegateBridge __Hotfix0_set_CarryPoint;
	private static XLua.DelegateBridge __Hotfix0_get_LiftPoint;
	private static XLua.DelegateBridge __Hotfix0_set_LiftPoint;
	private static XLua.DelegateBridge __Hotfix0_set_BossHurtPoint;
	private static XLua.DelegateBridge __Hotfix0_get_BossHurtPoint;
	private static XLua.DelegateBridge __Hotfix0_get_EmitTransform;
	private static XLua.DelegateBridge __Hotfix0_set_EmitTransform;
	private static XLua.DelegateBridge __Hotfix0_set_TalkCameraPoint;
	private static XLua.DelegateBridge __Hotfix0_get_TalkCameraPoint;
	private static XLua.DelegateBridge __Hotfix0_set_CanGatherEffect;
	private static XLua.DelegateBridge __Hotfix0_get_CanGatherEffect;
	/// <summary>
	/// Only a getter slot is listed for mParabolaDistance. By contrast, mParabolaDistance1 and
	/// mParabolaDistance2 just below have both a getter and a setter slot.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_get_mParabolaDistance;
	private static XLua.DelegateBridge __Hotfix0_get_mParabolaDistance1;
	private static XLua.DelegateBridge __Hotfix0_set_mParabolaDistance1;
	private static XLua.DelegateBridge __Hotfix0_get_mParabolaDistance2;
	private static XLua.DelegateBridge __Hotfix0_set_mParabolaDistance2;
	private static XLua.DelegateBridge __Hotfix0_get_IsDead;
	private static XLua.DelegateBridge __Hotfix0_set_IsKillBoss;
	private static XLua.DelegateBridge __Hotfix0_get_IsKillBoss;
	private static XLua.DelegateBridge __Hotfix0_set_IsBoss;
	private static XLua.DelegateBridge __Hotfix0_get_IsBoss;
	private static XLua.DelegateBridge __Hotfix0_set_IsRole;
	private static XLua.DelegateBridge __Hotfix0_get_IsRole;
	private static XLua.DelegateBridge __Hotfix0_set_IsPlayer;
	private static XLua.DelegateBridge __Hotfix0_get_IsPlayer;
	private static XLua.DelegateBridge __Hotfix0_set_IsNpc;
	private static XLua.DelegateBridge __Hotfix0_get_IsNpc;
	private static XLua.DelegateBridge __Hotfix0_set_IsTrajactoryNpcObject;
	private static XLua.DelegateBridge __Hotfix0_get_IsTrajactoryNpcObject;
	private static XLua.DelegateBridge __Hotfix0_get_IsComputeCollision;
	private static XLua.DelegateBridge __Hotfix0_set_IsComputeCollision;
	private static XLua.DelegateBridge __Hotfix0_get_isCollider;
	private static XLua.DelegateBridge __Hotfix0_set_isCollider;
	private static XLua.DelegateBridge __Hotfix0_get_hasCollision;
	private static XLua.DelegateBridge __Hotfix0_set_hasCollision;
	private static XLua.DelegateBridge __Hotfix0_get_npcConfigData;
	private static XLua.DelegateBridge __Hotfix0_SetMoveAni;
	private static XLua.DelegateBridge __Hotfix0_get_IsMoving;
	private static XLua.DelegateBridge __Hotfix0_set_IsMoving;
	private static XLua.DelegateBridge __Hotfix0_get_IsAnimatorMoving;
	private static XLua.DelegateBridge __Hotfix0_set_IsAnimatorMoving;
	private static XLua.DelegateBridge __Hotfix0_get_IsFindingPath;
	private static XLua.DelegateBridge __Hotfix0_set_IsFindingPath;
	private static XLua.DelegateBridge __Hotfix0_get_LastAutoFight;
	private static XLua.DelegateBridge __Hotfix0_set_LastAutoFight;
	private static XLua.DelegateBridge __Hotfix0_get_cgStatus;
	private static XLua.DelegateBridge __Hotfix0_set_cgStatus;
	private static XLua.DelegateBridge __Hotfix0_get_IsGathering;
	private static XLua.DelegateBridge __Hotfix0_set_IsGathering;
	private static XLua.DelegateBridge __Hotfix0_get_saStatus;
	private static XLua.DelegateBridge __Hotfix0_set_saStatus;
	private static XLua.DelegateBridge __Hotfix0_get_IsCopy;
	private static XLua.DelegateBridge __Hotfix0_set_IsCopy;
	private static XLua.DelegateBridge __Hotfix0_get_CurrentMotionMode;
	private static XLua.DelegateBridge __Hotfix0_set_CurrentMotionMode;
	private static XLua.DelegateBridge __Hotfix0_get_CopyMovePos;
	private static XLua.DelegateBridge __Hotfix0_set_CopyMovePos;
	private static XLua.DelegateBridge __Hotfix0_get_isCarryState;
	private static XLua.DelegateBridge __Hotfix0_set_isCarryState;
	private static XLua.DelegateBridge __Hotfix0_get_isMoveBox;
	private static XLua.DelegateBridge __Hotfix0_set_isMoveBox;
	private static XLua.DelegateBridge __Hotfix0_get_isLiftState;
	private static XLua.DelegateBridge __Hotfix0_set_isLiftState;
	private static XLua.DelegateBridge __Hotfix0_get_mIsCarrier;
	private static XLua.DelegateBridge __Hotfix0_set_mIsCarrier;
	private static XLua.DelegateBridge __Hotfix0_get_mSitDownState;
	private static XLua.DelegateBridge __Hotfix0_set_mSitDownState;
	private static XLua.DelegateBridge __Hotfix0_set_WaitSitDown;
	private static XLua.DelegateBridge __Hotfix0_get_WaitSitDown;
	/// <summary>
	/// Like CanTransfer and PlayerStateShowWill further down, IsShowSpeakUI has only a getter slot
	/// here. A Lua patch can change what is read but has no setter slot to hook.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_get_IsShowSpeakUI;
	private static XLua.DelegateBridge __Hotfix0_get_IsPlayEffect;
	private static XLua.DelegateBridge __Hotfix0_set_IsPlayEffect;
	private static XLua.DelegateBridge __Hotfix0_get_IsTransfer;
	private static XLua.DelegateBridge __Hotfix0_set_IsTransfer;
	private static XLua.DelegateBridge __Hotfix0_SetRoleTransfer;
	private static XLua.DelegateBridge __Hotfix0_TimerContinueTransfer;
	private static XLua.DelegateBridge __Hotfix0_ContinueTransfer;
	private static XLua.DelegateBridge __Hotfix0_CancelCS;
	private static XLua.DelegateBridge __Hotfix0_get_CanTransfer;
	private static XLua.DelegateBridge __Hotfix0_get_PlayerStateShowWill;
	private static XLua.DelegateBridge __Hotfix0_get_ClientGathering;
	private static XLua.DelegateBridge __Hotfix0_set_ClientGathering;
	private static XLua.DelegateBridge __Hotfix0_get_SelfVisible;
	private static XLua.DelegateBridge __Hotfix0_set_SelfVisible;
	private static XLua.DelegateBridge __Hotfix0_get_mCurrentWill;
	private static XLua.DelegateBridge __Hotfix0_set_mCurrentWill;
	private static XLua.DelegateBridge __Hotfix0_get_mMaxWill;
	private static XLua.DelegateBridge __Hotfix0_set_mMaxWill;
	private static XLua.DelegateBridge __Hotfix0_get_mWillRate;
	private static XLua.DelegateBridge __Hotfix0_set_mWillRate;
	private static XLua.DelegateBridge __Hotfix0_get_mShowWill;
	private static XLua.DelegateBridge __Hotfix0_set_mShowWill;
	private static XLua.DelegateBridge __Hotfix0_get_mWillAdding;
	private static XLua.DelegateBridge __Hotfix0_set_mWillAdding;
	private static XLua.DelegateBridge __Hotfix0_get_NpcType;
	private static XLua.DelegateBridge __Hotfix0_set_NpcType;
	private static XLua.DelegateBridge __Hotfix0_get_Level;
	private static XLua.DelegateBridge __Hotfix0_set_Level;
	private static XLua.DelegateBridge __Hotfix0_get_MoveSpeed;
	private static XLua.DelegateBridge __Hotfix0_set_MoveSpeed;
	private static XLua.DelegateBridge __Hotfix0_get_Job;
	private static XLua.DelegateBridge __Hotfix0_set_Job;
	private static XLua.DelegateBridge __Hotfix0_get_Sex;
	private static XLua.DelegateBridge __Hotfix0_set_Sex;
	private static XLua.DelegateBridge __Hotfix0_get_targetRotation;
	private static XLua.DelegateBridge __Hotfix0_set_targetRotation;
	private static XLua.DelegateBridge __Hotfix0_set_FlowIsReach;
	private static XLua.DelegateBridge __Hotfix0_get_FlowIsReach;
	private static XLua.DelegateBridge __Hotfix0_set_FlowInStory;
	private static XLua.DelegateBridge __Hotfix0_get_FlowInStory;
	private static XLua.DelegateBridge __Hotfix0_set_LastWaitStoryTime;
	private static XLua.DelegateBridge __Hotfix0_get_LastWaitStoryTime;
	private static XLua.DelegateBridge __Hotfix0_set_Name;
	private static XLua.DelegateBridge __Hotfix0_get_Name;
	private static XLua.DelegateBridge __Hotfix0_set_ModelHeight;
	private static XLua.DelegateBridge __Hotfix0_get_ModelHeight;
	private static XLua.DelegateBridge __Hotfix0_set_Script;
	private static XLua.DelegateBridge __Hotfix0_get_Script;
	private static XLua.DelegateBridge __Hotfix0_set_GroupPKCamp;
	private static XLua.DelegateBridge __Hotfix0_get_GroupPKCamp;
	private static XLua.DelegateBridge __Hotfix0_set_TeamPKCamp;
	private static XLua.DelegateBridge __Hotfix0_get_TeamPKCamp;
	private static XLua.DelegateBridge __Hotfix0_set_PKModel;
	private static XLua.DelegateBridge __Hotfix0_get_PKModel;
	private static XLua.DelegateBridge __Hotfix0_set_PKOpponent;
	private static XLua.DelegateBridge __Hotfix0_get_PKOpponent;
	private static XLua.DelegateBridge __Hotfix0_set_RGuid;
	private static XLua.DelegateBridge __Hotfix0_get_RGuid;
	private static XLua.DelegateBridge __Hotfix0_set_Force;
	private static XLua.DelegateBridge __Hotfix0_get_Force;
	private static XLua.DelegateBridge __Hotfix0_set_TeamProtect;
	private static XLua.DelegateBridge __Hotfix0_get_TeamProtect;
	private static XLua.DelegateBridge __Hotfix0_set_TeamID;
	private static XLua.DelegateBridge __Hotfix0_get_TeamID;
	private static XLua.DelegateBridge __Hotfix0_set_GuildProtect;
	private static XLua.DelegateBridge __Hotfix0_get_GuildProtect;
	private static XLua.DelegateBridge __Hotfix0_set_GuildGuid;
	private static XLua.DelegateBridge __Hotfix0_get_GuildGuid;
	private static XLua.DelegateBridge __Hotfix0_set_PKStatus;
	private static XLua.DelegateBridge __Hotfix0_get_PKStatus;
	private static XLua.DelegateBridge __Hotfix0_set_GrayStatus;
	private static XLua.DelegateBridge __Hotfix0_get_GrayStatus;
	private static XLua.DelegateBridge __Hotfix0_get_mWorldWarCamp;
	private static XLua.DelegateBridge __Hotfix0_set_mWorldWarCamp;
	private static XLua.DelegateBridge __Hotfix0_get_mWorldWarTeamStatus;
	private static XLua.DelegateBridge __Hotfix0_set_mWorldWarTeamStatus;
	private static XLua.DelegateBridge __Hotfix0_get_mChargeStatus;
	private static XLua.DelegateBridge __Hotfix0_set_mChargeStatus;
	private static XLua.DelegateBridge __Hotfix0_get_mWorldPkFlag;
	private static XLua.DelegateBridge __Hotfix0_set_mWorldPkFlag;
	private static XLua.DelegateBridge __Hotfix0_get_LookAtPoint;
	private static XLua.DelegateBridge __Hotfix0_set_LookAtPoint;
	private static XLua.DelegateBridge __Hotfix0_CreateObject;
	private static XLua.DelegateBridge __Hotfix0_OnChangeSFCamp;
	private static XLua.DelegateBridge __Hotfix0_OnGroupPKCampChange;
	private static XLua.DelegateBridge __Hotfix0_OnTeamPKCampChange;
	private static XLua.DelegateBridge __Hotfix0_OnPKModelChange;
	private static XLua.DelegateBridge __Hotfix0_OnPKOpponentChange;
	private static XLua.DelegateBridge __Hotfix0_OnRGuidChange;
	private static XLua.DelegateBridge __Hotfix0_OnForceChange;
	private static XLua.DelegateBridge __Hotfix0_OnTeamProtectChange;
	private static XLua.DelegateBridge __Hotfix0_OnTeamIDChange;
	private static XLua.DelegateBridge __Hotfix0_OnGuildProtectChange;
	private static XLua.DelegateBridge __Hotfix0_OnGuildGuidChange;
	/// <summary>
	/// This is overload 0 of OnPKStatusChange. Overload 1 has its own slot further down. Patching
	/// one leaves calls to the other in C#, so a change in behaviour may need both slots filled.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_OnPKStatusChange;
	private static XLua.DelegateBridge __Hotfix0_OnGrayStatusChange;
	private static XLua.DelegateBridge __Hotfix0_GetModelLoadPath;
	private static XLua.DelegateBridge __Hotfix0_LoadModelComplete;
	private static XLua.DelegateBridge __Hotfix0_SetIsArrow;
	private static XLua.DelegateBridge __Hotfix0_set_JumpStep1Speed;
	private static XLua.DelegateBridge __Hotfix0_get_JumpStep1Speed;
	private static XLua.DelegateBridge __Hotfix0_set_JumpStep1SpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_get_JumpStep1SpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_set_JumpStep2Speed;
	private static XLua.DelegateBridge __Hotfix0_get_JumpStep2Speed;
	private static XLua.DelegateBridge __Hotfix0_set_JumpStep2SpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_get_JumpStep2SpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_set_JumpSpeed;
	private static XLua.DelegateBridge __Hotfix0_get_JumpSpeed;
	private static XLua.DelegateBridge __Hotfix0_set_JumpSpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_get_JumpSpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_SetSpeak;
	private static XLua.DelegateBridge __Hotfix0_ChangeAdversaryIma;
	private static XLua.DelegateBridge __Hotfix0_RemoveAdversatyIma;
	private static XLua.DelegateBridge __Hotfix0_ShowSpeakUI;
	private static XLua.DelegateBridge __Hotfix0_OnShowSpeakUITimer;
	private static XLua.DelegateBridge __Hotfix0_ShowEmoji;
	private static XLua.DelegateBridge __Hotfix0_InstantiateComplete;
	private static XLua.DelegateBridge __Hotfix0_OnModelChange;
	private static XLua.DelegateBridge __Hotfix0_OnJumpStep1Speed;
	private static XLua.DelegateBridge __Hotfix0_OnJumpStep1SpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_OnJumpStep2Speed;
	private static XLua.DelegateBridge __Hotfix0_OnJumpStep2SpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_OnJumpSpeed;
	private static XLua.DelegateBridge __Hotfix0_OnJumpSpeedAdd;
	private static XLua.DelegateBridge __Hotfix0_CheckPlayerBornDead;
	private static XLua.DelegateBridge __Hotfix0_OnNpcWillChange;
	private static XLua.DelegateBridge __Hotfix0_OnNpcMaxWillChange;
	private static XLua.DelegateBridge __Hotfix0_SetWillInfo;
	private static XLua.DelegateBridge __Hotfix0_SetWillLoopEffect;
	private static XLua.DelegateBridge __Hotfix0_WillLoopEffectLoadOver;
	private static XLua.DelegateBridge __Hotfix0_WillAdd;
	private static XLua.DelegateBridge __Hotfix0_UpdateFashionID;
	private static XLua.DelegateBridge __Hotfix0_UpdateFashionColor;
	private static XLua.DelegateBridge __Hotfix0_UpdateFashionParts;
	private static XLua.DelegateBridge __Hotfix0_SetFashionCutParts;
	private static XLua.DelegateBridge __Hotfix0_ChangeFashionColor;
	private static XLua.DelegateBridge __Hotfix0_SetNewMaterial;
	private static XLua.DelegateBridge __Hotfix0_SetFashionPartsVisible;
	private static XLua.DelegateBridge __Hotfix0_UpdateJewlryParts;
	private static XLua.DelegateBridge __Hotfix0_LoadJewelry;
	private static XLua.DelegateBridge __Hotfix0_LoadFashionColor;
	private static XLua.DelegateBridge __Hotfix0_OnLoadFashionColor;
	private static XLua.DelegateBridge __Hotfix0_ClearJewelry;
	private static XLua.DelegateBridge __Hotfix0_OnLoadJewelryComplete;
	private static XLua.DelegateBridge __Hotfix0_PutOnJewelry;
	private static XLua.DelegateBridge __Hotfix0_OnPutOnClothes;
	private static XLua.DelegateBridge __Hotfix0_OnJewelry;
	private static XLua.DelegateBridge __Hotfix0_OnCutClothes;
	private static XLua.DelegateBridge __Hotfix0_OnIsMarriageMarch;
	/// <summary>
	/// The second OnPKStatusChange overload. Its slot is separate from overload 0, so the two are
	/// patched independently.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_OnPKStatusChange;
	private static XLua.DelegateBridge __Hotfix0_OnEvilValueChange;
	/// <summary>
	/// The second OnGrayStatusChange overload. It is independent of the slot for overload 0.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_OnGrayStatusChange;
	private static XLua.DelegateBridge __Hotfix0_PlayNpcFixedPosEffectByIndex;
	private static XLua.DelegateBridge __Hotfix0_EndPlayNpcFixedPosEffect;
	private static XLua.DelegateBridge __Hotfix0_CheckFixedPosEffect;
	private static XLua.DelegateBridge __Hotfix0_OnWorldWarTrapVisual;
	private static XLua.DelegateBridge __Hotfix0_WorldWarSquadTypeChange;
	private static XLua.DelegateBridge __Hotfix0_WorldWarSealTargetChange;
	private static XLua.DelegateBridge __Hotfix0_WorldWarChargeTargetChange;
	private static XLua.DelegateBridge __Hotfix0_SealAndChargeEffect;
	private static XLua.DelegateBridge __Hotfix0_LoadSealEffect;
	private static XLua.DelegateBridge __Hotfix0_WorldWarMedicneCountChange;
	private static XLua.DelegateBridge __Hotfix0_WorldFlagPkFlagChange;
	private static XLua.DelegateBridge __Hotfix0_OnWorldWarCampChange;
	private static XLua.DelegateBridge __Hotfix0_OnCarryObjChange;
	private static XLua.DelegateBridge __Hotfix0_CarryObjOperate;
	private static XLua.DelegateBridge __Hotfix0_CarryObj;
	private static XLua.DelegateBridge __Hotfix0_PutDownCarryObj;
	private static XLua.DelegateBridge __Hotfix0_ThrowObject;
	private static XLua.DelegateBridge __Hotfix0_LiftObject;
	private static XLua.DelegateBridge __Hotfix0_GetCarryState;
	private static XLua.DelegateBridge __Hotfix0_GetLiftState;
	private static XLua.DelegateBridge __Hotfix0_GetMoveBoxState;
	private static XLua.DelegateBridge __Hotfix0_IsOperateLiftState;
	private static XLua.DelegateBridge __Hotfix0_BreakCarryAction;
	private static XLua.DelegateBridge __Hotfix0_OnSitDownObjChange;
	private static XLua.DelegateBridge __Hotfix0_ShowStornEffect;
	private static XLua.DelegateBridge __Hotfix0_OnRoleTitleChange;
	private static XLua.DelegateBridge __Hotfix0_OnCantMove;
	private static XLua.DelegateBridge __Hotfix0_OnCantMoveAdd;
	private static XLua.DelegateBridge __Hotfix0_OnCanBeMove;
	private static XLua.DelegateBridge __Hotfix0_OnCanBeMoveAdd;
	private static XLua.DelegateBridge __Hotfix0_OnLeaderChanged;
	/// <summary>
	/// The second OnPKModelChange overload. Filling only overload 0 leaves this one running C#.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_OnPKModelChange;
	private static XLua.DelegateBridge __Hotfix0_CheckCantMove;
	private static XLua.DelegateBridge __Hotfix0_OnChangeGuildName;
	private static XLua.DelegateBridge __Hotfix0_OnChangeGuildPosition;
	private static XLua.DelegateBridge __Hotfix0_OnPkOpponent;
	private static XLua.DelegateBridge __Hotfix0_TeamPlayerType;
	private static XLua.DelegateBridge __Hotfix0_OnOtherPlayerInfoChange;
	private static XLua.DelegateBridge __Hotfix0_OnOtherPlayerLevelChange;
	private static XLua.DelegateBridge __Hotfix0_OnAdventureBookChange;
	private static XLua.DelegateBridge __Hotfix0_OnPlayerHPChanged;
	private static XLua.DelegateBridge __Hotfix0_WaitRedCallback;
	private static XLua.DelegateBridge __Hotfix0_OnPlayerMPChanged;
	private static XLua.DelegateBridge __Hotfix0_FindSelfBone;
	private static XLua.DelegateBridge __Hotfix0_WaitBlueCallback;
	private static XLua.DelegateBridge __Hotfix0_SetAutoRedDrug;
	private static XLua.DelegateBridge __Hotfix0_SetAutoBlueDrug;
	private static XLua.DelegateBridge __Hotfix0_SetCompleteInfo;
	private static XLua.DelegateBridge __Hotfix0_SetModelActive;
	private static XLua.DelegateBridge __Hotfix0_SetCharacterCtrl;
	private static XLua.DelegateBridge __Hotfix0_RoleAutoFightChangeResourceComplete;
	private static XLua.DelegateBridge __Hotfix0_OnResourceChange;
	private static XLua.DelegateBridge __Hotfix0_SetParabolaDistanceData;
	private static XLua.DelegateBridge __Hotfix0_SetChangeRoleData;
	private static XLua.DelegateBridge __Hotfix0_SetCarrierRoleData;
	private static XLua.DelegateBridge __Hotfix0_SetChangeRoleBack;
	private static XLua.DelegateBridge __Hotfix0_LoadIUnitModel;
	private static XLua.DelegateBridge __Hotfix0_LoadIUnitModelChangeComplete;
	private static XLua.DelegateBridge __Hotfix0_LoadIUnitModelComplete;
	private static XLua.DelegateBridge __Hotfix0_OnDeadChange;
	private static XLua.DelegateBridge __Hotfix0_BindProp;
	private static XLua.DelegateBridge __Hotfix0_UnBindProp;
	private static XLua.DelegateBridge __Hotfix0_AddHud;
	private static XLua.DelegateBridge __Hotfix0_FreeHUD;
	private static XLua.DelegateBridge __Hotfix0_GetHeadPosition;
	private static XLua.DelegateBridge __Hotfix0_GetRightHindPos;
	private static XLua.DelegateBridge __Hotfix0_GetLiftHindPos;
	private static XLua.DelegateBridge __Hotfix0_ShowModel;
	private static XLua.DelegateBridge __Hotfix0_UpdateTaskInfo;
	private static XLua.DelegateBridge __Hotfix0_UpdateName;
	/// <summary>
	/// While a slot is filled, every call to its member crosses into Lua. Patching a member that
	/// runs often adds that crossing cost to each call.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_OnUpdate;
	private static XLua.DelegateBridge __Hotfix0_UpdateStoryCopyNpc;
	private static XLua.DelegateBridge __Hotfix0_DestroyComponent;
	private static XLua.DelegateBridge __Hotfix0_PlayDestroyEffect;
	private static XLua.DelegateBridge __Hotfix0_DestroyObject;
	private static XLua.DelegateBridge __Hotfix0_OnObjectPropertyChange;
	private static XLua.DelegateBridge __Hotfix0_OnMoving;
	/// <summary>
	/// The second OnMoving overload. It has its own slot, separate from overload 0 just above.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_OnMoving;
	private static XLua.DelegateBridge __Hotfix0_OnLocation;
	private static XLua.DelegateBridge __Hotfix0_ShowBloodNumber;
	private static XLua.DelegateBridge __Hotfix0_MoveState;
	private static XLua.DelegateBridge __Hotfix0_AddMoveBase;
	private static XLua.DelegateBridge __Hotfix0_AddAnimator;
	private static XLua.DelegateBridge __Hotfix0_CheckFirstMove;
	private static XLua.DelegateBridge __Hotfix0_AddAudioListener;
	private static XLua.DelegateBridge __Hotfix0_AddFSMBase;
	private static XLua.DelegateBridge __Hotfix0_AddSkillBase;
	private static XLua.DelegateBridge __Hotfix0_AddFightBase;
	private static XLua.DelegateBridge __Hotfix0_AddScriptAnimBase;
	private static XLua.DelegateBridge __Hotfix0_AddBuffBase;
	private static XLua.DelegateBridge __Hotfix0_AddAttachmentBase;
	private static XLua.DelegateBridge __Hotfix0_AddArrowAIMIKBase;
	private static XLua.DelegateBridge __Hotfix0_AddWeaponBase;
	private static XLua.DelegateBridge __Hotfix0_AddLiveBase;
	private static XLua.DelegateBridge __Hotfix0_AddAutoFightBase;
	private static XLua.DelegateBridge __Hotfix0_SetPKFlag;
	private static XLua.DelegateBridge __Hotfix0_SetgroupPKCampFlag;
	private static XLua.DelegateBridge __Hotfix0_SetTeamPKCampFlag;
	private static XLua.DelegateBridge __Hotfix0_get_AutoFight;
	private static XLua.DelegateBridge __Hotfix0_RegistPropChange;
	private static XLua.DelegateBridge __Hotfix0_UnRegistPropChange;
	private static XLua.DelegateBridge __Hotfix0_IsLeader;
	private static XLua.DelegateBridge __Hotfix0_ChangeTeam;
	private static XLua.DelegateBridge __Hotfix0_FightRelationChange;
	private static XLua.DelegateBridge __Hotfix0_OnLevelChange;
	private static XLua.DelegateBridge __Hotfix0_PlayFastRunEffect;
	private static XLua.DelegateBridge __Hotfix0_OnQuickRunLoopComplete;
	private static XLua.DelegateBridge __Hotfix0_RemoveFastRunEffect;
	private static XLua.DelegateBridge __Hotfix0_OnMoveSpeedChange;
	private static XLua.DelegateBridge __Hotfix0_GetGuid;
	private static XLua.DelegateBridge __Hotfix0_OnLoadEffComplete;
	private static XLua.DelegateBridge __Hotfix0_SetFootEffect;
	private static XLua.DelegateBridge __Hotfix0_CollectQuickRunEffect;
	private static XLua.DelegateBridge __Hotfix0_OnQuickRunLoopEffLoadComplete;
	private static XLua.DelegateBridge __Hotfix0_OnQuickRunLoopEffRFootLoadComplete;
	private static XLua.DelegateBridge __Hotfix0_OnQuickRunLoopEffLFootLoadComplete;
	private static XLua.DelegateBridge __Hotfix0_OnChuangongChange;
	private static XLua.DelegateBridge __Hotfix0_OnSocialActionChange;
	private static XLua.DelegateBridge __Hotfix0_OnChangeRoleState;
	private static XLua.DelegateBridge __Hotfix0_PlayPickUpAction;
	private static XLua.DelegateBridge __Hotfix0_SaEffectComplete;
	private static XLua.DelegateBridge __Hotfix0_CgEffectComplete;
	private static XLua.DelegateBridge __Hotfix0_OnGatheringChange;
	private static XLua.DelegateBridge __Hotfix0_OnHpChange;
	/// <summary>
	/// Rotate has overloads 0 and 1. Overload 1 appears further down, among the Move and OnLocation
	/// slots.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_Rotate;
	private static XLua.DelegateBridge __Hotfix0_RotateLerp;
	private static XLua.DelegateBridge __Hotfix0_RotationXZ;
	private static XLua.DelegateBridge __Hotfix0_RotateAroundY;
	private static XLua.DelegateBridge __Hotfix0_CarrierTurn2Target;
	private static XLua.DelegateBridge __Hotfix0_CarrierRotate;
	private static XLua.DelegateBridge __Hotfix0_Turn2Forward;
	private static XLua.DelegateBridge __Hotfix0_Turn2Target;
	/// <summary>
	/// Turn2Target has three slots, 0 through 2, one per overload. A change that must apply to
	/// every call path needs all three filled.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_Turn2Target;
	private static XLua.DelegateBridge __Hotfix2_Turn2Target;
	private static XLua.DelegateBridge __Hotfix0_SendRotate2Server;
	private static XLua.DelegateBridge __Hotfix0_Sign;
	private static XLua.DelegateBridge __Hotfix1_Rotate;
	private static XLua.DelegateBridge __Hotfix0_Move;
	/// <summary>
	/// The second OnLocation overload. It is independent of overload 0, listed earlier next to
	/// OnMoving.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_OnLocation;
	private static XLua.DelegateBridge __Hotfix0_PlayerCheckStop;
	private static XLua.DelegateBridge __Hotfix0_ResetPlayerCheckStop;
	private static XLua.DelegateBridge __Hotfix0_SkillStop;
	private static XLua.DelegateBridge __Hotfix0_Stop;
	private static XLua.DelegateBridge __Hotfix0_VertifyMove;
	/// <summary>
	/// The second Move overload. It is separate from overload 0 listed above, so a patch to one
	/// leaves the other in C#.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix1_Move;
	private static XLua.DelegateBridge __Hotfix0_get_FindingPaths;
	private static XLua.DelegateBridge __Hotfix0_SetFindPathMove;
	private static XLua.DelegateBridge __Hotfix0_FindPathMove;
	private static XLua.DelegateBridge __Hotfix0_StopAutoMove;
	private static XLua.DelegateBridge __Hotfix0_OnVisiable;
	private static XLua.DelegateBridge __Hotfix0_OnInvisiable;
	private static XLua.DelegateBridge __Hotfix0_PlayDeadEffect;
	private static XLua.DelegateBridge __Hotfix0_CantMove;
	private static XLua.DelegateBridge __Hotfix0_CanBeMove;
	private static XLua.DelegateBridge __Hotfix0_CantRotate;
	private static XLua.DelegateBridge __Hotfix0_CantMoveSpeed;
	private static XLua.DelegateBridge __Hotfix0_CantUseSkill;
	private static XLua.DelegateBridge __Hotfix0_Send2ServerCS;
	private static XLua.DelegateBridge __Hotfix0_Send2ServerCancelCS;
	private static XLua.DelegateBridge __Hotfix0_StopSocialAction;
	private static XLua.DelegateBridge __Hotfix0_UnLink;
	private static XLua.DelegateBridge __Hotfix0_BUnLink;
	private static XLua.DelegateBridge __Hotfix0_LinkSuccess;
	private static XLua.DelegateBridge __Hotfix0_StartLink;
	private static XLua.DelegateBridge __Hotfix0_OnLinkCallBack;
	private static XLua.DelegateBridge __Hotfix0_BLinkTo;
	private static XLua.DelegateBridge __Hotfix0_OnLinkToCallBack;
	private static XLua.DelegateBridge __Hotfix0_OnCreateCallback;
	private static XLua.DelegateBridge __Hotfix0_ObjAddOrRemove;
	private static XLua.DelegateBridge __Hotfix0_RemoveLinkData;
	private static XLua.DelegateBridge __Hotfix0_BLinkObjMove;
	private static XLua.DelegateBridge __Hotfix0_BLinkObjRotation;
	private static XLua.DelegateBridge __Hotfix0_BLinkObjOnLocation;
	private static XLua.DelegateBridge __Hotfix0_GetLinkObj;
	private static XLua.DelegateBridge __Hotfix0_GetTargetLinkObj;
	private static XLua.DelegateBridge __Hotfix0_SetPickUpObj;
	private static XLua.DelegateBridge __Hotfix0_SetPubDown;
	private static XLua.DelegateBridge __Hotfix0_ShowSupman;
	private static XLua.DelegateBridge __Hotfix0_OnLoadSupermanEffect;
	private static XLua.DelegateBridge __Hotfix0_HideSupman;
	/// <summary>
	/// Slots exist only for members that were present when XLua injected the assembly. A member
	/// added later gets no slot, and cannot be sent to Lua, until injection runs again.
	/// </summary>
	private static XLua.DelegateBridge __Hotfix0_UpdateShadowCircleScale;
}
