// The game's enums that the commit uses but does not declare. Where an xLua wrapper registers an
// enum, its members stand here in the wrapper's order; values are implicit unless a caller, the
// config tables or the server fix a number, and then the number is written out.

/// <summary>
/// The buff table's BuffType column is cast straight to this enum, so BuffType_N is N.
/// 7 delayed AOE under the feet, 10 fear, 12 petrify, 15 dark vision, 16 invisible.
/// </summary>
public enum BuffType
{
    BuffType_0 = 0,
    BuffType_1 = 1,
    BuffType_2 = 2,
    BuffType_3 = 3,
    BuffType_4 = 4,
    BuffType_5 = 5,
    BuffType_6 = 6,
    BuffType_7 = 7,
    BuffType_8 = 8,
    BuffType_9 = 9,
    BuffType_10 = 10,
    BuffType_11 = 11,
    BuffType_12 = 12,
    BuffType_13 = 13,
    BuffType_14 = 14,
    BuffType_15 = 15,
    BuffType_16 = 16,
}

/// <summary>
/// What the local role is doing on its own (PlayerBehaviourManager.SetAction).
/// </summary>
public enum ActionBehaviour
{
    NONE,
    TASK,
    LOOK_FOR_MAP_ITEM,
    TEAM_FOLLOW,
    AUTO_FIGHT,
    NPC_FOLLOW,
    P2P_PATH,
    LORD_FOLLOW,
    BASE_AERE,
}

public enum CameraAction
{
    CameraAction_None,
    CameraAction_Normal,
    CameraAction_Task,
    CameraAction_Attack,
    CameraAction_Follow,
    CameraAction_Boss,
    CameraAction_Fashion,
}

/// <summary>
/// The saved ViewAngle setting is this number: 1 is 2.5D locked, 2 is 2.5D, 3 is 3D.
/// Min and Max are sentinels; only the modes strictly between them are valid.
/// </summary>
public enum CameraMode
{
    CameraMode_Unknown = 0,
    CameraMode_Min = CameraMode_Unknown,
    CameraMode_25DLock = 1,
    CameraMode_25 = 2,
    CameraMode_3D = 3,
    CameraMode_LockTarget = 4,
    CameraMode_Max = 5,
}

public enum CameraRotateMode
{
    CameraRotateMode_Auto,
    CameraRotateMode_Reset,
    CameraRotateMode_Manul,
}

public enum LookAtSide
{
    LookAtAuto,
    LookAtFromBack,
    LookAtFromLeft,
    LookAtFromRight,
}

public enum HUDAnimType
{
    NONE,
    SCALE,
    MOVE,
    ALPHA,
    PIN,
    SEQFLOAT,
}

public enum LinkState
{
    NULL,
    START,
    SUCCESS,
    END,
}

public enum LinkType
{
    Null,
    Carry,
    Carrier,
}

public enum ListenerType
{
    Normal,
    Extend,
}

/// <summary>
/// Sent to the server as an int with the aim target (custom message 205); -1 means no aim.
/// </summary>
public enum ArrowAIMAnimType
{
    ArrowAIMAnimType_Front = 0,
    ArrowAIMAnimType_Up = 1,
    ArrowAIMAnimType_Down = 2,
}

/// <summary>
/// Read as a number from an animation event's parameter.
/// </summary>
public enum AnimatorTimeScaleType
{
    AnimatorTimeScaleType_Unknown = 0,
    AnimatorTimeScaleType_Constant = 1,
    AnimatorTimeScaleType_Accelerated = 2,
    AnimatorTimeScaleType_Max = 3,
}

public enum AttachmentType
{
    AttachmentType_0 = 0,
    AttachmentType_1 = 1,
}

/// <summary>
/// The equip table's EquipType: 1 to 5 are worn pieces, 6 to 8 jewellery, 9 and 10 weapons
/// (EquipmentData counts them by these ranges).
/// </summary>
public enum EquipType
{
    Equip_Type_None = 0,
    Equip_Type_Helmet = 1,
    Equip_Type_Cloth = 2,
    Equip_Type_Pants = 3,
    Equip_Type_Hand = 4,
    Equip_Type_Shoes = 5,
    Equip_Type_Necklace = 6,
    Equip_Type_Earrings = 7,
    Equip_Type_Ring = 8,
    Equip_Type_OffHand = 9,
    Equip_Type_Weapon = 10,
    Equip_Type_Max = 11,
}

/// <summary>
/// The scene's SceneType property, the same number that is cast to SceneMode.
/// </summary>
public enum SceneType
{
    E_SCENE_KILL_POINT = (int)SceneMode.KillStartScene,
    E_LINGDANG_ONE = (int)SceneMode.SmallBattReal,
    E_LINGDANG_TEST = (int)SceneMode.SmallBattPre,
}

/// <summary>
/// The scene's SceneType property, as SceneMode numbers it.
/// </summary>
public enum ESceneType
{
    Arena = (int)SceneMode.ArenaScene,
}

/// <summary>
/// Quest config Type, numbered as QuestTypes. Twelve-star-palace quests are the adventure book's
/// (they go to the second, adventure tab).
/// </summary>
public enum QuestType
{
    main = QuestTypes.QUEST_MAIN,
    branch = QuestTypes.QUEST_BRANCH,
    challenge = QuestTypes.QUEST_TREASURE,
    loveActive = QuestTypes.QUEST_LOVE,
    twelveStarPalace = QuestTypes.QUEST_ADVENTURE_BOOK,
    Activity = QuestTypes.QUEST_ACTIVITY,
}

