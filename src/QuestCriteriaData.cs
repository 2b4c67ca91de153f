/*
 * Loads quest criteria configuration from a binary XML text asset into one static dictionary keyed
 * by criteria ID, and answers static lookups against it. Init requests the asset and passes
 * LoadQuestCriteriaComplete as the callback. That callback clears the dictionary and builds one
 * QuestCriteriaItem per node, turning delimited strings into lists, dictionaries, positions and a
 * collect-item record. Every getter reads the same dictionary and returns null, 0, 0L or false for
 * an ID it lacks, so its results depend on the load having completed first.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestCriteriaData : IConfigData
{
    /// <summary>
    /// Shared by every static getter in this class and keyed by the ID column of each
    /// quest_criteria node. It stays empty until the load callback has run, so lookups made before
    /// then return null, 0 or false.
    /// </summary>
    public static Dictionary<long, QuestCriteriaItem> mQuestCriteriaDic = new Dictionary<long, QuestCriteriaItem>();

    public override void Init()
    {
        // The path is the config folder prefix joined with quest_criteria. Parsing happens only in
        // LoadQuestCriteriaComplete, passed here as the completion callback, and no extra state
        // object is passed with it.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2]
        {
        ResourcesDefine.mConfigPath,
        "quest_criteria"
        }), LoadQuestCriteriaComplete, null);
    }

    /// <summary>
    /// Receives the loaded asset and rebuilds the whole table from it, one QuestCriteriaItem per
    /// quest_criteria node under quest_criterias.
    /// </summary>
    private static void LoadQuestCriteriaComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        // A null or non-text asset returns before the clear, so any table loaded earlier is left
        // in place.
        if(textAsset == null) return;
        
        // Clearing first means a reload replaces the table rather than merging into rows from an
        // earlier load.
        mQuestCriteriaDic.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
        List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("quest_criterias/quest_criteria");
        foreach(TinyBinaryXml.TbXmlNode node in nodes)
        {
            // The ID is read with the int accessor and widened to long for use as the dictionary
            // key.
            long intValue = node.GetIntValue("ID");
            QuestCriteriaItem questCriteriaItem = new QuestCriteriaItem();
            questCriteriaItem.ID = intValue;
            questCriteriaItem.CriteriaType = node.GetByteValue("CriteriaType");
            questCriteriaItem.TrackInfo = node.GetStringValue("TrackInfoID");
            questCriteriaItem.KillNpcList = StringParseUntil.ParseStr2LongDic(node.GetStringValue("KillNpcList"));
            questCriteriaItem.CreateNpcBelong = node.GetBooleanValue("CreateNpcBelong");
            questCriteriaItem.ShareNpc = node.GetBooleanValue("ShareNpc");
            questCriteriaItem.TargetNpc = node.GetLongValue("TargetNpc");
            questCriteriaItem.UseDist = node.GetIntValue("UseDist");
            questCriteriaItem.UseItem = StringParseUntil.ParseStr2LongDic(node.GetStringValue("UseItem"));
            questCriteriaItem.SceneID = node.GetIntValue("SceneID");
            questCriteriaItem.Radius = node.GetIntValue("Radius");
            questCriteriaItem.Position = StringParseUntil.ParseStr2Vec3(node.GetStringValue("Position"));
            questCriteriaItem.DialogID = node.GetStringValue("TalkID");
            questCriteriaItem.RecoverItems = StringParseUntil.ParseStr2LongDic(node.GetStringValue("RecoverItems"));
            questCriteriaItem.GiveItems = StringParseUntil.ParseStr2LongDic(node.GetStringValue("GiveItems"));
            questCriteriaItem.FlopNpc = node.GetLongValue("FlopNpc");
            string stringValue = node.GetStringValue("CollectItemList");
            // CollectItemList has the form items,count, with the items separated by ';'. For
            // example, 1001;1002,5 gives Items {1001, 1002} and Count 5. Any other number of comma
            // parts leaves CollectItemList null, which the collect getters below check for.
            string[] array1 = stringValue.Split(new char[1] { ',' });
            if (array1.Length == 2)
            {
                QuestCollectItem questCollectItem = new QuestCollectItem();
                string str = array1[0];
                questCollectItem.Count = GameTools.IntParse(array1[1]);
                string[] array2 = str.Split(new char[1] { ';' });
                for (int index = 0; index < array2.Length; ++index)
                    questCollectItem.Items.Add(GameTools.LongParse(array2[index]));
                questCriteriaItem.CollectItemList = questCollectItem;
            }
            questCriteriaItem.CollectItemDesc = node.GetStringValue("CollectItemDesc");
            questCriteriaItem.ConvoyNpcList = StringParseUntil.ParseStr2LongDic(node.GetStringValue("ConvoyNpcList"));
            questCriteriaItem.PassChapterSceneList = StringParseUntil.ParseStr2LongDic(node.GetStringValue("PassChapterScene"));
            questCriteriaItem.ConvoyTime = node.GetIntValue("ConvoyTime");
            // This overload writes the parsed vector straight into the ConvoyBorn field through
            // the out parameter.
            StringParseUntil.ParseStr2Vec3(out questCriteriaItem.ConvoyBorn, node.GetStringValue("ConvoyBorn"));
            questCriteriaItem.ConvoyCondition = node.GetIntValue("ConvoyCondition");
            questCriteriaItem.TargetNpcPos = StringParseUntil.ParseStr2Vec3(node.GetStringValue("TargetNpcPos"));
            questCriteriaItem.cgID = node.GetIntValue("cgID");
            questCriteriaItem.GatherTime = node.GetIntValue("GatherTime");
            questCriteriaItem.NeedGatherIndex = node.GetIntValue("NeedGatherIndex");
            // These lists are created before their columns are read, so they are non-null, and
            // simply empty, when the column is blank.
            questCriteriaItem.GatherBtnList = new List<string>();
            questCriteriaItem.GatherIsShake = node.GetIntValue("GatherIsShake");
            questCriteriaItem.GatherDesc = new List<string>();
            questCriteriaItem.GatherAction = new List<int>();
            questCriteriaItem.NotShowUpdateEffect = node.GetIntValue("NotShowUpdateEffect");
            // Only a value of exactly 1 sets the flag; 0, 2 or any other value leaves it false.
            // FlowIsStart and IsWaitPlayer below follow the same rule.
            questCriteriaItem.NotAutoFight = node.GetIntValue("NotAutoFight") == 1;
            questCriteriaItem.NotFindPath = node.GetIntValue("NotFindPath") == 1;
            string stringValue1 = node.GetStringValue("GatherDesc");
            if(!string.IsNullOrEmpty(stringValue1))
            {
                // GatherDesc and GatherAction are both comma-separated. Descriptions are kept as
                // raw strings, while actions go through IntParse.
                string[] array = stringValue1.Split(new char[1] { ',' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.GatherDesc.Add(array[index]);
            }
            string stringValue2 = node.GetStringValue("GatherAction");
            if(!string.IsNullOrEmpty(stringValue2))
            {
                string[] array = stringValue2.Split(new char[1] { ',' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.GatherAction.Add(GameTools.IntParse(array[index]));
            }
            questCriteriaItem.GatherDontHideObj = node.GetIntValue("GatherDontHideObj");
            string stringValue4 = node.GetStringValue("GatherBtnList");
            if(!string.IsNullOrEmpty(stringValue4))
            {
                // Button labels are kept as raw strings in column order, so their index matches
                // the order written in the config.
                string[] array = stringValue4.Split(new char[1] { ',' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.GatherBtnList.Add(array[index]);
            }
            questCriteriaItem.DoingBubble = new List<string>();
            string stringValue5 = node.GetStringValue("DoingBubble");
            if(!string.IsNullOrEmpty(stringValue5))
            {
                // Each comma-separated bubble is kept whole, not split, and only when it holds
                // exactly one ':'. For example, a:b,c,d:e:f keeps only a:b.
                foreach(string item in stringValue5.Split(new char[1] { ',' }))
                {
                    string[] strArray = item.Split(new char[1] { ':' });
                    if(strArray.Length != 2)
                        continue;
                    questCriteriaItem.DoingBubble.Add(item);
                }
            }
            questCriteriaItem.CountHidden = node.GetIntValue("CountHidden");
            questCriteriaItem.TalkWhenReach = node.GetIntValue("TalkWhenReach");
            questCriteriaItem.PanelDesc = node.GetStringValue("PanelDesc");
            questCriteriaItem.AnswerType = node.GetIntValue("AnswerType");
            questCriteriaItem.NeedAnswer = node.GetIntValue("NeedAnswer");
            questCriteriaItem.TotalAnswer = node.GetIntValue("TotalAnswer");
            questCriteriaItem.UseCustomPos = node.GetIntValue("UseCustomPos");
            questCriteriaItem.CustomType = node.GetStringValue("CustomType");
            questCriteriaItem.TeamFlag = node.GetIntValue("TeamFlag");
            questCriteriaItem.QteID = node.GetIntValue("QteID");
            questCriteriaItem.PromptMessage = node.GetStringValue("PromptMessage");
            questCriteriaItem.HaveNoSubmitItemDesc = node.GetStringValue("HaveNoSubmitItemDesc");
            questCriteriaItem.TaskBottomDesc = node.GetStringValue("TaskBottomDesc");
            questCriteriaItem.GuidePanel = node.GetStringValue("GuidePanel");
            questCriteriaItem.AdventureTeacherID = node.GetLongValue("AdventureTeacherID");
            string stringValue6 = node.GetStringValue("AdventureTalk");
            // Talk IDs are comma-separated and parsed with LongParse; the list stays empty when
            // the column is blank.
            questCriteriaItem.AdventureTalkList = new List<long>();
            if(!string.IsNullOrEmpty(stringValue6))
            {
                string[] array = stringValue6.Split(new char[1] { ',' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.AdventureTalkList.Add(GameTools.LongParse(array[index]));
            }
            string stringValue7 = node.GetStringValue("Panel");
            // Panel is name[,tab[,subTab]], and missing tabs default to 1. P gives tab 1 and
            // subTab 1, P,2 gives tab 2 and subTab 1, and P,2,3 gives 2 and 3. Four or more parts
            // match no branch, which leaves panel null and both tabs 0.
            string[] strArray1 = stringValue7.Split(new char[1] { ',' });
            if(strArray1.Length == 1)
            {
                questCriteriaItem.panel = strArray1[0];
                questCriteriaItem.panelTab = 1;
                questCriteriaItem.panelSubTab = 1;
            }
            else if(strArray1.Length == 2)
            {
                questCriteriaItem.panel = strArray1[0];
                questCriteriaItem.panelTab = GameTools.IntParse(strArray1[1]);
                questCriteriaItem.panelSubTab = 1;
            }
            else if(strArray1.Length == 3)
            {
                questCriteriaItem.panel = strArray1[0];
                questCriteriaItem.panelTab = GameTools.IntParse(strArray1[1]);
                questCriteriaItem.panelSubTab = GameTools.IntParse(strArray1[2]);
            }
            questCriteriaItem.FlowNpc = new List<long>();
            string stringValue8 = node.GetStringValue("FlowNpc");
            // FlowNpc IDs are ';'-separated, and each part is parsed with LongParse in order.
            foreach(string str in stringValue8.Split(new char[1] { ';' }))
                questCriteriaItem.FlowNpc.Add(GameTools.LongParse(str));
            questCriteriaItem.FlowNpcTargetPos = new List<QuestFlowScenePos>();
            string stringValue9 = node.GetStringValue("FlowNpcTargetPos");
            // Each ';'-separated entry must be sceneId:position with exactly one ':'. For example,
            // 12:abc gives SceneID 12 and hands abc to ParseStr2Vec3. Entries with no ':' or with
            // several are skipped, so a position text containing ':' is dropped.
            foreach(string item in stringValue9.Split(new char[1] { ';' }))
            {
                string[] strArray2 = item.Split(new char[1] { ':' });
                if(strArray2.Length != 2)
                    continue;
                questCriteriaItem.FlowNpcTargetPos.Add(new QuestFlowScenePos()
                {
                    SceneID = GameTools.IntParse(strArray2[0]),
                    pos = StringParseUntil.ParseStr2Vec3(strArray2[1])
                });
            }
            questCriteriaItem.FlowIsStart = node.GetIntValue("FlowIsStart") == 1;
            questCriteriaItem.FlowNpcBornPos = new List<QuestFlowScenePos>();
            string stringValue10 = node.GetStringValue("FlowNpcBornPos");
            // Uses the same sceneId:position format and skipping rule as FlowNpcTargetPos.
            foreach(string item in stringValue10.Split(new char[1] { ';' }))
            {
                string[] strArray2 = item.Split(new char[1] { ':' });
                if(strArray2.Length != 2)
                    continue;
                questCriteriaItem.FlowNpcBornPos.Add(new QuestFlowScenePos()
                {
                    SceneID = GameTools.IntParse(strArray2[0]),
                    pos = StringParseUntil.ParseStr2Vec3(strArray2[1])
                });
            }
            // The story and NPC ID lists from here on are ';'-separated, unlike the
            // comma-separated gather and talk lists above.
            questCriteriaItem.StartStoryID = new List<int>();
            string stringValue11 = node.GetStringValue("StartStoryID");
            if(!string.IsNullOrEmpty(stringValue11))
            {
                string[] array = stringValue11.Split(new char[1] { ';' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.StartStoryID.Add(GameTools.IntParse(array[index]));
            }
            questCriteriaItem.ReachStoryID = new List<int>();
            string stringValue12 = node.GetStringValue("ReachStoryID");
            if(!string.IsNullOrEmpty(stringValue12))
            {
                string[] array = stringValue12.Split(new char[1] { ';' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.ReachStoryID.Add(GameTools.IntParse(array[index]));
            }
            questCriteriaItem.IsWaitPlayer = node.GetIntValue("IsWaitPlayer") == 1;
            questCriteriaItem.FlowDestoryNpc = new List<long>();
            string stringValue13 = node.GetStringValue("FlowDestoryNpc");
            if(!string.IsNullOrEmpty(stringValue13))
            {
                string[] array = stringValue13.Split(new char[1] { ';' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.FlowDestoryNpc.Add(GameTools.LongParse(array[index]));
            }
            questCriteriaItem.WaitStoryLoopTime = node.GetIntValue("WaitStoryLoopTime");
            questCriteriaItem.WaitStoryID = new List<int>();
            string stringValue14 = node.GetStringValue("WaitStoryID");
            if(!string.IsNullOrEmpty(stringValue14))
            {
                string[] array = stringValue14.Split(new char[1] { ';' });
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.WaitStoryID.Add(GameTools.IntParse(array[index]));
            }
            string stringValue15 = node.GetStringValue("DestroyNpcEffectID");
            questCriteriaItem.DestroyNpcEffectID = new List<int>();
            if(!string.IsNullOrEmpty(stringValue15))
            {
                string[] array = stringValue15.Split(new char[1] { ';' });
                // Every ';'-separated value is added. For example "5;6;7" yields {5, 6, 7}, and a
                // single value yields a list with that one value.
                for(int index = 0; index < array.Length; ++index)
                    questCriteriaItem.DestroyNpcEffectID.Add(GameTools.IntParse(array[index]));
            }
            questCriteriaItem.DoingDisplayNpc = StringParseUntil.ParseStr2LongList(node.GetStringValue("DoingDisplayNpc"));
            questCriteriaItem.DoingHideNpc = StringParseUntil.ParseStr2LongList(node.GetStringValue("DoingHideNpc"));
            questCriteriaItem.AcceptTriggerStory = node.GetIntValue("AcceptTriggerStory");
            questCriteriaItem.Prefix = node.GetStringValue("Prefix");
            questCriteriaItem.PanelPrefix = node.GetStringValue("PanelPrefix");
            questCriteriaItem.FindPathCondition = node.GetStringValue("FindPathCondition");
            // Assigning through the indexer means a later node with the same ID overwrites the
            // earlier one instead of throwing.
            mQuestCriteriaDic[intValue] = questCriteriaItem;
        }

    }

    /// <summary>
    /// This getter and the three after it return the item's own dictionary, not a copy, so changes
    /// a caller makes are seen by every later lookup. An unknown ID gives null.
    /// </summary>
    public static Dictionary<long, int> GetKillNpcList(long questId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(questId);
        if(questCriteriaItem != null)
            return questCriteriaItem.KillNpcList;
        return null;
    }

    public static Dictionary<long, int> GetRecoverItems(long questId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(questId);
        if(questCriteriaItem != null)
            return questCriteriaItem.RecoverItems;
        return null;
    }

    public static Dictionary<long, int> GetUseItem(long questId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(questId);
        if(questCriteriaItem != null)
            return questCriteriaItem.UseItem;
        return null;
    }

    public static Dictionary<long, int> GetGiveItems(long questId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(questId);
        if(questCriteriaItem != null)
            return questCriteriaItem.GiveItems;
        return null;
    }

    /// <summary>
    /// The one Count is returned for whichever listed item matches. With Items {1001, 1002} and
    /// Count 5, item 1002 gives 5 and item 1003 gives 0. An unknown criteria ID or a null
    /// CollectItemList also gives 0.
    /// </summary>
    public static int GetCollectItemCount(long criteriaId, long itemId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(criteriaId);
        if(questCriteriaItem == null)
            return 0;
        if(questCriteriaItem.CollectItemList == null)
            return 0;
        if(questCriteriaItem.CollectItemList.Items.Contains(itemId))
            return questCriteriaItem.CollectItemList.Count;
        return 0;
    }

    /// <summary>
    /// The int argument widens to long for the lookup. The result is null both for an unknown ID
    /// and for a row whose CollectItemList column did not have exactly two comma parts.
    /// </summary>
    public static QuestCollectItem GetCollectItemList(int questId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(questId);
        if(questCriteriaItem != null)
            return questCriteriaItem.CollectItemList;
        return null;
    }

    public static Dictionary<long, int> GetConvoyNpcList(long questId)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(questId);
        if(questCriteriaItem != null)
            return questCriteriaItem.ConvoyNpcList;
        return null;
    }

    /// <summary>
    /// Central lookup used by most getters. TryGetValue turns a missing ID into null instead of
    /// throwing KeyNotFoundException.
    /// </summary>
    public static QuestCriteriaItem GetQuestCriteriaItem(long questId)
    {
        QuestCriteriaItem questCriteriaItem;
        if(mQuestCriteriaDic.TryGetValue(questId, out questCriteriaItem))
            return questCriteriaItem;
        return null;
    }

    /// <summary>
    /// Returns the first listed item, and only when Count is above 0. For example, 1001;1002,5
    /// gives 1001, while 1001,0 or an empty Items list gives 0L. The loop returns on its first
    /// iteration.
    /// </summary>
    public static long GetGriteriaCollectItem(long questId)
    {
        QuestCriteriaItem questCriteriaItem;
        if(mQuestCriteriaDic.TryGetValue(questId, out questCriteriaItem) && questCriteriaItem.CollectItemList != null && questCriteriaItem.CollectItemList.Count > 0)
        {
            foreach(long item in questCriteriaItem.CollectItemList.Items)
                return item;
        }
        return 0L;
    }

    /// <summary>
    /// Returns whichever key the dictionary enumerates first, or 0L when the ID is unknown or the
    /// dictionary is empty.
    /// </summary>
    public static long GetCriteriaPassChapter(long questId)
    {
        QuestCriteriaItem questCriteriaItem;
        if(mQuestCriteriaDic.TryGetValue(questId, out questCriteriaItem) && questCriteriaItem.PassChapterSceneList.Count > 0)
        {
            foreach(long key in questCriteriaItem.PassChapterSceneList.Keys)
                return key;
        }
        return 0L;
    }

    /// <summary>
    /// Checks membership only and ignores Count, so an item listed in 1001,0 still returns true.
    /// </summary>
    public static bool IsNeedSubmitItem(long criteriaID, long itemID)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(criteriaID);
        if(questCriteriaItem == null || questCriteriaItem.CollectItemList == null)
            return false;
        return questCriteriaItem.CollectItemList.Items.Contains(itemID);
    }

    /// <summary>
    /// Only the keys are checked; the int values of the dictionary are not consulted.
    /// </summary>
    public static bool IsNeedPassChapterScene(long criteriaID, long chapterID)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(criteriaID);
        if(questCriteriaItem == null)
            return false;
        return questCriteriaItem.PassChapterSceneList.ContainsKey(chapterID);
    }

    /// <summary>
    /// Builds a new list of the dictionary's keys on each call and drops the values, so callers may
    /// change the list without touching the table. Null means either an unknown ID or a null
    /// dictionary.
    /// </summary>
    public static List<long> GetNeedPassChapterScene(long criteriaID)
    {
        QuestCriteriaItem questCriteriaItem = GetQuestCriteriaItem(criteriaID);
        if(questCriteriaItem == null)
            return null;
        if(questCriteriaItem.PassChapterSceneList == null)
            return null;
        List<long> longList = new List<long>();
        foreach(KeyValuePair<long, int> keyValuePair in questCriteriaItem.PassChapterSceneList)
            longList.Add(keyValuePair.Key);
        return longList;
    }
}
