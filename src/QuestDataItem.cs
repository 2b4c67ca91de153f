using System.Collections.Generic;
using XLua;

/// <summary>
/// 任务数据
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestDataItem
{
    /// <summary>
    /// 任务ID
    /// </summary>
    public long taskId;

    /// <summary>
    /// 任务状态 0 = 未接 1完成 2完成不可提交 4执行
    /// </summary>
    public int taskState;

    /// <summary>
    /// 任务类型 标记,任务链任务为 1
    /// </summary>
    public int taskFlag;

    /// <summary>
    /// 当前子任务ID
    /// </summary>
    public long subTaskId;

    /// <summary>
    /// 完成NPC对话任务后，链接的下一步任务对话的任务ID
    /// </summary>
    public long nextTalkTaskId;

    /// <summary>
    /// 通过副本任务所属环任务ID
    /// </summary>
    public long loopQuestId;

    /// <summary>
    /// Kept as a long; units are not fixed by this class.
    /// </summary>
    public long time;

    /// <summary>
    /// 可寻路任务位置 场景ID
    /// </summary>
    public int sceneId;

    /// <summary>
    /// 可寻路任务位置 x
    /// </summary>
    public float x;

    /// <summary>
    /// 可寻路任务位置 y
    /// </summary>
    public float y;

    /// <summary>
    /// 可寻路任务位置 z
    /// </summary>
    public float z;
    /// <summary>
    /// 索引
    /// </summary>
    public int row;

    /// <summary>
    /// Created empty so callers can add sub-steps without a null check.
    /// </summary>
    public System.Collections.Generic.List<SubQuestDataItem> SubQuestList = new System.Collections.Generic.List<SubQuestDataItem>();

    public bool isEnough = false;
}

/// <summary>
/// 子任务
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SubQuestDataItem
{
    /// <summary>
    /// 子任务ID
    /// </summary>
    public long subTaskId;

    /// <summary>
    /// 子任务状态 0=未完成  1=已完成(可提交) 2=已提交完成
    /// </summary>
    public int subTaskState;

    /// <summary>
    /// 子任务进度
    /// </summary>
    public int subTaskProgress;

    /// <summary>
    /// 子任务总进度
    /// </summary>
    public int subTaskTotalPro;

    /// <summary>
    /// 子任务的目标任务
    /// </summary>
    public long subTaskSuperID;

    /// <summary>
    /// 此任务的主动权，0表示队长处理，1表示自己
    /// </summary>
    public int subTaskTeamState;

    /// <summary>
    /// Text key for the step description.
    /// </summary>
    public string desKey;
}


/// <summary>
/// 任务链任务数据
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class LoopQuestDataItem
{
    /// <summary>
    /// 任务id
    /// </summary>
    public long taskId;

    /// <summary>
    /// 当前循环次数
    /// </summary>
    public int currLoop;

    /// <summary>
    /// 当前循环总数
    /// </summary>
    public int totalLoop;

    /// <summary>
    /// 当前步骤
    /// </summary>
    public int currStep;

    /// <summary>
    /// 当前步骤总数
    /// </summary>
    public int totalStep;

    /// <summary>
    /// 总数
    /// </summary>
    public int totalCount;

    /// <summary>
    /// Separate from taskId, so the loop chain and the current quest can differ.
    /// </summary>
    public long questId;

    /// <summary>
    /// 任务环线标志位
    /// </summary>
    public int flag;

    /// <summary>
    /// Columns of LoopQuestRecord as GetOneQuestGroupDataByRow reads them: 3 is the current step.
    /// </summary>
    public static class ItemId
    {
        public const int loopTaskIndex = 3;
    }
}
