/*
 * Loads three quest configuration tables once and answers quest questions from them together with
 * the role's live server records. Init requests the quest table, the status-flag table and the NPC
 * creation-event table, and each completion callback parses its asset into the static collections,
 * so every reader sees the same shared data. The config lookups use only those collections. The
 * record readers query the role object's QuestRecord, QuestCriteriaRecord, QuestAcceptRecord,
 * QuestRedPointRemoveRecord and LoopQuestRecord tables on each call and build new QuestDataItem,
 * SubQuestDataItem or LoopQuestDataItem objects. The prefix and NPC visibility methods combine
 * both sources.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestData : IConfigData
{
    /// <summary>
    /// Columns of the role's AdventureBookProxyRec record, the task id first.
    /// </summary>
    public enum AdventureBookProxyRec { taskId, expiredTime }

    /// <summary>
    /// Config quests keyed by ID, filled by LoadquestDataComplete; a repeated ID in the table keeps
    /// the last row read because the indexer overwrites.
    /// </summary>
    public static Dictionary<long, QuestItem> mQuestDic = new Dictionary<long, QuestItem>();
    /// <summary>
    /// Show-flag rows with a non-zero QuestType, searched first by GetQuestShowFlagInfo for an
    /// exact type and state match.
    /// </summary>
    public static List<QuestShowFlagInfo> mQuestShowFlagList = new List<QuestShowFlagInfo>();
    /// <summary>
    /// Show-flag rows whose QuestType is 0 (or missing, since 0 is the read default); these match
    /// on state alone as a fallback for any quest type.
    /// </summary>
    public static List<QuestShowFlagInfo> mDefaultShowFlagList = new List<QuestShowFlagInfo>();
    /// <summary>
    /// ConfigIDs from the npc_create_event table; a row without ConfigID adds 0.
    /// </summary>
    public static List<long> mBornEventNpcList = new List<long>();
    /// <summary>
    /// True once all three assets have arrived (each flag is set before its asset is parsed);
    /// Init and QuestDataLoaded look only at this.
    /// </summary>
    private static bool questDataLoaded { get { return questTableLoaded && showFlagLoaded && npcEventLoaded; } }
    /// <summary>
    /// Each flag is set only by its own callback and only after a non-null TextAsset arrives, so a
    /// failed load leaves it false and the next Init asks for that asset again.
    /// </summary>
    private static bool questTableLoaded = false;
    private static bool showFlagLoaded = false;
    private static bool npcEventLoaded = false;

    /// <summary>
    /// Public static wrapper around the private questDataLoaded property, so code outside the class
    /// can ask whether all three tables have been parsed.
    /// </summary>
    public static bool QuestDataLoaded()
    {
        if (questDataLoaded == true)
            return true;
        return false;
    }

    /// <summary>
    /// Requests only the assets whose flag is still false, so after a partial load a repeat call
    /// fetches just the missing ones. Nothing here clears the collections, so a second request for
    /// a table that later arrives would append its rows again.
    /// </summary>
    public override void Init()
    {
        if (questDataLoaded == true) return;

        if (!questTableLoaded)
            IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest"), LoadquestDataComplete, null, ".bytes");
        if (!showFlagLoaded)
            IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "quest_showflag"), LoadQuestShowFlagDataComplete, null, ".bytes");
        if (!npcEventLoaded)
            IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "npc_create_event"), LoadQuestNpcCreateEventComplete, null, ".bytes");
    }

    /// <summary>
    /// Completion callback for quest_showflag: each quest_showflags/quest_showflag node becomes a
    /// QuestShowFlagInfo, and the rows are split by QuestType so the lookup can try specific
    /// entries before defaults.
    /// </summary>
    private void LoadQuestShowFlagDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;

        // Set before parsing; questDataLoaded turns true only once all three assets have arrived.
        showFlagLoaded = true;
        TbXmlNode npcNode = TbXml.Load(ta.bytes).docNode;

        List<TbXmlNode> npcNodeList = npcNode.GetNodes("quest_showflags/quest_showflag");
        foreach (TbXmlNode iterNode in npcNodeList)
        {
            QuestShowFlagInfo info = new QuestShowFlagInfo();

            info.QuestType = iterNode.GetIntValue("QuestType", 0);
            info.QuestState = iterNode.GetIntValue("QuestState", 0);
            info.Weight = iterNode.GetIntValue("Weight", 0);
            info.FlagIcon = iterNode.GetStringValue("FlagIcon", string.Empty);

            // Example: a row with QuestType 0 and QuestState 2 goes to the default list and later
            // serves any quest type in state 2 that has no specific entry.
            if (info.QuestType == 0)
                mDefaultShowFlagList.Add(info);
            else
                mQuestShowFlagList.Add(info);
        }
    }

    /// <summary>
    /// Two passes in list order: the first entry in mQuestShowFlagList whose type and state both
    /// match wins; failing that, the first default entry with the same state; null when neither
    /// list has one. Weight is read into the info but plays no part in the choice. Example: type 3,
    /// state 2 with no type-3 entries returns the first default row with state 2.
    /// </summary>
    public static QuestShowFlagInfo GetQuestShowFlagInfo(int QuestType, int QuestState)
    {
        for (int i = 0; i < mQuestShowFlagList.Count; i++)
        {
            QuestShowFlagInfo info = mQuestShowFlagList[i];
            if (info.QuestType == QuestType && info.QuestState == QuestState)
            {
                return info;
            }
        }

        for (int i = 0; i < mDefaultShowFlagList.Count; i++)
        {
            QuestShowFlagInfo info = mDefaultShowFlagList[i];
            if (info.QuestState == QuestState)
            {
                return info;
            }
        }

        return null;
    }

    /// <summary>
    /// Completion callback for npc_create_event: every Object/Property node contributes its
    /// ConfigID to mBornEventNpcList, duplicates included.
    /// </summary>
    private void LoadQuestNpcCreateEventComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;

        npcEventLoaded = true;
        TbXmlNode npcNode = TbXml.Load(ta.bytes).docNode;

        List<TbXmlNode> npcNodeList = npcNode.GetNodes("Object/Property");
        foreach (TbXmlNode iterNode in npcNodeList)
        {
            mBornEventNpcList.Add(iterNode.GetLongValue("ConfigID", 0));
        }
    }

    /// <summary>
    /// Linear search over mBornEventNpcList; false until the npc_create_event table has been
    /// parsed.
    /// </summary>
    public static bool IsNeedCreateEvent(long npcId)
    {
        if (mBornEventNpcList.Contains(npcId))
            return true;
        return false;
    }

    /// <summary>
    /// Completion callback for the quest table: each quests/quest node becomes a QuestItem stored
    /// under its ID. Missing attributes fall back to the defaults given in each read, so list and
    /// dictionary fields come from StringParseUntil parsing an empty string when the column is
    /// absent.
    /// </summary>
    private void LoadquestDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset ta = o as TextAsset;
        if (ta == null)
            return;

        questTableLoaded = true;
        TbXmlNode npcNode = TbXml.Load(ta.bytes).docNode;

        List<TbXmlNode> npcNodeList = npcNode.GetNodes("quests/quest");
        foreach (TbXmlNode iterNode in npcNodeList)
        {
            // A node with no ID attribute is stored under key 0.
            long id = iterNode.GetLongValue("ID", 0);
            QuestItem item = new QuestItem();
            item.ID = id;
            item.Name = iterNode.GetStringValue("Name", string.Empty);
            item.Type = iterNode.GetByteValue("Type", 0);
            item.MinLevel = iterNode.GetShortValue("MinLevel", 0);
            item.AwardID = iterNode.GetIntValue("AwardID", 0);
            item.TimeType = iterNode.GetByteValue("TimeType", 0);
            item.TimeCount = iterNode.GetIntValue("TimeCount", 0);
            item.TimeLimit = iterNode.GetIntValue("TimeLimit", 0);
            item.CloneCircleCount = iterNode.GetIntValue("CloneCircleCount", 0);
            item.Distance = iterNode.GetIntValue("Distance", 0);
            item.Step = iterNode.GetBooleanValue("Step", false);
            item.GiveUp = iterNode.GetBooleanValue("GiveUp", false);
            item.LibertySubmit = iterNode.GetBooleanValue("LibertySubmit", false);
            item.CloneType = iterNode.GetBooleanValue("CloneType", false);
            item.NeedGroup = iterNode.GetBooleanValue("NeedGroup", false);
            // NotFindPath is stored as an integer column and only the exact value 1 counts as
            // true; 2 or -1 read as false.
            item.NotFindPath = iterNode.GetIntValue("NotFindPath", 0) == 1 ? true : false;
            item.SceneID = iterNode.GetIntValue("SceneID", 0);
            // These text fields read the columns whose names end in ID, so what is stored is the
            // raw column string, not resolved text.
            item.Title = iterNode.GetStringValue("TitleID", string.Empty);
            item.UnAcceptInfo = iterNode.GetStringValue("UnAcceptInfoID", string.Empty);
            item.UnAcceptDetails = iterNode.GetStringValue("UnAcceptDetailsID", string.Empty);
            item.CompleteInfo = iterNode.GetStringValue("CompleteInfoID", string.Empty);
            item.CompleteDetails = iterNode.GetStringValue("CompleteDetailsID", string.Empty);
            item.UnCompleteDetails = iterNode.GetStringValue("UnCompleteDetailsID", string.Empty);
            item.itemList = StringParseUntil.ParseStr2LongDic(iterNode.GetStringValue("itemList", string.Empty));
            item.itemCondition = StringParseUntil.ParseStr2LongDic(iterNode.GetStringValue("itemCondition", string.Empty));
            item.AcceptNpc = iterNode.GetLongValue("AcceptNpc", 0);
            item.SubmitNpc = iterNode.GetLongValue("SubmitNpc", 0);
            item.AceeptNpcDlg = iterNode.GetStringValue("AcceptNpcDlgID", string.Empty);
            item.DoingNpcDlg = iterNode.GetStringValue("DoingNpcDlg", string.Empty);
            item.SubmitNpcDlg = iterNode.GetStringValue("SubmitNpcDlgID", string.Empty);
            item.preQuestList = StringParseUntil.ParseStr2LongList(iterNode.GetStringValue("preQuestList", string.Empty));
            item.postQuestList = StringParseUntil.ParseStr2LongList(iterNode.GetStringValue("postQuestList", string.Empty));
            item.CriteriaList = StringParseUntil.ParseStr2LongList(iterNode.GetStringValue("CriteriaList", string.Empty));
            item.AcceptLimit = iterNode.GetStringValue("AcceptLimit", string.Empty);
            item.AcceptAreaID = iterNode.GetIntValue("AcceptAreaID", 0);
            item.SubmitAreaID = iterNode.GetIntValue("SubmitAreaID", 0);
            item.AcceptNpcPos = StringParseUntil.ParseStr2Vec3(iterNode.GetStringValue("AcceptNpcPos", string.Empty));
            item.SubmitNpcPos = StringParseUntil.ParseStr2Vec3(iterNode.GetStringValue("SubmitNpcPos", string.Empty));
            item.GroupPos = StringParseUntil.ParseStr2Vec3(iterNode.GetStringValue("GroupPos", string.Empty));
            item.SelectQuestString = iterNode.GetStringValue("SelectQuestString", string.Empty);
            item.SelectQuestStar = iterNode.GetByteValue("SelectQuestStar", 0);
            item.SelectQuestList = iterNode.GetStringValue("SelectQuestList", string.Empty);
            item.CanAcceptDisplayNpc = StringParseUntil.ParseStr2LongList (iterNode.GetStringValue("CanAcceptDisplayNpc", string.Empty));
            item.DoingDisplayNpc = StringParseUntil.ParseStr2LongList (iterNode.GetStringValue("DoingDisplayNpc", string.Empty));
            item.CompleteDisplayNpc = StringParseUntil.ParseStr2LongList (iterNode.GetStringValue("CompleteDisplayNpc", string.Empty));
            item.CanAcceptHideNpc = StringParseUntil.ParseStr2LongList (iterNode.GetStringValue("CanAcceptHideNpc", string.Empty));
            item.DoingHideNpc = StringParseUntil.ParseStr2LongList (iterNode.GetStringValue("DoingHideNpc", string.Empty));
            item.CompleteHideNpc = StringParseUntil.ParseStr2LongList (iterNode.GetStringValue("CompleteHideNpc", string.Empty));
            item.CanAcceptShowInLeft = iterNode.GetByteValue("CanAcceptShowInLeft", 0);
            // The only field here whose missing-column default is non-zero: an absent AcceptIsTop
            // reads as 1.
            item.AcceptIsTop = iterNode.GetByteValue("AcceptIsTop", 1);
            item.AcceptEffect = iterNode.GetStringValue("AcceptEffect", string.Empty);
            item.AcceptEffectTime = iterNode.GetIntValue("AcceptEffectTime", 0);
            item.Prefix = iterNode.GetStringValue("Prefix", string.Empty);
            item.PanelPrefix = iterNode.GetStringValue("PanelPrefix", string.Empty);

            mQuestDic[id] = item;
        }
    }

    /// <summary>
    /// Argument order matters: the lookup is on preId, and the result says whether questId appears
    /// in that quest's postQuestList. An unknown preId gives false.
    /// </summary>
    public static bool IsPostQuest(long questId, long preId)
    {
        QuestItem item = GetQuestItem(preId);
        if (item == null)
            return false;

        return item.postQuestList.Contains(questId);
    }

    /// <summary>
    /// The int argument widens to long for the dictionary lookup. The returned list is the one held
    /// by the QuestItem, so changes to it change the shared config entry.
    /// </summary>
    public static List<long> GetCriteriaList(int questId)
    {
        QuestItem item = GetQuestItem(questId);
        if (item != null)
            return item.CriteriaList;
        return null;
    }

    /// <summary>
    /// Returns the parsed itemList dictionary of the quest itself, or null for an unknown ID; like
    /// GetCriteriaList it hands out the stored instance.
    /// </summary>
    public static Dictionary<long, int> GetItemList(long questId)
    {
        QuestItem item = GetQuestItem(questId);
        if (item != null)
            return item.itemList;
        return null;
    }

    /// <summary>
    /// Same pattern as GetItemList, for the itemCondition column.
    /// </summary>
    public static Dictionary<long, int> GetItemCondition(long questId)
    {
        QuestItem item = GetQuestItem(questId);
        if (item != null)
            return item.itemCondition;
        return null;
    }

    /// <summary>
    /// Central config lookup used by the other helpers; null when the ID is absent or the table has
    /// not been parsed yet.
    /// </summary>
    public static QuestItem GetQuestItem(long questId)
    {
        QuestItem questItem = null;
        if (mQuestDic.TryGetValue(questId, out questItem))
        {
            return questItem;
        }

        return null;
    }

    /// <summary>
    /// Picks the text prefix for a quest. The quest's row in QuestRecord is tried first, then
    /// QuestAcceptRecord, and an empty string comes back when the role has neither or the config
    /// has no such quest. The subtask whose prefix is tried depends on the config Step flag, and a
    /// non-empty criteria prefix overrides the quest's own Prefix.
    /// </summary>
    public static string GetQuestPrefix(long questId)
    {
        //服务器下发的任务数据
        QuestDataItem questDataItem = GetOneServerData(questId);
        if (questDataItem == null)
        {
            //可接任务数据
            questDataItem = GetOneCanAcceptByID(questId);
            if (questDataItem == null)
                return string.Empty;
        }

        QuestItem questItem = GetQuestItem(questDataItem.taskId);
        if (questItem == null)
            return string.Empty;

        //服务器取当前进行中任务
        long subTaskId = 0;
        // With Step set, the subtask comes from the record's own current-subtask column; without
        // it, the first criteria row attached by GetOneServerData is used. An accept-record item
        // has subTaskId set to 0, so for a stepped quest that is not yet accepted the criteria
        // lookup is made with 0.
        if (questItem.Step == true)
            subTaskId = questDataItem.subTaskId;
        else if (questDataItem.SubQuestList.Count > 0)
            subTaskId = questDataItem.SubQuestList[0].subTaskId;


        //根据subTaskId取前缀
        QuestCriteriaItem stepCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(subTaskId);
        if (stepCriteriaItem != null)
        {
            //有配置则显示子任务前缀
            if (string.IsNullOrEmpty(stepCriteriaItem.Prefix) == false)
            {
                return stepCriteriaItem.Prefix;
            }
        }

        //没有配置子任务前缀，则显示主任务前缀
        return questItem.Prefix;
    }

    /// <summary>
    /// Same choice as GetQuestPrefix but with the PanelPrefix fields, and only for quests present
    /// in QuestRecord: there is no fallback to the accept record, so an accept-only quest yields an
    /// empty string.
    /// </summary>
    public static string GetQuestPanelPrefix(long questId)
    {
        QuestDataItem questDataItem = GetOneServerData(questId);
        if (questDataItem == null)
            return string.Empty;

        QuestItem questItem = GetQuestItem(questDataItem.taskId);
        if (questItem == null)
            return string.Empty;

        long subTaskId = 0;
        // Example: for a non-stepped quest whose criteria rows are A then B in
        // QuestCriteriaRecord, A's PanelPrefix is used if non-empty, otherwise the quest's.
        if (questItem.Step == true)
            subTaskId = questDataItem.subTaskId;
        else if (questDataItem.SubQuestList.Count > 0)
            subTaskId = questDataItem.SubQuestList[0].subTaskId;

        QuestCriteriaItem stepCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(subTaskId);
        if (stepCriteriaItem != null)
        {
            if (string.IsNullOrEmpty(stepCriteriaItem.PanelPrefix) == false)
            {
                return stepCriteriaItem.PanelPrefix;
            }
        }
        return questItem.PanelPrefix;
    }

    /// <summary>
    /// Decides whether an NPC should be shown from the role's current quest state. The three
    /// records are checked in a fixed priority order, criteria, then accept, then quest, and within
    /// each the first row whose config mentions the NPC decides. In a row the display check runs
    /// before the hide check, so an NPC listed in both lists of one row is shown. False when no row
    /// mentions the NPC or there is no role.
    /// </summary>
    public static bool NpcNeedDisplay(long npcID)
    {
        RoleObject roleObject = UnitObjectManager.Instance.mRoleObject;
        if (roleObject == null)
        {
            return false;
        }

        // Criteria rows use their Doing lists whatever their own state is; column 0 holds the
        // criteria ID looked up in QuestCriteriaData, and rows with no config entry are skipped.
        if (roleObject.DataObject.FindRecord("QuestCriteriaRecord"))
        {
            int criteriaSize = roleObject.DataObject.GetRecordRows("QuestCriteriaRecord");
            for (int i = 0; i < criteriaSize; i++)
            {
                long criteriaId = roleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", i, 0);
                QuestCriteriaItem item = QuestCriteriaData.GetQuestCriteriaItem(criteriaId);
                if (item != null)
                {
                    if (item.DoingDisplayNpc.Contains(npcID))
                        return true;
                    if (item.DoingHideNpc.Contains(npcID))
                        return false;
                }
            }
        }

        if (roleObject.DataObject.FindRecord("QuestAcceptRecord"))
        {
            int acceptRow = roleObject.DataObject.GetRecordRows("QuestAcceptRecord");
            for (int i = 0; i < acceptRow; i++)
            {
                long questId = roleObject.DataObject.QueryRecordInt64("QuestAcceptRecord", i, 0);
                QuestItem item = GetQuestItem(questId);
                if (item != null)
                {
                    // The quest's AcceptNpc counts as a display entry while the quest can be
                    // accepted, even when it is not in CanAcceptDisplayNpc.
                    if (item.CanAcceptDisplayNpc.Contains(npcID) || item.AcceptNpc == npcID)
                        return true;
                    if (item.CanAcceptHideNpc.Contains(npcID))
                        return false;
                }
            }
        }

        if (roleObject.DataObject.FindRecord("QuestRecord"))
        {
            int questRow = roleObject.DataObject.GetRecordRows("QuestRecord");
            for (int i = 0; i < questRow; i++)
            {
                long questId = roleObject.DataObject.QueryRecordInt64("QuestRecord", i, 0);
                // Column 1 is the quest state; only DOING and UNDER rows take part, every other
                // state is passed over so later rows can still decide.
                int taskState = roleObject.DataObject.QueryRecordByte("QuestRecord", i, 1);
                QuestItem item = GetQuestItem(questId);
                if (item != null)
                {
                    if (taskState == (int)Quest.STATE.QUEST_STATE_DOING)
                    {
                        if (item.DoingDisplayNpc.Contains(npcID))
                            return true;
                        if (item.DoingHideNpc.Contains(npcID))
                            return false;
                    }
                    else if (taskState == (int)Quest.STATE.QUEST_STATE_UNDER)
                    {
                        // In the UNDER state the quest's SubmitNpc counts as a display entry
                        // alongside CompleteDisplayNpc.
                        if (item.CompleteDisplayNpc.Contains(npcID) || item.SubmitNpc == npcID)
                            return true;
                        if (item.CompleteHideNpc.Contains(npcID))
                            return false;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Mirror of NpcNeedDisplay with the same record order, but the hide list of each row is
    /// checked first and AcceptNpc and SubmitNpc are not considered. The two are not complements:
    /// an NPC mentioned nowhere gets false from both, and an NPC that is only AcceptNpc gets true
    /// from NpcNeedDisplay and false here.
    /// </summary>
    public static bool NpcNeedHide(long npcID)
    {
        RoleObject roleObject = UnitObjectManager.Instance.mRoleObject;
        if (roleObject == null)
        {
            return false;
        }

        if (roleObject.DataObject.FindRecord("QuestCriteriaRecord"))
        {
            int criteriaSize = roleObject.DataObject.GetRecordRows("QuestCriteriaRecord");
            for (int i = 0; i < criteriaSize; i++)
            {
                long criteriaId = roleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", i, 0);
                QuestCriteriaItem item = QuestCriteriaData.GetQuestCriteriaItem(criteriaId);
                if (item != null)
                {
                    if (item.DoingHideNpc.Contains(npcID))
                        return true;
                    if (item.DoingDisplayNpc.Contains(npcID))
                        return false;
                }
            }
        }

        if (roleObject.DataObject.FindRecord("QuestAcceptRecord"))
        {
            int acceptRow = roleObject.DataObject.GetRecordRows("QuestAcceptRecord");
            for (int i = 0; i < acceptRow; i++)
            {
                long questId = roleObject.DataObject.QueryRecordInt64("QuestAcceptRecord", i, 0);
                QuestItem item = GetQuestItem(questId);
                if (item != null)
                {
                    if (item.CanAcceptHideNpc.Contains(npcID))
                        return true;
                    if (item.CanAcceptDisplayNpc.Contains(npcID))
                        return false;
                }
            }
        }

        if (roleObject.DataObject.FindRecord("QuestRecord"))
        {
            int questRow = roleObject.DataObject.GetRecordRows("QuestRecord");
            for (int i = 0; i < questRow; i++)
            {
                long questId = roleObject.DataObject.QueryRecordInt64("QuestRecord", i, 0);
                int taskState = roleObject.DataObject.QueryRecordByte("QuestRecord", i, 1);
                QuestItem item = GetQuestItem(questId);
                if (item != null)
                {
                    if (taskState == (int)Quest.STATE.QUEST_STATE_DOING)
                    {
                        if (item.DoingHideNpc.Contains(npcID))
                            return true;
                        if (item.DoingDisplayNpc.Contains(npcID))
                            return false;
                    }
                    else if (taskState == (int)Quest.STATE.QUEST_STATE_UNDER)
                    {
                        if (item.CompleteHideNpc.Contains(npcID))
                            return true;
                        if (item.CompleteDisplayNpc.Contains(npcID))
                            return false;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Appends every QuestRecord row to questList and attaches criteria rows whose column 4 equals
    /// that quest's ID. Both lists are only added to, never cleared, and must be non-null. With no
    /// role or data object they are left unchanged.
    /// </summary>
    public static void GetServerData(ref List<QuestDataItem> questList, ref List<SubQuestDataItem> subQuestList)
    {
        RoleObject roleObject = UnitObjectManager.Instance.mRoleObject;
        if (roleObject == null || roleObject.DataObject == null)
        {
            return;
        }

        if (roleObject.DataObject.FindRecord("QuestRecord"))
        {
            int questRow = roleObject.DataObject.GetRecordRows("QuestRecord");
            for (int i = 0; i < questRow; i++)
            {
                //questId : (long, Int64, LongVar)
                //taskState : (uint8)
                //taskFlag : (uint8)
                //subTaskId : (long)
                QuestDataItem item = new QuestDataItem();
                item.taskId = roleObject.DataObject.QueryRecordInt64("QuestRecord", i, 0);
                item.taskState = roleObject.DataObject.QueryRecordByte("QuestRecord", i, 1);
                item.taskFlag = roleObject.DataObject.QueryRecordByte("QuestRecord", i, 2);
                item.subTaskId = roleObject.DataObject.QueryRecordInt64("QuestRecord", i, 3);
                item.nextTalkTaskId = roleObject.DataObject.QueryRecordInt64("QuestRecord", i, 4);
                item.loopQuestId = roleObject.DataObject.QueryRecordInt64("QuestRecord", i, 5);
                item.sceneId = roleObject.DataObject.QueryRecordInt("QuestRecord", i, 6);
                item.x = roleObject.DataObject.QueryRecordFloat("QuestRecord", i, 7);
                item.y = roleObject.DataObject.QueryRecordFloat("QuestRecord", i, 8);
                item.z = roleObject.DataObject.QueryRecordFloat("QuestRecord", i, 9);
                item.row = i;

                // The whole criteria record is rescanned for each quest row, so the cost is quest
                // rows times criteria rows. Criteria rows that match no quest row never reach
                // either list.
                if (roleObject.DataObject.FindRecord("QuestCriteriaRecord"))
                {
                    int criteriaSize = roleObject.DataObject.GetRecordRows("QuestCriteriaRecord");
                    for (int j = 0; j < criteriaSize; j++)
                    {
                        //subTaskId : (long)
                        //subTaskState : (uint8)
                        //subTaskProgress : (uint16)
                        //subTaskTotalPro : (uint16)
                        //subTaskSuperID : (long)
                        //subTaskTeamState : (Int32)

                        long subTaskSuperID = roleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", j, 4);
                        if (item.taskId != subTaskSuperID)
                            continue;

                        SubQuestDataItem subItem = new SubQuestDataItem();
                        subItem.subTaskId = roleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", j, 0);
                        subItem.subTaskState = roleObject.DataObject.QueryRecordByte("QuestCriteriaRecord", j, 1);
                        subItem.subTaskProgress = roleObject.DataObject.QueryRecordWord("QuestCriteriaRecord", j, 2);
                        subItem.subTaskTotalPro = roleObject.DataObject.QueryRecordWord("QuestCriteriaRecord", j, 3);
                        subItem.subTaskSuperID = subTaskSuperID;
                        subItem.subTaskTeamState = roleObject.DataObject.QueryRecordInt("QuestCriteriaRecord", j, 5);
                        subItem.desKey = roleObject.DataObject.QueryRecordString("QuestCriteriaRecord", j, 6);

                        item.SubQuestList.Add(subItem);
                        // The same SubQuestDataItem instance goes into the quest's SubQuestList
                        // and the flat subQuestList, so a change made through one list is seen
                        // through the other.
                        subQuestList.Add(subItem);
                    }
                }

                questList.Add(item);
            }
        }
    }

    /// <summary>
    /// Finds the QuestRecord row whose column 0 equals questID and returns a new QuestDataItem
    /// built from it, with its matching criteria rows attached in record order. Null when there is
    /// no role, no record or no such row. The item is a snapshot: writing to it does not change the
    /// record.
    /// </summary>
    public static QuestDataItem GetOneServerData(long questID)
    {
        RoleObject roleObject = UnitObjectManager.Instance.mRoleObject;
        if (roleObject == null || roleObject.DataObject == null)
        {
            return null;
        }

        if (roleObject.DataObject.FindRecord("QuestRecord") == false)
            return null;

        // FindRecordRow matches the Var against column 0, so the Var must hold an Int64 to compare
        // with the 64-bit quest ID; a negative result means no row.
        SysUtils.Var whereVar = new SysUtils.Var();
        whereVar.SetInt64(questID);
        int questRow = roleObject.DataObject.FindRecordRow("QuestRecord", 0, whereVar);
        if (questRow < 0)
            return null;

        QuestDataItem item = new QuestDataItem();
        item.taskId = roleObject.DataObject.QueryRecordInt64("QuestRecord", questRow, 0);
        item.taskState = roleObject.DataObject.QueryRecordByte("QuestRecord", questRow, 1);
        item.taskFlag = roleObject.DataObject.QueryRecordByte("QuestRecord", questRow, 2);
        item.subTaskId = roleObject.DataObject.QueryRecordInt64("QuestRecord", questRow, 3);
        item.nextTalkTaskId = roleObject.DataObject.QueryRecordInt64("QuestRecord", questRow, 4);
        item.loopQuestId = roleObject.DataObject.QueryRecordInt64("QuestRecord", questRow, 5);
        item.sceneId = roleObject.DataObject.QueryRecordInt("QuestRecord", questRow, 6);
        item.x = roleObject.DataObject.QueryRecordFloat("QuestRecord", questRow, 7);
        item.y = roleObject.DataObject.QueryRecordFloat("QuestRecord", questRow, 8);
        item.z = roleObject.DataObject.QueryRecordFloat("QuestRecord", questRow, 9);
        item.row = questRow;

        if (roleObject.DataObject.FindRecord("QuestCriteriaRecord"))
        {
            int criteriaSize = roleObject.DataObject.GetRecordRows("QuestCriteriaRecord");
            for (int j = 0; j < criteriaSize; j++)
            {
                long taskId = roleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", j, 4);
                if (item.taskId != taskId)
                    continue;

                SubQuestDataItem subItem = new SubQuestDataItem();
                subItem.subTaskId = roleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", j, 0);
                subItem.subTaskState = roleObject.DataObject.QueryRecordByte("QuestCriteriaRecord", j, 1);
                subItem.subTaskProgress = roleObject.DataObject.QueryRecordWord("QuestCriteriaRecord", j, 2);
                subItem.subTaskTotalPro = roleObject.DataObject.QueryRecordWord("QuestCriteriaRecord", j, 3);
                subItem.subTaskSuperID = taskId;
                subItem.subTaskTeamState = roleObject.DataObject.QueryRecordInt("QuestCriteriaRecord", j, 5);
                subItem.desKey = roleObject.DataObject.QueryRecordString("QuestCriteriaRecord", j, 6);

                item.SubQuestList.Add(subItem);
            }
        }

        return item;
    }

    /// <summary>
    /// Looks up one criteria row by its own ID in column 0, not by parent quest; the parent ID is
    /// read from column 4 into subTaskSuperID. Null when the role, record or row is absent.
    /// </summary>
    public static SubQuestDataItem GetOneCriteriaByID(long criteriaId)
    {
        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return null;
        }

        if (unitObject.DataObject.FindRecord("QuestCriteriaRecord"))
        {
            SysUtils.Var whereVar = new SysUtils.Var();
            whereVar.SetInt64(criteriaId);
            int questRow = unitObject.DataObject.FindRecordRow("QuestCriteriaRecord", 0, whereVar);
            if (questRow >= 0)
            {
                SubQuestDataItem item = new SubQuestDataItem();
                item.subTaskId = unitObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", questRow, 0);
                item.subTaskState = unitObject.DataObject.QueryRecordByte("QuestCriteriaRecord", questRow, 1);
                item.subTaskProgress = unitObject.DataObject.QueryRecordWord("QuestCriteriaRecord", questRow, 2);
                item.subTaskTotalPro = unitObject.DataObject.QueryRecordWord("QuestCriteriaRecord", questRow, 3);
                item.subTaskSuperID = unitObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", questRow, 4);
                item.subTaskTeamState = unitObject.DataObject.QueryRecordInt("QuestCriteriaRecord", questRow, 5);
                item.desKey = unitObject.DataObject.QueryRecordString("QuestCriteriaRecord", questRow, 6);
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds the quest at a given QuestRecord row index, then attaches every criteria row whose
    /// parent column equals that quest's ID. A row at or past the count, or a negative row, leaves
    /// the result null, and the criteria pass is then skipped because it requires a non-null item.
    /// </summary>
    public static QuestDataItem GetOneTaskByRow(int row)
    {
        QuestDataItem item = null;

        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return item;
        }

        if (unitObject.DataObject.FindRecord("QuestRecord"))
        {
            int questRow = unitObject.DataObject.GetRecordRows("QuestRecord");
            if (row >= questRow)
                return item;

            if (row >= 0)
            {
                item = new QuestDataItem();
                item.taskId = unitObject.DataObject.QueryRecordInt64("QuestRecord", row, 0);
                item.taskState = unitObject.DataObject.QueryRecordByte("QuestRecord", row, 1);
                item.taskFlag = unitObject.DataObject.QueryRecordByte("QuestRecord", row, 2);
                item.subTaskId = unitObject.DataObject.QueryRecordInt64("QuestRecord", row, 3);
                item.nextTalkTaskId = unitObject.DataObject.QueryRecordInt64("QuestRecord", row, 4);
                item.loopQuestId = unitObject.DataObject.QueryRecordInt64("QuestRecord", row, 5);
                item.sceneId = unitObject.DataObject.QueryRecordInt("QuestRecord", row, 6);
                item.x = unitObject.DataObject.QueryRecordFloat("QuestRecord", row, 7);
                item.y = unitObject.DataObject.QueryRecordFloat("QuestRecord", row, 8);
                item.z = unitObject.DataObject.QueryRecordFloat("QuestRecord", row, 9);
                item.row = row;
            }
        }

        if (unitObject.DataObject.FindRecord("QuestCriteriaRecord") && item != null)
        {
            int rows = unitObject.DataObject.GetRecordRows("QuestCriteriaRecord");
            if (rows > 0)
            {
                // Every criteria row is fully read before the parent check, unlike GetServerData,
                // which reads the parent column first and skips non-matching rows.
                for (int i = 0; i < rows; ++i)
                {
                    SubQuestDataItem subItem = new SubQuestDataItem();
                    subItem.subTaskId = unitObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", i, 0);
                    subItem.subTaskState = unitObject.DataObject.QueryRecordByte("QuestCriteriaRecord", i, 1);
                    subItem.subTaskProgress = unitObject.DataObject.QueryRecordWord("QuestCriteriaRecord", i, 2);
                    subItem.subTaskTotalPro = unitObject.DataObject.QueryRecordWord("QuestCriteriaRecord", i, 3);
                    subItem.subTaskSuperID = unitObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", i, 4);
                    subItem.subTaskTeamState = unitObject.DataObject.QueryRecordInt("QuestCriteriaRecord", i, 5);
                    subItem.desKey = unitObject.DataObject.QueryRecordString("QuestCriteriaRecord", i, 6);

                    if (item.taskId == subItem.subTaskSuperID)
                    {
                        item.SubQuestList.Add(subItem);
                    }
                }
            }
        }

        return item;
    }


    /// <summary>
    /// QuestAcceptRecord rows carry the quest ID in column 0 and the loop quest ID in column 1;
    /// state, flag and current subtask are set to 0 because a quest that can be accepted has none
    /// yet. Null when the role, record or row is absent.
    /// </summary>
    public static QuestDataItem GetOneCanAcceptByID(long questId)
    {
        QuestDataItem item = null;

        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return item;
        }

        //检查当前是否有可接任务
        if (unitObject.DataObject.FindRecord("QuestAcceptRecord"))
        {
            SysUtils.Var whereVar = new SysUtils.Var();
            whereVar.SetInt64(questId);
            int row = unitObject.DataObject.FindRecordRow("QuestAcceptRecord", 0, whereVar);
            if (row != -1)
            {
                item = new QuestDataItem();
                item.taskId = unitObject.DataObject.QueryRecordInt64("QuestAcceptRecord", row, 0);
                item.loopQuestId = unitObject.DataObject.QueryRecordInt64("QuestAcceptRecord", row, 1);
                item.taskState = 0;
                item.taskFlag = 0;
                item.subTaskId = 0;
            }
        }

        return item;
    }

    /// <summary>
    /// Row-index form of GetOneCanAcceptByID with the same fields; indexes at or beyond the row
    /// count and the value -1 give null.
    /// </summary>
    public static QuestDataItem GetOneCanAcceptByRow(int row)
    {
        QuestDataItem item = null;

        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return item;
        }

        if (unitObject.DataObject.FindRecord("QuestAcceptRecord"))
        {
            int questRow = unitObject.DataObject.GetRecordRows("QuestAcceptRecord");

            if (row >= questRow)
                return item;

            if (row != -1)
            {
                item = new QuestDataItem();
                item.taskId = unitObject.DataObject.QueryRecordInt64("QuestAcceptRecord", row, 0);
                item.loopQuestId = unitObject.DataObject.QueryRecordInt64("QuestAcceptRecord", row, 1);
                item.taskState = 0;
                item.taskFlag = 0;
                item.subTaskId = 0;
            }
        }

        return item;
    }


    /// <summary>
    /// Row-index read of one QuestCriteriaRecord row into a SubQuestDataItem; unlike
    /// GetOneTaskByRow, it is not linked to any parent quest item. Indexes at or beyond the row
    /// count and -1 give null.
    /// </summary>
    public static SubQuestDataItem GetOneCriteriaByRow(int row)
    {
        SubQuestDataItem item = null;

        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return item;
        }

        if (unitObject.DataObject.FindRecord("QuestCriteriaRecord"))
        {
            int questRow = unitObject.DataObject.GetRecordRows("QuestCriteriaRecord");

            if (row >= questRow)
                return item;

            if (row != -1)
            {
                item = new SubQuestDataItem();
                item.subTaskId = unitObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", row, 0);
                item.subTaskState = unitObject.DataObject.QueryRecordByte("QuestCriteriaRecord", row, 1);
                item.subTaskProgress = unitObject.DataObject.QueryRecordWord("QuestCriteriaRecord", row, 2);
                item.subTaskTotalPro = unitObject.DataObject.QueryRecordWord("QuestCriteriaRecord", row, 3);
                item.subTaskSuperID = unitObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", row, 4);
                item.subTaskTeamState = unitObject.DataObject.QueryRecordInt("QuestCriteriaRecord", row, 5);
                item.desKey = unitObject.DataObject.QueryRecordString("QuestCriteriaRecord", row, 6);
            }
        }

        return item;
    }

    /// <summary>
    /// Never returns null: an empty list comes back when there is no role, no accept record or no
    /// rows. Only taskId and loopQuestId are assigned here, unlike GetOneCanAcceptByID, which also
    /// sets state, flag and subtask to 0.
    /// </summary>
    public static List<QuestDataItem> GetCanAcceptTaskList()
    {
        List<QuestDataItem> acceptList = new List<QuestDataItem>();

        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return acceptList;
        }

        if (unitObject.DataObject.FindRecord("QuestAcceptRecord"))
        {
            int acceptRow = unitObject.DataObject.GetRecordRows("QuestAcceptRecord");
            if (acceptRow > 0)
            {
                for (int i = 0; i < acceptRow; ++i)
                {
                    QuestDataItem item = new QuestDataItem();
                    item.taskId = unitObject.DataObject.QueryRecordInt64("QuestAcceptRecord", i, 0);
                    item.loopQuestId = unitObject.DataObject.QueryRecordInt64("QuestAcceptRecord", i, 1);
                    acceptList.Add(item);
                }
            }
        }

        return acceptList;
    }

    /// <summary>
    /// True when QuestRedPointRemoveRecord has a row whose column 0 equals quest_id; false with no
    /// role, no such record or no match.
    /// </summary>
    public static bool IsIgnoreRedPoint(long quest_id)
    {
        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return false;
        }

        if (unitObject.DataObject.FindRecord("QuestRedPointRemoveRecord"))
        {
            SysUtils.Var whereVar = new SysUtils.Var();
            whereVar.SetInt64(quest_id);
            int removeRow = unitObject.DataObject.FindRecordRow("QuestRedPointRemoveRecord", 0, whereVar);
            if (removeRow >= 0)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Reads one LoopQuestRecord row into a LoopQuestDataItem, with loop and step counters in
    /// columns 1 to 5, the quest ID in column 6 and a flag in column 7. Both bounds are checked
    /// here, so any negative or too-large row gives null.
    /// </summary>
    public static LoopQuestDataItem GetOneQuestGroupDataByRow(int row)
    {
        LoopQuestDataItem item = null;

        IUnitObject unitObject = UnitObjectManager.Instance.mRoleObject;
        if (unitObject == null || unitObject.DataObject == null)
        {
            return item;
        }

        if (unitObject.DataObject.FindRecord("LoopQuestRecord"))
        {
            int questRow = unitObject.DataObject.GetRecordRows("LoopQuestRecord");

            if (row >= 0 && row < questRow)
            {
                item = new LoopQuestDataItem();
                item.taskId = unitObject.DataObject.QueryRecordInt64("LoopQuestRecord", row, 0);
                item.currLoop = unitObject.DataObject.QueryRecordInt("LoopQuestRecord", row, 1);
                item.totalLoop = unitObject.DataObject.QueryRecordInt("LoopQuestRecord", row, 2);
                item.currStep = unitObject.DataObject.QueryRecordInt("LoopQuestRecord", row, 3);
                item.totalStep = unitObject.DataObject.QueryRecordInt("LoopQuestRecord", row, 4);
                item.totalCount = unitObject.DataObject.QueryRecordInt("LoopQuestRecord", row, 5);
                item.questId = unitObject.DataObject.QueryRecordInt64("LoopQuestRecord", row, 6);
                item.flag = unitObject.DataObject.QueryRecordInt("LoopQuestRecord", row, 7);
            }
        }

        return item;
    }
}
