/*
 * Holds the per-unit state of a scene unit: the Unity model and transform, the data object whose
 * named properties the unit queries, references to its behaviour components, attachment transforms
 * and plain flags. Most members are bare accessors over private fields with no validation or side
 * effects, so assigning a value only stores it. Position, Rotation and Scale forward to Transform
 * or ModelObject, and each handles null differently. A few members are derived: MasterRole and
 * mParabolaDistance read DataObject properties, IsDead treats a missing DataObject as dead, and
 * UnitType classifies the unit by its runtime type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BrilaNo;
using BrilaNo.Interface;
using XLua;


public partial class IUnitObject : MonoBehaviour
{
    /// <summary>
    /// Empty. The fields declared above start at their type defaults, and characterContrlData is
    /// created by its field initializer.
    /// </summary>
    public IUnitObject()
    {
   
    }

    // Backing fields of the properties below.
    private GameObject mModelObject;
    /// <summary>
    /// This is separate from the Component's own transform. Position reads zero and Rotation throws
    /// until this is assigned, whatever the GameObject's own transform holds.
    /// </summary>
    private Transform mTransform;
    /// <summary>
    /// Source for the properties queried by name, such as MasterID, SkillGenre, FightState and
    /// Script. While it is null, IsDead reports true and PlayerStateShowWill reports false.
    /// </summary>
    private IGameSceneObj mDataObject;
    private int mIndex;
    private SysUtils.ObjID mIdent;
    private string mModelId;
    private bool mChangeResource;
    private int mLayer;
    private bool mIsDestroyed;
    private UnityEngine.Shader mShader;
    private GameObject mGuide;
    private bool mArrow;
    private AnimatorComponent mAnimatorComponent;
    private FightComponent mFightComponent;
    private SkillComponent mSkillComponent;
    private BuffComponent mBuffComponent;
    private AutoFightComponent mAutoFightComponent;
    private MoveComponent mMoveComponent;
    private FSMComponent mFSMComponent;
    private HUD mHUDComponent;
    private ScriptAnimCompnent mScriptAnimCompnent;
    private AttachmentComponent mAttachmentComponent;
    private ArrowAIMComponent mArrowAIMComponent;
    private WeaponComponent mWeaponComponent;
    private LiveComponent mLiveComponent;
    private Transform mHeadPoint;
    private Vector3 mHeadPointLocalPos;
    private Transform mModelHeadPoint;
    private Transform mHitPoint;
    private Transform mCarryPoint;
    private Transform mLiftPoint;
    private Transform mBossHurtPoint;
    private Transform mEmitTransform;
    private Transform mTalkCameraPoint;
    private GameObject mCanGatherEffect;
    private bool mIsKillBoss;
    private bool mIsBoss;
    private bool mbRole;

    //UnityObject
    public GameObject ModelObject
    {
        get { return mModelObject; }
        set { mModelObject = value; }
    }
    public Transform Transform
    {
        get { return mTransform; }
        set { mTransform = value; }
    }

    public Vector3 LastAutoFightPos
    {
        get { return mLastAutoFightPos; }
        set { mLastAutoFightPos = value; }
    }

    private Vector3 mLastAutoFightPos;
    /// <summary>
    /// True only when the local player's role object exists and its Ident equals this unit's
    /// "MasterID" property, i.e. this unit belongs to the local player. Returns false while no role
    /// object is loaded.
    /// </summary>
    public bool MasterRole()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
            return false;

        // DataObject is used without a null check, so once a role object exists this throws for a
        // unit whose DataObject is unset.
        SysUtils.ObjID masterid = DataObject.QueryPropObject("MasterID");
        if (UnitObjectManager.Instance.mRoleObject.Ident == masterid)
        {
            return true;
        }
        return false;
    }
    //Position
    public Vector3 Position
    {
        get
        {
            // A unit with no Transform reads as the world origin, so it cannot be told apart from
            // one placed at (0,0,0).
            if (Transform == null)
            {
                return Vector3.zero;
            }

            return Transform.position;
        }

        set
        {
            if (Transform != null)
            {
                // Sets the world position, not the position relative to a parent.
                Transform.position = value;
            }
        }
    }

    /// <summary>
    /// Works on the model's local scale, not this object's Transform. Reads return Vector3.zero and
    /// writes are dropped while ModelObject is null, so a scale set before the model is assigned is
    /// lost.
    /// </summary>
    public Vector3 Scale
    {
        get
        {
            if (ModelObject == null)
            {
                return Vector3.zero;
            }
            // localScale is relative to the model's parent, so the rendered size also depends on
            // any scale above it.
            return ModelObject.transform.localScale;
        }
        set
        {
            if (ModelObject != null)
            {
                ModelObject.transform.localScale = value;
            }
        }
    }

    /// <summary>
    /// The getter has no null check, so reading Rotation before Transform is set throws. The setter
    /// ignores writes while Transform is null.
    /// </summary>
    public Quaternion Rotation
    {
        get
        {
            return Transform.rotation;
        }
        set
        {
            if (Transform == null)
            {
                return;
            }

            Transform.rotation = value;
        }
    }

    /// <summary>
    /// There is no setter, so these values change only through their backing fields.
    /// </summary>
    public string MiniPositionX
    {
        get { return mMiniPositionX; }
    }
    public string MiniPositionZ
    {
        get { return mMiniPositionZ; }
    }

    //IGameSceneObj
    public IGameSceneObj DataObject
    {
        get { return mDataObject; }
        set { mDataObject = value; }
    }
    public int Index
    {
        get { return mIndex; }
        set { mIndex = value; }
    }
    /// <summary>
    /// MasterRole compares the local role's Ident with another unit's MasterID property. The role
    /// object's Ident must therefore be set before any owned unit can be recognised.
    /// </summary>
    public SysUtils.ObjID Ident
    {
        get { return mIdent; }
        set { mIdent = value; }
    }
    /// <summary>
    /// IsTransfer appends ModelId to ResourcesDefine.mCSEffect to build the transfer effect path,
    /// unless ChangeResource is set or the unit is an NpcObject.
    /// </summary>
    public string ModelId
    {
        get { return mModelId; }
        set { mModelId = value; }
    }
    /// <summary>
    /// npcConfigData looks up its NpcItem by this value and caches a non-null result. Changing
    /// ConfigId after that still returns the earlier item.
    /// </summary>
    public long ConfigId
    {
        get { return mConfig; }
        set { mConfig = value; }
    }
    /// <summary>
    /// When true, IsTransfer plays the shared partner effect instead of the one built from ModelId.
    /// </summary>
    public bool ChangeResource
    {
        get { return mChangeResource; }
        set { mChangeResource = value; }
    }
    //GameDefine.CharacterControllData
    public GameDefine.CharacterControllData characterContrlData = new GameDefine.CharacterControllData();
    //GameDefine.SceneObject
    public int Layer
    {
        get { return mLayer; }
        set { mLayer = value; }
    }
    /// <summary>
    /// This is only a stored flag; setting it does not destroy the GameObject or release anything.
    /// </summary>
    public bool IsDestroyed
    {
        get { return mIsDestroyed; }
        set { mIsDestroyed = value; }
    }


    public UnityEngine.Shader shader
    {
        get { return mShader; }
        set { mShader = value; }
    }
    //检测与换装有关的
    public string mLodDetail = null;
    public GameObject guideEffect
    {
        get { return mGuide; }
        set { mGuide = value; }
    }
    /// <summary>
    /// Despite its field-style name, this is a property backed by mArrow.
    /// </summary>
    public bool mIsArrow
    {
        get { return mArrow; }
        set { mArrow = value; }
    }
    public Vector3 ChangeResourceScale
    {
        get
        {
            return mChangeResourceScale;
        }
        set
        {
            mChangeResourceScale = value;
        }
    }

    /// <summary>
    /// Maps the runtime type to a code: RoleObject 0, PlayerObject 1, NpcObject 2. Any other
    /// subclass also falls back to 2, so the order of the checks matters if one of these types
    /// derives from another.
    /// </summary>
    public int UnitType
    {
        get
        {
            if (this is RoleObject)
            {
                return 0;
            }
            else if (this is PlayerObject)
            {
                return 1;
            }
            else if (this is NpcObject)
            {
                return 2;
            }
            return 2;
        }
    }

    /// <summary>
    /// This can stay null. Without it, CanTransfer returns 0 and the IsTransfer cancel path skips
    /// the idle animation, but starting a transfer calls PlayCS on it directly.
    /// </summary>
    public AnimatorComponent AnimatorComponent
    {
        get
        {
            return mAnimatorComponent;
        }
        set
        {
            mAnimatorComponent = value;
        }
    }
    public FightComponent FightComponent
    {
        get
        {
            return mFightComponent;
        }
        set
        {
            mFightComponent = value;
        }
    }
    public SkillComponent SkillComponent
    {
        get
        {
            return mSkillComponent;
        }
        set
        {
            mSkillComponent = value;
        }
    }
    /// <summary>
    /// CanTransfer checks four buff types through HasBuff, where any result other than -1 counts as
    /// present. With no BuffComponent, those checks are skipped.
    /// </summary>
    public BuffComponent BuffComponent
    {
        get
        {
            return mBuffComponent;
        }
        set
        {
            mBuffComponent = value;
        }
    }
    /// <summary>
    /// Cancelling a transfer through IsTransfer switches AutoFight off on this component when it is
    /// present.
    /// </summary>
    public AutoFightComponent AutoFightComponent
    {
        get
        {
            return mAutoFightComponent;
        }
        set
        {
            mAutoFightComponent = value;
        }
    }
    public MoveComponent MoveComponent
    {
        get
        {
            return mMoveComponent;
        }
        set
        {
            mMoveComponent = value;
        }
    }
    public FSMComponent FSMComponent
    {
        get
        {
            return mFSMComponent;
        }
        set
        {
            mFSMComponent = value;
        }
    }
    public HUD HudComponent
    {
        get
        {
            return mHUDComponent;
        }
        set
        {
            mHUDComponent = value;
        }
    }
    public ScriptAnimCompnent ScriptAnimCompnent
    {
        get
        {
            return mScriptAnimCompnent;
        }
        set
        {
            mScriptAnimCompnent = value;
        }
    }
    public AttachmentComponent AttachmentComponent
    {
        get
        {
            return mAttachmentComponent;
        }
        set
        {
            mAttachmentComponent = value;
        }
    }
    public ArrowAIMComponent ArrowAIMComponent
    {
        get
        {
            return mArrowAIMComponent;
        }
        set
        {
            mArrowAIMComponent = value;
        }
    }
    public WeaponComponent WeaponComponent
    {
        get { return mWeaponComponent; }
        set { mWeaponComponent = value; }
    }
    public LiveComponent LiveComponent
    {
        get { return mLiveComponent; }
        set { mLiveComponent = value; }
    }
    public Transform HeadPoint
    {
        get { return mHeadPoint; }
        set { mHeadPoint = value; }
    }

    /// <summary>
    /// Stored separately from HeadPoint; setting either one does not update the other.
    /// </summary>
    public Vector3 HeadPointLocalPos
    {
        get { return mHeadPointLocalPos; }
        set { mHeadPointLocalPos = value; }
    }

    public Transform ModelHeadPoint
    {
        get { return mModelHeadPoint; }
        set { mModelHeadPoint = value; }
    }
    public Transform HitPoint
    {
        get { return mHitPoint; }
        set { mHitPoint = value; }
    }
    /// <summary>
    /// The setter stores the caller's list reference, so later changes to that list are seen
    /// through this property.
    /// </summary>
    private List<Transform> mWorldBossHitPoint;
    /// <summary>
    /// A list of hit points, used in place of the single HitPoint. It stays null until assigned.
    /// </summary>
    public List<Transform> WorldBossHitPoint
    {
        get { return mWorldBossHitPoint; }
        set { mWorldBossHitPoint = value; }
    }
    public Transform CarryPoint
    {
        get { return mCarryPoint; }
        set { mCarryPoint = value; }
    }
    public Transform LiftPoint
    {
        get { return mLiftPoint; }
        set { mLiftPoint = value; }
    }
    public Transform BossHurtPoint
    {
        get { return mBossHurtPoint; }
        set { mBossHurtPoint = value; }
    }
    public Transform EmitTransform
    {
        get { return mEmitTransform; }
        set { mEmitTransform = value; }
    }
    public Transform TalkCameraPoint
    {
        get { return mTalkCameraPoint; }
        set { mTalkCameraPoint = value; }
    }

    public GameObject CanGatherEffect
    {
        get { return mCanGatherEffect; }
        set { mCanGatherEffect = value; }
    }
    /// <summary>
    /// Picks the parabola distance by the "SkillGenre" property. A genre of 0 is treated as 1, so 0
    /// and 1 both use mParabolaDistance1 and any other value uses mParabolaDistance2. For example,
    /// genre 2 returns mParabolaDistance2.
    /// </summary>
    public float mParabolaDistance
    {
        get
        {
            // Throws if DataObject is null, unlike IsDead, which guards against it.
            int skillGenre = DataObject.QueryPropInt("SkillGenre");
            if (skillGenre == 0)
            {
                skillGenre = 1;
            }

            if (skillGenre == 1)
            {
                return mParabolaDistance1;
            }
            else
            {
                return mParabolaDistance2;
            }
        }
    }
    /// <summary>
    /// Write-only from outside. Readers go through mParabolaDistance, which chooses between the two
    /// values.
    /// </summary>
    public float mParabolaDistance1 { private get; set; }
    /// <summary>
    /// The auto-property default is 0, so a genre that selects a distance never assigned yields 0.
    /// For example, genre 3 with only mParabolaDistance1 set returns 0.
    /// </summary>
    public float mParabolaDistance2 { private get; set; }
    //死亡标记
    public bool IsDead
    {
        // A missing DataObject takes precedence over mIsDead. An unbound unit therefore counts as
        // dead for CanTransfer, which returns 0, for the IsTransfer setter, which ignores writes,
        // and for SetRoleTransfer, which runs the callback at once.
        get
        {
            if (DataObject == null)
            {
                return true;
            }
            return mIsDead;
        }
    }

    public bool IsKillBoss
    {
        get { return mIsKillBoss; }
        set { mIsKillBoss = value; }
    }

    public bool IsBoss
    {
        get { return mIsBoss; }
        set { mIsBoss = value; }
    }

    /// <summary>
    /// A stored flag rather than one derived from the runtime type as UnitType is, so it holds
    /// whatever callers set.
    /// </summary>
    public bool IsRole
    {
        get { return mbRole; }
        set { mbRole = value; }
    }
}