/// <summary>
/// Column 1 of QuestRecord, numbered as QuestStatusTypes: a quest that can be taken has no status
/// yet (QuestAcceptRecord rows carry 0); Done is the in-progress state of a quest run in an
/// instance, which the left list shows as in progress.
/// </summary>
public enum QuestHaveTaskState
{
    turnIn = QuestStatusTypes.QUEST_STATUS_NONE,
    DoIng = QuestStatusTypes.QUEST_STATUS_DOING,
    CanSubmit = QuestStatusTypes.QUEST_STATUS_CANSUBMIT,
    Done = QuestStatusTypes.QUEST_STATUS_CLONE_DOING,
}

/// <summary>
/// Column 1 of QuestCriteriaRecord, numbered as QuestCriteriaStatusTypes.
/// </summary>
public enum QuestHaveSubTaskState
{
    doing = QuestCriteriaStatusTypes.QUEST_CRITERIA_STATUS_DOING,
}

/// <summary>
/// Column 1 of QuestCriteriaRecord, as the gather check reads it.
/// </summary>
public enum TASK_STATE
{
    TASK_STATE_START = QuestCriteriaStatusTypes.QUEST_CRITERIA_STATUS_DOING,
}

/// <summary>
/// Columns of the role's QuestCriteriaRecord: 0 the step's id, 1 its state.
/// </summary>
public enum QuestCriteriaRecord
{
    QuestID = 0,
    QuestState = 1,
}

/// <summary>
/// The quest config's CriteriaType of a step, numbered as QuestCriteriaTypes.
/// </summary>
public enum QuestCriteriaType
{
    questFightNpc = QuestCriteriaTypes.QUEST_CRITERIA_TYPE_KILL_NPC,
    questVisitNPC = QuestCriteriaTypes.QUEST_CRITERIA_TYPE_TALK,
    questFightCheckPoint = QuestCriteriaTypes.QUEST_CRITERIA_TYPE_PASS_CHAPTER_SCENE,
}

/// <summary>
/// The quest config's CriteriaType, as the NPC gather check names it.
/// </summary>
public enum QuestCondType
{
    Gather = QuestCriteriaTypes.QUEST_CRITERIA_TYPE_GATHER,
}

/// <summary>
/// The quest config's AcceptIsTop: 1 puts a newly taken quest at the top.
/// </summary>
public enum QuestAcceptTaskDirection
{
    toTop = 1,
}

/// <summary>
/// The quest config's CanAcceptShowInLeft: 1 shows a quest that can be taken in the left list.
/// </summary>
public enum QuestAcceptTaskShow
{
    show = 1,
}

/// <summary>
/// Column 2 of QuestRecord (the quest's flag).
/// </summary>
public enum QuestSampleFlag
{
    flag_Red = 1,
}

/// <summary>
/// CustomListData.Type of a row in the left quest list; rows of type 1 are laid out by their own
/// heights.
/// </summary>
public enum QueslistSortType
{
    Task = 1,
}

/// <summary>
/// Quest states as QuestRecord column 1 holds them: UNDER is a quest to be handed in.
/// </summary>
public class Quest
{
    public enum STATE
    {
        QUEST_STATE_DOING = QuestStatusTypes.QUEST_STATUS_DOING,
        QUEST_STATE_UNDER = QuestStatusTypes.QUEST_STATUS_CANSUBMIT,
    }
}

/// <summary>
/// A cooldown id of 1 is the skills' common cooldown.
/// </summary>
public enum CoolDownType
{
    E_CDT_SKCOM = 1,
}

/// <summary>
/// Button slots that are no skill-bar index: -1 the basic attack, -2 the throw button, -3 the
/// take-off button (the icon loads pass these numbers).
/// </summary>
public enum ButtonType
{
    BUTTON_ATTACK = -1,
    BUTTON_THROW = -2,
    BUTTON_TAKE_OFF = -3,
}

public class ItemDefine
{
    /// <summary>
    /// The item table's ColorLevel; 1 is white, the level a view item starts with.
    /// </summary>
    public enum EnumColorLevel
    {
        WHITE = 1,
        GREEN = 2,
        BLUE = 3,
        PURPLE = 4,
        GOLD = 5,
        ORANGE = 6,
        BLACK = 7,
    }
}

/// <summary>
/// Only the name is used: DispatchEvent(SceneLoaded.ToString()) reaches the "SceneLoaded"
/// listeners.
/// </summary>
public enum EventTypeEnum
{
    SceneLoaded,
}

/// <summary>
/// Ids of the unlock table (UnLockData).
/// </summary>
public enum UnLockId
{
    UnLockId_Day_And_Night = 28,
}

/// <summary>
/// The weapon nodes of a model: the left hand's and the right hand's.
/// </summary>
public enum EWeaponSlot
{
    LeftHand = 1,
    RightHand = 2,
}

/// <summary>
/// The package property table's Tab; other tabs are the extra properties.
/// </summary>
public enum ElePropertyTab
{
    BaseProeprty = 1,
}

/// <summary>
/// Animator layers of an NPC.
/// </summary>
public enum NpcActionLayer
{
    Normal = 0,
}

public class TemporaryParam
{
    /// <summary>
    /// Type of a skill step parameter; a row without Type is NEAR.
    /// </summary>
    public enum HurtType
    {
        NEAR = 1,
    }
}
