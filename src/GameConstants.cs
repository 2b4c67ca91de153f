// The game's constant classes (and the enums that take their numbers from other definitions) that
// the commit uses but does not declare. Each value is the one another part of the game already
// fixes where one does (FSMDefine, ClientConstDefine, CustomHeader, GameDefine, BattleTypeEnum).

/// <summary>
/// FSM state names, as FSMComponent.EnterState and InState take them.
/// </summary>
public static class FSMSTATE_TYPE
{
    public const string FSMSTATE_IDLE = FSMDefine.FSMSTATE_IDLE;
    public const string FSMSTATE_CS = FSMDefine.FSMSTATE_CS;
    public const string FSMSTATE_ATTACK = FSMDefine.FSMSTATE_ATTACK;
    public const string FSMSTATE_HURT = FSMDefine.FSMSTATE_HURT;
    public const string FSMSTATE_BUFF = FSMDefine.FSMSTATE_BUFF;
}

/// <summary>
/// Short names of the FSM states.
/// </summary>
public static class FSMSTATE
{
    public const string IDLE = FSMDefine.FSMSTATE_IDLE;
    public const string RUN = FSMDefine.FSMSTATE_RUN;
}

/// <summary>
/// Values of an NPC's NpcType property. A world boss is the table's NPC_TYPE_WORLD_BOSS; the
/// other numbers are fixed here, apart from those the code already gives a meaning (16, 223).
/// </summary>
public static class NpcType
{
    public const int NpcType_Worldboss = (int)GameDefine.NORMAL_NPC_TYPE.NPC_TYPE_WORLD_BOSS;
    public const int TaskNpc = 101;
    public const int TrackNpc = 102;
    public const int ExtraNpc = 103;
    public const int NpcType_MingRenAttack = 104;
    public const int NpcType_MingRenLangChi_Guard = 105;
    public const int NpcType_MatchingBoss = 106;
}

/// <summary>
/// Names of the role's records.
/// </summary>
public static class RecordName
{
    public const string buff_rec = ClientConstDefine.BuffRecord;
    public const string cool_down_rec = ClientConstDefine.CoolDownRecord;
    public const string damage_absorb_rec = ClientConstDefine.DamageAbsorbRecord;
    public const string equip_enchant_rec = ClientConstDefine.Equip_Enchant_Record;
}

/// <summary>
/// Record callbacks registered under this key follow the local role's own records.
/// </summary>
public static class RecordKey
{
    public const string self_flag = "self_flag";
}

public static class PropDefine
{
    public const string WeaponID = ClientConstDefine.WeaponID;
}

/// <summary>
/// Movie file names (without ".mp4") that the code plays or checks for.
/// </summary>
public static class MovieName
{
    public const string Intro = "Intro";
    public const string CG_PreBattle = "CG_PreBattle";
    public const string CG_DurBattle = "CG_DurBattle";
}

/// <summary>
/// A unit's ForceState property, numbered as GameDefine.ForceState: a duel is the challenge
/// state, the enforced war the north-area (south/north camp) state.
/// </summary>
public enum TEAM_FORCE
{
    TEAM_FORCE_PK = (int)GameDefine.ForceState.FORCE_STATE_CHALLENGE,
    TEAM_FORCE_GROUP_PK = (int)GameDefine.ForceState.FORCE_STATE_GROUP_PK,
    TEAM_FORCE_TEAM_PK = (int)GameDefine.ForceState.FORCE_STATE_TEAM_PK,
    TEAM_FORCE_WORLDWAR_ACTIVITY = (int)GameDefine.ForceState.FORCE_STATE_WORLD_WAR,
    TEAM_FORCE_ENFORCE_WAR = (int)GameDefine.ForceState.FORCE_STATE_NORTH_AREA,
}

/// <summary>
/// Field 3 of a position-sync message: 1 team, 2 guid, 3 class, 4 race.
/// </summary>
public static class TEAM_SYNC_TYPE
{
    public const int TEAM = 1;
}

/// <summary>
/// ClientBattleManager.BattleType values: in a PVP battle the server decides the hits.
/// </summary>
public static class BattleType
{
    public const int ServerBattle = 2; // BattleTypeEnum.PVP
}

/// <summary>
/// Custom message headers of the team requests; the first int of the list picks the operation.
/// </summary>
public static class CommandType
{
    public const int CMD_REQUEST_TEAMINFO = CustomHeader.MSG_CLIENT_CUSTOMMSG_TEAM;
}

/// <summary>
/// Custom message headers sent when a unit is created.
/// </summary>
public static class ACustomID
{
    public const int CI_CUSTOM_END_QUEST_INTRO = CustomHeader.CLIENT_CUSTOMMSG_NPC_CREATED;
}

public class SceneEvent
{
    /// <summary>
    /// Custom message headers the client sends; both are skill requests whose first int picks the
    /// operation.
    /// </summary>
    public enum ClientSyncEvent
    {
        CS_Event_PlayerFormatSkill = CustomHeader.CLIENT_CUSTOMMSG_SKILL,
        CS_Event_UpdateSkillTrick = CustomHeader.CLIENT_CUSTOMMSG_SKILL,
    }
}

/// <summary>
/// Client event names of the UI.
/// </summary>
public static class UIEvent
{
    public const string TipsPanel_ShowTip = "TipsPanel_ShowTip";
    public const string JoyStack_Start = "JoyStack_Start";
}

/// <summary>
/// Client event names about scene objects.
/// </summary>
public static class SceneObjEvent
{
    public const string BreakAutoPath = "BreakAutoPath";
    public const string LiftObjDontUseSkillEvent = "LiftObjDontUseSkillEvent";
}

public static class ObjectScriptDef
{
    public const string QuestFlowNpc = GameDefine.NPC_SCRIPT.QuestFlowNpc;
}

/// <summary>
/// Bits of an NPC's HandleType property.
/// </summary>
public enum FuncNpcHandleType
{
    ClickNpc = (int)ClientConstDefine.NpcHandleType.EVENT_NPC_HANDLE_CAN_CLICK,
}

/// <summary>
/// Frames the local role stays out of the player's control (RoleControlManager.SetUnControl).
/// </summary>
public static class ControlResaon
{
    public const int Reason_Dash = 30;
}

public static class ControlState
{
    public const int SkillBreak = 30;
}

public static class EUnControlReason
{
    public const int PlayerThrowObj = 30;
}
