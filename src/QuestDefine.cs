/// <summary>
/// Enums for quest data: the state of one criterion, the kinds of criterion, column positions in a
/// flow-NPC row, sub-message ids for flow edits, the state of a whole quest, and quest categories.
/// The status and criterion enums start at a NONE member of 0. QuestTypes and QuestFlowSubClientMsg
/// start at 1 and have no zero member, so their default value has no name. Members named MAX or
/// TOTAL sit one past the highest real value. For example, FAILED is 3 and MAX is 4.
/// </summary>
internal enum QuestCriteriaStatusTypes
{
    QUEST_CRITERIA_STATUS_NONE = 0,
    QUEST_CRITERIA_STATUS_DOING = 1,
    QUEST_CRITERIA_STATUS_COMPLETED = 2,
    QUEST_CRITERIA_STATUS_FAILED = 3,
    QUEST_CRITERIA_STATUS_MAX = 4,
}

internal enum QuestCriteriaTypes
{
    QUEST_CRITERIA_TYPE_NONE = 0,
    QUEST_CRITERIA_TYPE_KILL_NPC = 1,
    QUEST_CRITERIA_TYPE_TALK = 2,
    QUEST_CRITERIA_TYPE_USEITEM_LOCKTARGET = 3,
    QUEST_CRITERIA_TYPE_USEITEM_AREA = 4,
    QUEST_CRITERIA_TYPE_COLLECT_ITEM = 5,
    QUEST_CRITERIA_TYPE_CONVOY = 6,
    QUEST_CRITERIA_TYPE_PASS_CHAPTER_SCENE = 7,
    QUEST_CRITERIA_TYPE_LEVEL_UP = 8,
    QUEST_CRITERIA_TYPE_PLAY_CG = 9,
    QUEST_CRITERIA_TYPE_GATHER = 10,
    QUEST_CRITERIA_TYPE_PROGRESS = 11,
    /// <summary>
    /// The values from 0 to 25 have no gaps.
    /// </summary>
    QUEST_CRITERIA_TYPE_COLLECT_TYPE_ITEM = 12,
    QUEST_CRITERIA_TYPE_CHUANGONG = 13,
    QUEST_CRITERIA_TYPE_FUNCTION = 14,
    QUEST_CRITERIA_TYPE_POS = 15,
    QUEST_CRITERIA_TYPE_ANSWER = 16,
    QUEST_CRITERIA_TYPE_CUSTOM = 17,
    QUEST_CRITERIA_TYPE_QTE = 18,
    QUEST_CRITERIA_TYPE_FLOW = 19,
    QUEST_CRITERIA_TYPE_TRIGGER = 20,
    QUEST_CRITERIA_TYPE_WORLD_EVENT = 21,
    QUEST_CRITERIA_TYPE_KILL_LORD = 22,
    QUEST_CRITERIA_TYPE_RANDOM_TORF_NPC = 23,
    QUEST_CRITERIA_TYPE_GET_ITEM = 24,
    QUEST_CRITERIA_TYPE_GET_TYPE_ITEM = 25,
    /// <summary>
    /// 26 has no member. TOTAL is 30, but only 29 values below it have names (0 to 25 and 27 to
    /// 29).
    /// </summary>
    QUEST_CRITERIA_TYPE_SWITCH_GROUP = 27,
    QUEST_CRITERIA_TYPE_GUIDE = 28,
    QUEST_CRITERIA_TYPE_INTERACTION = 29,
    QUEST_CRITERIA_TYPE_TOTAL = 30,
}

public enum QuestFlowNpcCols
{
    /// <summary>
    /// Columns 0 to 2 hold the criterion, the scene id and the NPC id. Columns 3 to 5 hold the X, Y
    /// and Z coordinates in that order.
    /// </summary>
    QUEST_FLOWNPC_COL_CRITERIA = 0,
    QUEST_FLOWNPC_COL_SCENEID = 1,
    QUEST_FLOWNPC_COL_NPCID = 2,
    QUEST_FLOWNPC_COL_X = 3,
    QUEST_FLOWNPC_COL_Y = 4,
    QUEST_FLOWNPC_COL_Z = 5,
}

public enum QuestFlowSubClientMsg
{
    /// <summary>
    /// The numbers start at 1, so 0 is not a valid sub-message.
    /// </summary>
    FLOW_SUB_CLIENT_SAVENPC = 1,
    FLOW_SUB_CLIENT_DELNPC = 2,
    FLOW_SUB_CLIENT_MODIFY_CRITERIA = 3,
}

public enum QuestStatusTypes
{
    QUEST_STATUS_NONE = 0,
    QUEST_STATUS_DOING = 1,
    QUEST_STATUS_CANSUBMIT = 2,
    QUEST_STATUS_FAILED = 3,
    QUEST_STATUS_REWARDED = 4,
    /// <summary>
    /// CLONE_DOING is 5, after REWARDED, which leaves MAX at 6.
    /// </summary>
    QUEST_STATUS_CLONE_DOING = 5,
    QUEST_STATUS_MAX = 6,
}

internal enum QuestTypes
{
    /// <summary>
    /// The categories run from 1 to 13, and 0 has no member.
    /// </summary>
    QUEST_MAIN = 1,
    QUEST_BRANCH = 2,
    QUEST_CLONETYPE = 3,
    QUEST_DAILY = 4,
    QUEST_WEEKLY = 5,
    QUEST_GUIDE = 6,
    QUEST_GUILD = 7,
    QUEST_FIVECIRCLES = 8,
    QUEST_APPRENTICE = 9,
    QUEST_TREASURE = 10,
    QUEST_LOVE = 11,
    QUEST_ADVENTURE_BOOK = 12,
    QUEST_ACTIVITY = 13,
}
