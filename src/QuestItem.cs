using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 任务
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class QuestItem
{
    /// <summary>
    /// Quest id; QuestData.GetQuestItem looks records up by this value.
    /// </summary>
    public long ID;
    public string Name;
    /// <summary>
    /// QuestComparer ranks by this: 1 first, then 4/5/7, then 6, then 2, any other value last.
    /// </summary>
    public byte Type;
    public short MinLevel;
    /// <summary>
    /// Id of a reward record, resolved through RewardData.GetItem.
    /// </summary>
    public int AwardID;
    public byte TimeType;
    public int TimeCount;
    public int TimeLimit;
    public int CloneCircleCount;
    public int Distance;
    public int SceneID;
    /// <summary>
    /// 是否单步任务
    /// </summary>
    public bool Step;
    public bool GiveUp;
    public bool LibertySubmit;
    public bool CloneType;
    public bool NeedGroup;
    public bool NotFindPath;
    /// <summary>
    /// 任务名称
    /// </summary>
    public string Title;

    /// <summary>
    /// 未接取时 任务信息 Visible = False
    /// </summary>
    public string UnAcceptInfo;

    /// <summary>
    /// 未接取时任务详情 Visible = False
    /// </summary>
    public string UnAcceptDetails;

    public string CompleteInfo;
    public string CompleteDetails;
    public string UnCompleteDetails;

    /// <summary>
    /// Key是itemID Value是数量
    /// </summary>
    public Dictionary<long, int> itemList;
    /// <summary>
    /// Item requirement, keyed by item id with a count as value.
    /// </summary>
    public Dictionary<long, int> itemCondition;
    public long AcceptNpc;
    public long SubmitNpc;

    /// <summary>
    /// 接任务NPC的对白
    /// </summary>
    public string AceeptNpcDlg;

    /// <summary>
    /// 该项任务正在做的时候玩家点击，NPC的对白
    /// </summary>
    public string DoingNpcDlg;

    /// <summary>
    /// 交任务NPC的对白
    /// </summary>
    public string SubmitNpcDlg;

    /// <summary>
    /// 可以接这个任务的前置任务list
    /// </summary>
    public List<long> preQuestList;
    /// <summary>
    /// 这个任务可以触发的任务 用于任务链
    /// </summary>
    public List<long> postQuestList;

    /// <summary>
    /// 任务条件，用于完成任务条件，如连杀等
    /// </summary>
    public List<long> CriteriaList;


    /// <summary>
    /// Kept as raw text; parsing happens wherever it is read.
    /// </summary>
    public string AcceptLimit;
    public int AcceptAreaID;
    public int SubmitAreaID;

    /// <summary>
    /// World positions of the accept and submit NPCs; they can differ when AcceptNpc and SubmitNpc
    /// differ.
    /// </summary>
    public Vector3 AcceptNpcPos;
    public Vector3 SubmitNpcPos;

    public Vector3 GroupPos;

    /// <summary>
    /// 可接任务列表中显示：1显示,0不显示，需要的时候，在提取任务的时候，强制显示
    /// </summary>
    public byte CanAcceptShowInLeft;

    /// <summary>
    /// 置顶 1表示置顶
    /// </summary>
    public byte AcceptIsTop;

    /// <summary>
    /// 接取任务推荐的效果ps文件路径
    /// </summary>
    public string AcceptEffect;

    /// <summary>
    /// 停留时间
    /// </summary>
    public int AcceptEffectTime;

    /// <summary>
    /// 任务Prefix
    /// </summary>
    public string Prefix;

    /// <summary>
    /// Panel的Prefix
    /// </summary>
    public string PanelPrefix;

    /// <summary>
    /// 任务自选道具
    /// </summary>
    public string SelectQuestString;

    /// <summary>
    /// 任务自选道具星级
    /// </summary>
    public byte SelectQuestStar;

    /// <summary>
    /// 任务列表
    /// </summary>
    public string SelectQuestList;

    /// <summary>
    /// 在这个任务接取时，可以显示的NPC
    /// </summary>
    public List<long> CanAcceptDisplayNpc;

    /// <summary>
    /// 在这个任务执行中，可以显示的NPC
    /// </summary>
    public List<long> DoingDisplayNpc;

    /// <summary>
    /// 在这个任务完成时，可以显示的NPC
    /// </summary>
    public List<long> CompleteDisplayNpc;

    /// <summary>
    /// 在这个任务接取时，需要隐藏的NPC
    /// </summary>
    public List<long> CanAcceptHideNpc;

    /// <summary>
    /// 在这个任务执行中，需要隐藏的NPC
    /// </summary>
    public List<long> DoingHideNpc;

    /// <summary>
    /// 在这个任务完成时，需要隐藏的NPC
    /// </summary>
    public List<long> CompleteHideNpc;
}
