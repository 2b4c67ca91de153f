/*
 * Orders quest entries for display; a negative result puts a before b. Three QuestManager task ids
 * are checked in turn: the one being executed, the one just added, and the one executed on scene
 * change. The entry matching one of them goes first. Otherwise, when both QuestItem configs are
 * found, entries IsPostQuest reports for the scene-change task lead, and then the lower rank from
 * GetSortOfQuestType. After that, state 2 leads, then the higher row, then the lower taskId.
 */
using System;
using System.Collections.Generic;
using XLua;

/// <summary>
/// 任务排序
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestComparer : IComparer<QuestDataItem>
{
    public int Compare(QuestDataItem a, QuestDataItem b)
    {
        // A null on either side compares as equal.
        if (a == null || b == null)
            return 0;
        if (a.taskId == b.taskId)
        {
            return 0;
        }
        else if (a.taskId != b.taskId && QuestManager.currentExcuteTaskID > 0 && QuestManager.currentExcuteTaskID == a.taskId)
        {
            return -1;
        }
        else if (QuestManager.currentExcuteTaskID > 0 && QuestManager.currentExcuteTaskID == b.taskId)
        {
            return 1;
        }
        else if (a.taskId != b.taskId && QuestManager.currentAddQuestID > 0 && QuestManager.currentAddQuestID == a.taskId)
        {
            return -1;
        }
        else if (QuestManager.currentAddQuestID > 0 && QuestManager.currentAddQuestID == b.taskId)
        {
            return 1;
        }
        else if (a.taskId != b.taskId && QuestManager.changeSceneExcuteTaskID > 0 && QuestManager.changeSceneExcuteTaskID == a.taskId)
        {
            return -1;
        }
        else if (QuestManager.changeSceneExcuteTaskID > 0 && QuestManager.changeSceneExcuteTaskID == b.taskId)
        {
            return 1;
        }
        else
        {
            QuestItem item_a = QuestData.GetQuestItem(a.taskId);
            QuestItem item_b = QuestData.GetQuestItem(b.taskId);
            // If either config lookup fails, the post-quest and type steps are skipped and the
            // state rule decides.
            if (item_a != null && item_b != null)
            {
                if (QuestManager.changeSceneExcuteTaskID > 0)
                {
                    bool isPresent_a = QuestData.IsPostQuest(a.taskId, QuestManager.changeSceneExcuteTaskID);
                    bool isPresent_b = QuestData.IsPostQuest(b.taskId, QuestManager.changeSceneExcuteTaskID);
                    if (isPresent_a != isPresent_b)
                    {
                        if (isPresent_a)
                        {
                            return -1;
                        }
                        return 1;
                    }
                }

                // Rank example: type 6 gives 3 and type 2 gives 4, so the type 6 quest sorts
                // first.
                int sort_a = GetSortOfQuestType(item_a);
                int sort_b = GetSortOfQuestType(item_b);
                if (sort_a != sort_b)
                {
                    if (sort_a > sort_b)
                        return 1;
                    else if (sort_a < sort_b)
                        return -1;
                }
            }

            // An entry in state 2 sorts before one in any other state.
            if (a.taskState != b.taskState && b.taskState == 2)
            {
                return 1;
            }
            else if (a.taskState != b.taskState && a.taskState == 2)
            {
                return -1;
            }
            else
            {
                if (a != null && a != null)
                {
                    // Higher row sorts first. The taskIds are distinct here, so the last step
                    // never returns 0.
                    if (a.row < b.row)
                    {
                        return 1;
                    }
                    if (a.row > b.row)
                    {
                        return -1;
                    }
                }
                if (a.taskId < b.taskId)
                {
                    return -1;
                }
                else
                    return 1;
            }
        }
    }

    /// <summary>
    /// Maps config Type to a rank: 1 gives 1; 4, 5 and 7 give 2; 6 gives 3; 2 gives 4. Null or any
    /// other type gives 99, so unlisted types trail.
    /// </summary>
    private int GetSortOfQuestType(QuestItem item)
    {
        if (item == null)
            return 99;

        if (item.Type == 1)
        {
            return 1;
        }
        else if (item.Type == 4 || item.Type == 5 || item.Type == 7)
        {
            return 2;
        }
        else if (item.Type == 6)
        {
            return 3;
        }
        else if (item.Type == 2)
        {
            return 4;
        }
        else
        {
            return 99;
        }
    }
}
