/*
 * Plain data record for one quest criteria row, with no logic of its own; QuestCriteriaData fills
 * it field by field while parsing and hands it out from its lookups. QuestFlowScenePos pairs a
 * scene ID with a position for the flow NPC lists.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestCriteriaItem
{
    public long ID;
    public byte CriteriaType;
    public string TrackInfo;
    public Dictionary<long, int> KillNpcList;
    public bool CreateNpcBelong;
    public bool ShareNpc;
    public long TargetNpc;
    public int UseDist;
    public Dictionary<long, int> UseItem;
    public int SceneID;
    /// <summary>
    /// Read from the config with the int accessor, so it holds whole-number values despite its
    /// float type.
    /// </summary>
    public float Radius;
    public Vector3 Position;
    public string DialogID;
    public Dictionary<long, int> RecoverItems;
    public Dictionary<long, int> GiveItems;
    public long FlopNpc;
    /// <summary>
    /// Stays null when the source column lacks exactly one comma; the collect getters treat that as
    /// no collect requirement.
    /// </summary>
    public QuestCollectItem CollectItemList;
    public Dictionary<long, int> ConvoyNpcList;
    public Dictionary<long, int> PassChapterSceneList;
    public int ConvoyTime;
    public Vector3 ConvoyBorn;
    public int ConvoyCondition;
    public Vector3 TargetNpcPos;
    public int cgID;
    public int GatherTime;
    public List<string> GatherBtnList;
    public int NeedGatherIndex;
    /// <summary>
    /// Set together with panelTab and panelSubTab from the Panel column, where the tabs default to
    /// 1 when omitted.
    /// </summary>
    public string panel;
    public int panelTab;
    public int panelSubTab;
    public int CountHidden;
    public int TalkWhenReach;
    public string PanelDesc;
    public int AnswerType;
    public int NeedAnswer;
    public int TotalAnswer;
    public int UseCustomPos;
    public string CustomType;
    public int GatherIsShake;
    public int TeamFlag;
    public List<string> GatherDesc;
    public int GatherDontHideObj;
    public List<string> DoingBubble;
    public List<int> GatherAction;
    public int QteID;
    public int NotShowUpdateEffect;
    public bool NotAutoFight;
    public bool NotFindPath;
    public List<long> DoingDisplayNpc;
    public List<long> DoingHideNpc;
    public int AcceptTriggerStory;
    public string CollectItemDesc;
    public string PromptMessage;
    public string HaveNoSubmitItemDesc;
    public string TaskBottomDesc;
    public string GuidePanel;
    public long AdventureTeacherID;
    public List<long> AdventureTalkList;
    public string Prefix;
    public string PanelPrefix;
    public string FindPathCondition;
    public List<long> FlowNpc;
    public List<QuestFlowScenePos> FlowNpcTargetPos;
    public bool FlowIsStart;
    public List<QuestFlowScenePos> FlowNpcBornPos;
    public List<int> StartStoryID;
    public List<int> ReachStoryID;
    public List<int> WaitStoryID;
    public int WaitStoryLoopTime;
    public List<long> FlowDestoryNpc;
    public bool IsWaitPlayer;
    public List<int> DestroyNpcEffectID;

    public QuestCriteriaItem()
    {
    }
}

/// <summary>
/// One sceneId:position entry from FlowNpcTargetPos or FlowNpcBornPos, built only from entries that
/// have exactly one ':'.
/// </summary>
public class QuestFlowScenePos
{
    public int SceneID;
    public Vector3 pos;
}
