/*
 * Runs quest "follow" NPCs: spawns local NPC units for a quest criterion, walks them to target
 * points, makes the player role path after them, and plays chains of speech-bubble stories around
 * them. Live units sit in the static mQuestFlowNpcList, and units belonging to another scene are
 * kept only as positions in mQuestFlowOtherSceneDic, keyed by scene id. Scene changes move entries
 * between these two stores through CheckSceneFlowNpcClear and CheckSceneFlowNpcAdd. Progress
 * (reached, re-targeted, destroyed, criterion done) is reported to the server with custom commands
 * 469 and 880. Awake must run first, because it registers the event handlers, sets Instance and
 * loads the guide-effect prefab. OnUpdate is a plain public method, so some outside owner has to
 * call it every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// XLua attributes: Hotfix lets Lua patch these methods, and LuaCallCSharp exposes the class to Lua
/// scripts.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class QuestFlowNpcManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so Instance stays null until the component has woken.
    /// </summary>
    private static QuestFlowNpcManager mInstance;
    /// <summary>
    /// Records whether the role was following and for which criterion. SwitchScene reads it to
    /// decide whether to restart following after a scene load.
    /// </summary>
    private FlowData mFlowData;
    /// <summary>
    /// Script tag given to every unit this class creates. UpdateFlowNpc moves only units that carry
    /// this tag.
    /// </summary>
    private const string QuestFlowNpc = "QuestFlowNpc";
    /// <summary>
    /// One entry per spawned unit in the current scene. Entries can outlive their unit object, and
    /// FindFlowCacheNpc removes such dead entries when it scans past them.
    /// </summary>
    public static List<QuestFlowCacheNpc> mQuestFlowNpcList = new List<QuestFlowCacheNpc>();
    /// <summary>
    /// Holds units that are not spawned, keyed by scene id. CheckSceneFlowNpcAdd looks them up by
    /// the scene's main id, and each stored position is spawned when that scene is entered.
    /// </summary>
    public static Dictionary<int, List<QuestFlowCachePos>> mQuestFlowOtherSceneDic = new Dictionary<int, List<QuestFlowCachePos>>();
    /// <summary>
    /// Makes RecoverNpcDataFromServer run once. CheckSceneFlowNpcClear resets it so the next
    /// recovery can run again.
    /// </summary>
    public static bool mRecovered = false;
    /// <summary>
    /// Filled in asynchronously by GuideNpcEffectLoadOver. Each spawned unit gets its own clone of
    /// it as guideEffect.
    /// </summary>
    private GameObject mGuideNpcEffectObj;

    public QuestFlowNpcManager()
    {
        this.mFlowData = new FlowData();
    }

    public static QuestFlowNpcManager Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// Registers the three event handlers and starts the prefab load. Nothing here waits for the
    /// load to finish.
    /// </summary>
    private void Awake()
    {
        QuestFlowNpcManager.mInstance = this;
        ClientEventManager.Instance.AddEventListener("QuestCheckFlowNpcCreate", new ObjectDelegate(this.EventCheckFlowNpcCreate));
        ClientEventManager.Instance.AddEventListener("SwitchScene", new ObjectDelegate(this.SwitchScene));
        ClientEventManager.Instance.AddEventListener("BreakAutoPath", new ObjectDelegate(this.RoleEndFindPath));
        IResManager.Instance.LoadAsset(ResourcesDefine.mGuideNpcEffect, new LoadComplete(this.GuideNpcEffectLoadOver), null, ".prefab", true);
    }

    /// <summary>
    /// This is not Unity's OnDestroy, so Unity never calls it. The owner must call it to remove the
    /// listeners that Awake added.
    /// </summary>
    public void Destroy()
    {
        ClientEventManager.Instance.RemoveEventListener("QuestCheckFlowNpcCreate", new ObjectDelegate(this.EventCheckFlowNpcCreate));
        ClientEventManager.Instance.RemoveEventListener("SwitchScene", new ObjectDelegate(this.SwitchScene));
        ClientEventManager.Instance.RemoveEventListener("BreakAutoPath", new ObjectDelegate(this.RoleEndFindPath));
    }

    /// <summary>
    /// The loaded asset is cast straight to GameObject, so the guide-effect resource has to be a
    /// prefab.
    /// </summary>
    private void GuideNpcEffectLoadOver(UnityEngine.Object o, object obj)
    {
        this.mGuideNpcEffectObj = (GameObject)o;
    }

    /// <summary>
    /// Runs every tenth frame. For each live unit with a known criterion, it stops pathing that is
    /// no longer allowed or starts pathing when the unit is idle. An idle unit that is far from the
    /// player may also replay its wait stories. After the loop it refreshes the role's own
    /// following.
    /// </summary>
    public void OnUpdate()
    {
        // Only frames whose count is a multiple of 10 go on. For example, frame 30 runs and frames
        // 31 to 39 return here.
        if (Time.frameCount % 10 != 0)
            return;
        for (int index1 = 0; index1 < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index1)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index1];
            IUnitObject flowNpcObject = questFlowCacheNpc.FlowNpcObject;
            if ((UnityEngine.Object)flowNpcObject != (UnityEngine.Object)null && !flowNpcObject.IsDestroyed)
            {
                long criteriaID = questFlowCacheNpc.CriteriaID;
                QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(criteriaID);
                if (questCriteriaItem != null)
                {
                    // A unit that is pathing is stopped once CanFindPath turns false. An idle unit
                    // goes to UpdateFlowNpc, which either starts the move or removes the run
                    // effect.
                    if (flowNpcObject.IsFindingPath && !this.CanFindPath(questFlowCacheNpc))
                        flowNpcObject.StopAutoMove(true, false);
                    else if (!flowNpcObject.IsFindingPath)
                        this.UpdateFlowNpc(questFlowCacheNpc);
                    long totleSeconds = TimeSyncManager.Instance.GetTotleSeconds();
                    // The threshold comes from the game-data table on every pass, so changing the
                    // data takes effect without a restart.
                    float needPlayerDistance = GameTools.FloatParse(GameData.GetGameData("FlowNeedPlayerDistance"));
                    // Wait stories need an idle unit, a player at least the threshold away, no
                    // story running (FlowInStory 0) and WaitStoryLoopTime seconds since the last
                    // story. Example: loop 20, last 100, now 121 gives 21 > 20, so they play.
                    // Playing them sets FlowInStory to 3, which holds this gate shut until
                    // SetStoryFinish puts it back to 0.
                    if (!flowNpcObject.IsFindingPath && Vector3.Distance(flowNpcObject.Position, UnitObjectManager.Instance.mRoleObject.Position) >= needPlayerDistance && (flowNpcObject.FlowInStory == 0 && totleSeconds - flowNpcObject.LastWaitStoryTime > questCriteriaItem.WaitStoryLoopTime))
                    {
                        for (int index2 = 0; index2 < questCriteriaItem.WaitStoryID.Count; ++index2)
                            this.PlayStoryBubble(questCriteriaItem.WaitStoryID[index2], 3, criteriaID, true, 0);
                    }
                }
            }
        }
        this.UpdateRoleFlow();
    }

    /// <summary>
    /// The event payload is the criterion id as a boxed long, so any other payload type fails the
    /// cast.
    /// </summary>
    private void EventCheckFlowNpcCreate(object arg)
    {
        this.CheckCreateFlowNpc((long)arg);
    }

    /// <summary>
    /// Outside normal and base-area scenes, the role's follow state and mFlowData are cleared.
    /// Cached units for the new scene are then spawned. Following resumes through CheckRoleFlow
    /// only if it was active and survived that clear. isFlow is cleared at the end in every case
    /// where a role exists, even when CheckRoleFlow has just set it.
    /// </summary>
    private void SwitchScene(object arg)
    {
        SceneMode sceneMode = (SceneMode)arg;
        if (sceneMode != SceneMode.NormalScene && sceneMode != SceneMode.SouthBaseArea && sceneMode != SceneMode.NorthBaseArea)
        {
            if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject != (UnityEngine.Object)null)
            {
                UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc = false;
                UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene = 0;
                UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos = Vector3.zero;
                UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc = null;
            }
            ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
            this.mFlowData.isFlow = false;
            this.mFlowData.criteriaID = 0L;
        }
        // Goes through Instance, which Awake pointed at this same component.
        QuestFlowNpcManager.Instance.CheckSceneFlowNpcAdd(GameSceneManager.Instance.SceneId);
        if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject == (UnityEngine.Object)null)
            return;
        if (this.mFlowData.isFlow)
            this.CheckRoleFlow(this.mFlowData.criteriaID);
        this.mFlowData.isFlow = false;
    }

    /// <summary>
    /// Rebuilds the other-scene cache from the role's QuestFlowNpcRecord table. Columns are 0
    /// criterion, 1 scene, 2 npc id and 3 to 5 position. Each row becomes a cached position whose
    /// current and target points are equal and whose reach flag is true, so restored units appear
    /// already at their goal.
    /// </summary>
    public void RecoverNpcDataFromServer()
    {
        if (QuestFlowNpcManager.mRecovered)
            return;
        // The flag is set before the role and record checks. A call made before the role exists
        // therefore uses up the single attempt until CheckSceneFlowNpcClear resets it.
        QuestFlowNpcManager.mRecovered = true;
        RoleObject obj = UnitObjectManager.Instance.mRoleObject;
        if ((UnityEngine.Object)obj == (UnityEngine.Object)null || !obj.DataObject.FindRecord("QuestFlowNpcRecord"))
            return;
        int recordRows = obj.DataObject.GetRecordRows("QuestFlowNpcRecord");
        for (int rowIndex = 0; rowIndex < recordRows; ++rowIndex)
        {
            long key1 = obj.DataObject.QueryRecordInt64("QuestFlowNpcRecord", rowIndex, 0);
            int sceneID = obj.DataObject.QueryRecordInt("QuestFlowNpcRecord", rowIndex, 1);
            long npcId = obj.DataObject.QueryRecordInt64("QuestFlowNpcRecord", rowIndex, 2);
            float x = obj.DataObject.QueryRecordFloat("QuestFlowNpcRecord", rowIndex, 3);
            float y = obj.DataObject.QueryRecordFloat("QuestFlowNpcRecord", rowIndex, 4);
            float z = obj.DataObject.QueryRecordFloat("QuestFlowNpcRecord", rowIndex, 5);
            Vector3 pos = new Vector3(x, y, z);
            Vector3 targetPos = new Vector3(x, y, z);
            this.AddFlowNpcCache(sceneID, npcId, pos, targetPos, key1, true);
        }
    }

    /// <summary>
    /// Starts or refuses a move for one entry, and acts only on live units tagged with the
    /// QuestFlowNpc script. When CanFindPath refuses, it only removes the fast-run effect.
    /// Otherwise it walks the unit to its target at its own MoveSpeed.
    /// </summary>
    public void UpdateFlowNpc(QuestFlowCacheNpc flowNpc)
    {
        IUnitObject flowNpcObject = flowNpc.FlowNpcObject;
        if ((UnityEngine.Object)flowNpcObject == (UnityEngine.Object)null || flowNpcObject.IsDestroyed || flowNpcObject.Script != QuestFlowNpc)
            return;
        if (!this.CanFindPath(flowNpc))
        {
            flowNpcObject.RemoveFastRunEffect();
        }
        else
        {
            // The target's Y is replaced by the navmesh ground height, so the target's stored
            // height does not matter.
            float groundHeight = NavMeshDataManager.Instance.GetGroundHeight(flowNpc.TargetPos, 0.5f);
            float num = flowNpcObject.DataObject.QueryPropFloat("MoveSpeed");
            // A speed of zero or below falls back to 4.5. For example, MoveSpeed 0 gives 4.5.
            if (Mathf.Approximately(num, 0.0f) || num < 0.0f)
                num = 4.5f;
            flowNpcObject.PlayFastRunEffect();
            flowNpcObject.SetFindPathMove(new Vector3(flowNpc.TargetPos.x, groundHeight, flowNpc.TargetPos.z), num, true, false, true);
        }
    }

    /// <summary>
    /// Returns false when the criterion is unknown and true when the criterion does not wait for
    /// the player. In all other cases the unit must be alive, not in a start story (FlowInStory 1)
    /// and not yet at its target. The player must also be near some unit of the same criterion.
    /// </summary>
    private bool CanFindPath(QuestFlowCacheNpc flowNpc)
    {
        long criteriaId = flowNpc.CriteriaID;
        QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(criteriaId);
        if (questCriteriaItem == null)
            return false;
        if (!questCriteriaItem.IsWaitPlayer)
            return true;
        IUnitObject flowNpcObject = flowNpc.FlowNpcObject;
        return !((UnityEngine.Object)flowNpcObject == (UnityEngine.Object)null || flowNpcObject.IsDestroyed || flowNpcObject.FlowInStory == 1 || flowNpcObject.FlowIsReach) && this.CheckRoleDisCanRun(criteriaId);
    }

    /// <summary>
    /// Returns true if any live unit of this criterion is closer to the role than
    /// FlowNeedPlayerDistance. Example: threshold 8 and one unit 5 away gives true. It returns
    /// false when there is no role.
    /// </summary>
    public bool CheckRoleDisCanRun(long criteriaID)
    {
        IUnitObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
        if ((UnityEngine.Object)mRoleObject == (UnityEngine.Object)null)
            return false;
        float num = GameTools.FloatParse(GameData.GetGameData("FlowNeedPlayerDistance"));
        for (int index = 0; index < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index];
            if (questFlowCacheNpc != null && (UnityEngine.Object)questFlowCacheNpc.FlowNpcObject != (UnityEngine.Object)null && !questFlowCacheNpc.FlowNpcObject.IsDestroyed && questFlowCacheNpc.CriteriaID == criteriaID && Vector3.Distance(questFlowCacheNpc.FlowNpcObject.Position, mRoleObject.Position) < num)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Sets up the units for a criterion. Units belonging to another scene are cached, and units in
    /// this scene are spawned, or reused when one with that npc id is already live. Then it plays
    /// the start stories and makes the role follow the first unit.
    /// </summary>
    public void CheckCreateFlowNpc(long criteriaID)
    {
        QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(criteriaID);
        if (questCriteriaItem == null)
            return;
        List<long> flowNpc = questCriteriaItem.FlowNpc;
        List<QuestFlowScenePos> flowNpcBornPos = questCriteriaItem.FlowNpcBornPos;
        List<QuestFlowScenePos> flowNpcTargetPos = questCriteriaItem.FlowNpcTargetPos;
        // FlowNpc, FlowNpcBornPos and FlowNpcTargetPos are parallel lists. If their lengths
        // differ, nothing is created.
        if (flowNpc.Count != flowNpcBornPos.Count || flowNpc.Count != flowNpcTargetPos.Count)
            return;
        IUnitObject flowNpcObject1 = null;
        for (int index = 0; index < flowNpc.Count; ++index)
        {
            long def = flowNpc[index];
            QuestFlowScenePos questFlowScenePos1 = flowNpcBornPos[index];
            QuestFlowScenePos questFlowScenePos2 = flowNpcTargetPos[index];
            // A unit whose birth scene is not the current scene is stored only as a position.
            // CheckSceneFlowNpcAdd spawns it later.
            if (!GameTools.IsSameScene(GameSceneManager.Instance.SceneId, questFlowScenePos1.SceneID))
            {
                this.AddFlowNpcCache(questFlowScenePos1.SceneID, def, questFlowScenePos1.pos, questFlowScenePos2.pos, criteriaID, false);
            }
            else
            {
                // Searching this way also removes dead entries from the list as a side effect.
                QuestFlowCacheNpc questFlowCacheNpc = this.FindFlowCacheNpc(def);
                IUnitObject flowNpcObject2 = null;
                if (questFlowCacheNpc != null && (UnityEngine.Object)questFlowCacheNpc.FlowNpcObject != (UnityEngine.Object)null && !questFlowCacheNpc.FlowNpcObject.IsDestroyed)
                    flowNpcObject2 = questFlowCacheNpc.FlowNpcObject;
                if ((UnityEngine.Object)flowNpcObject2 == (UnityEngine.Object)null)
                {
                    float height = GameTools.GetHeight(questFlowScenePos1.pos);
                    // The first argument is the UTC time plus the loop index, so units created in
                    // one call get different values. For example, time 1000 gives 1000 and 1001.
                    flowNpcObject2 = UnitObjectManager.Instance.CreateLocalNpcUnit((int)TimeSyncManager.Instance.GetUTCTime() + index, def, QuestFlowNpc, new Vector3(questFlowScenePos1.pos.x, height, questFlowScenePos1.pos.z));
                    // Assumes the guide prefab has already finished loading in
                    // GuideNpcEffectLoadOver.
                    if ((UnityEngine.Object)flowNpcObject2.guideEffect == (UnityEngine.Object)null)
                    {
                        flowNpcObject2.guideEffect = UnityEngine.Object.Instantiate<GameObject>(this.mGuideNpcEffectObj, ((Component)flowNpcObject2).transform);
                        flowNpcObject2.guideEffect.SetActive(true);
                    }
                }
                else
                {
                    // A live unit is reused for the new criterion. The server gets subtype 3 with
                    // the old criterion, the npc id and the new criterion, and then the entry is
                    // re-targeted and its reach flag cleared.
                    SysUtils.VarList varList = SysUtils.VarList.GetVarList();
                    varList.AddInt(3);
                    varList.AddInt64(questFlowCacheNpc.CriteriaID);
                    varList.AddInt64(def);
                    varList.AddInt64(criteriaID);
                    GameCommand.SendCustom(469, varList);
                    questFlowCacheNpc.CriteriaID = criteriaID;
                    questFlowCacheNpc.TargetPos = questFlowScenePos2.pos;
                    questFlowCacheNpc.SceneID = GameSceneManager.Instance.SceneId;
                    questFlowCacheNpc.FlowNpcObject.FlowIsReach = false;
                }
                // This return leaves the whole method, which skips the remaining units, the start
                // stories and the role setup.
                if ((UnityEngine.Object)flowNpcObject2 == (UnityEngine.Object)null || flowNpcObject2.IsDestroyed)
                    return;
                if ((UnityEngine.Object)flowNpcObject1 == (UnityEngine.Object)null)
                    flowNpcObject1 = flowNpcObject2;
                if ((UnityEngine.Object)flowNpcObject2.MoveComponent != (UnityEngine.Object)null)
                {
                    // Removing the handler before adding it keeps it attached only once when a
                    // unit is reused.
                    flowNpcObject2.MoveComponent.unitPathEndListener -= new UnitPathEndListener(this.FlowNpcIsReach);
                    flowNpcObject2.MoveComponent.unitPathEndListener += new UnitPathEndListener(this.FlowNpcIsReach);
                }
                UnitObjectManager.Instance.CheckNpcDontQuitHide(flowNpcObject2.DataObject.QueryPropString("Resource"));
                // Maps each existing start story to "not finished" for SetStoryFinish.
                // StartStoryID must not repeat an id, because Dictionary.Add throws on a duplicate
                // key.
                Dictionary<int, bool> storyList = new Dictionary<int, bool>();
                if (questCriteriaItem.StartStoryID.Count > 0)
                {
                    for (int index2 = 0; index2 < questCriteriaItem.StartStoryID.Count; ++index2)
                    {
                        int index3 = questCriteriaItem.StartStoryID[index2];
                        if (StoryData.GetStoryItem(index3) != null)
                            storyList.Add(questCriteriaItem.StartStoryID[index2], false);
                    }
                }
                this.AddFlowNpcUnit(GameSceneManager.Instance.SceneId, flowNpcObject2, storyList, questFlowScenePos2.pos, criteriaID);
            }
        }
        // Start stories run with story type 1, which makes CanFindPath false for these units until
        // the stories finish.
        if (questCriteriaItem.StartStoryID.Count > 0)
        {
            for (int index = 0; index < questCriteriaItem.StartStoryID.Count; ++index)
                this.PlayStoryBubble(questCriteriaItem.StartStoryID[index], 1, criteriaID, true, 0);
        }
        // The role follows the first unit handled in this scene. This needs that unit and the
        // role's move component, and it assumes the role object exists.
        if ((UnityEngine.Object)flowNpcObject1 == (UnityEngine.Object)null || (UnityEngine.Object)UnitObjectManager.Instance.mRoleObject.MoveComponent == (UnityEngine.Object)null)
            return;
        UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc = true;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene = questCriteriaItem.SceneID;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc = flowNpcObject1;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos = flowNpcObject1.Position;
        SubQuestDataItem criteriaById = QuestData.GetOneCriteriaByID(criteriaID);
        if (criteriaById != null)
            ClientEventManager.Instance.DispatchEvent("ExcuteTaskEffect", (object)criteriaById.subTaskSuperID);
        // Remembered so SwitchScene can restart following for this criterion.
        this.mFlowData.isFlow = true;
        this.mFlowData.criteriaID = criteriaID;
        PlayerBehaviourManager.Instance.SetAction(ActionBehaviour.NPC_FOLLOW);
        this.UpdateRoleFlow();
    }

    /// <summary>
    /// Finds what the role should follow for a criterion. In the criterion's own scene it picks the
    /// newest live unit; elsewhere it picks the cached position from that scene's list. It returns
    /// true when a target is found, but changes follow state only if the role has a move component.
    /// </summary>
    public bool CheckRoleFlow(long criteriaID)
    {
        RoleObject mRoleObject = UnitObjectManager.Instance.mRoleObject;
        if ((UnityEngine.Object)mRoleObject == (UnityEngine.Object)null)
            return false;
        QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(criteriaID);
        if (questCriteriaItem == null)
            return false;
        bool found = false;
        Vector3 targetPos = new Vector3();
        IUnitObject targetFlowQuestNpc = null;
        // Compares scene ids exactly here. Other places compare through GameTools.IsSameScene.
        if (GameSceneManager.Instance.SceneId == questCriteriaItem.SceneID)
        {
            for (int index = QuestFlowNpcManager.mQuestFlowNpcList.Count - 1; index >= 0; --index)
            {
                QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index];
                if (!((UnityEngine.Object)questFlowCacheNpc.FlowNpcObject == (UnityEngine.Object)null) && !questFlowCacheNpc.FlowNpcObject.IsDestroyed && questFlowCacheNpc.CriteriaID == criteriaID)
                {
                    found = true;
                    targetPos = questFlowCacheNpc.FlowNpcObject.Position;
                    targetFlowQuestNpc = questFlowCacheNpc.FlowNpcObject;
                    break;
                }
            }
        }
        else if (QuestFlowNpcManager.mQuestFlowOtherSceneDic.ContainsKey(questCriteriaItem.SceneID))
        {
            // A cached target has no unit object, so mFlowQuestNpc becomes null and UpdateRoleFlow
            // falls back to the stored position.
            List<QuestFlowCachePos> flowCachePosList = QuestFlowNpcManager.mQuestFlowOtherSceneDic[questCriteriaItem.SceneID];
            for (int index = 0; index < flowCachePosList.Count; ++index)
            {
                QuestFlowCachePos questFlowCachePos = flowCachePosList[index];
                if (questFlowCachePos.CriteriaID == criteriaID)
                {
                    found = true;
                    targetPos = questFlowCachePos.Pos;
                    break;
                }
            }
        }
        if (found)
        {
            if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject.MoveComponent != (UnityEngine.Object)null)
            {
                UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc = true;
                UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene = questCriteriaItem.SceneID;
                UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc = targetFlowQuestNpc;
                UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos = targetPos;
                PlayerBehaviourManager.Instance.SetAction(ActionBehaviour.NPC_FOLLOW);
                SubQuestDataItem criteriaById = QuestData.GetOneCriteriaByID(criteriaID);
                if (criteriaById != null)
                    ClientEventManager.Instance.DispatchEvent("ExcuteTaskEffect", (object)criteriaById.subTaskSuperID);
                this.mFlowData.isFlow = true;
                this.mFlowData.criteriaID = criteriaID;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Handles BreakAutoPath. It drops all follow state and closes the task effect.
    /// </summary>
    public void RoleEndFindPath(object arg)
    {
        if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject == (UnityEngine.Object)null)
            return;
        UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc = false;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene = 0;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos = Vector3.zero;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc = null;
        ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
        this.mFlowData.isFlow = false;
        this.mFlowData.criteriaID = 0L;
    }

    /// <summary>
    /// Leaves without acting when there is no role, no follow flag, a behaviour other than
    /// NPC_FOLLOW, a transfer in progress, or an attack or skill animation. Otherwise it moves
    /// toward the followed unit, or toward the stored position when no unit is held.
    /// </summary>
    public void UpdateRoleFlow()
    {
        if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject == (UnityEngine.Object)null || !UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc || (PlayerBehaviourManager.Instance.GetAction() != ActionBehaviour.NPC_FOLLOW || UnitObjectManager.Instance.mRoleObject.IsTransfer) || (UnityEngine.Object)UnitObjectManager.Instance.mRoleObject.AnimatorComponent != (UnityEngine.Object)null && (UnitObjectManager.Instance.mRoleObject.AnimatorComponent.isAttack || UnitObjectManager.Instance.mRoleObject.AnimatorComponent.isSkill))
            return;
        Vector3 position;
        if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc == (UnityEngine.Object)null)
        {
            position = UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos;
        }
        else
        {
            position = UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc.Position;
        }
        // When the target belongs to another scene, it asks for a scene switch with the target's
        // scene id instead of pathing.
        if (!GameTools.IsSameScene(GameSceneManager.Instance.SceneId, UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene))
        {
            ClientEventManager.Instance.DispatchEvent("ProgressSwitchScene", (object)UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene);
        }
        else
        {
            // Targets within 1 unit are treated as reached. Example: 0.8 away means no new path.
            if (Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, position) <= 1.0f)
                return;
            UnitObjectManager.Instance.mRoleObject.SetFindPathMove(position, UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropFloat("MoveSpeed"), true, false, true);
            // The task effect is re-dispatched only when QuestManager is not already executing.
            if (QuestManager.Excuting)
                return;
            ClientEventManager.Instance.DispatchEvent("ExcuteTaskEffect", (object)QuestManager.lastExcuteTaskID);
        }
    }

    /// <summary>
    /// For every npc id in FlowDestoryNpc whose entry belongs to this criterion, it removes the
    /// guide effect and plays that index's destroy effect. It then schedules the actual removal in
    /// a zero-delay timer named after the unit's ident.
    /// </summary>
    public void CheckDestoryFlowNpc(long criteriaID)
    {
        QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(criteriaID);
        if (questCriteriaItem == null)
            return;
        List<long> flowDestoryNpc = questCriteriaItem.FlowDestoryNpc;
        for (int index = 0; index < flowDestoryNpc.Count; ++index)
        {
            long npcId = flowDestoryNpc[index];
            QuestFlowCacheNpc flowCacheNpc = this.FindFlowCacheNpc(npcId);
            if (flowCacheNpc != null && criteriaID == flowCacheNpc.CriteriaID)
            {
                if ((UnityEngine.Object)flowCacheNpc.FlowNpcObject.guideEffect != (UnityEngine.Object)null)
                {
                    UnityEngine.Object.Destroy(flowCacheNpc.FlowNpcObject.guideEffect);
                    flowCacheNpc.FlowNpcObject.guideEffect = null;
                }
                // DestroyNpcEffectID runs parallel to FlowDestoryNpc. A missing or non-positive
                // value plays nothing. Example: [12, 0] plays effect 12 for the first unit and
                // none for the second.
                if (questCriteriaItem.DestroyNpcEffectID.Count > index)
                {
                    int num = questCriteriaItem.DestroyNpcEffectID[index];
                    if (num > 0)
                        EffectManager.Instance.PlayEffect(flowCacheNpc.FlowNpcObject, num, true, (GameObjectDelegate)null);
                }
                TimerManager.Instance.AddOnceTimer(GameTools.StringBuilder("TimerDestroyNpc", flowCacheNpc.FlowNpcObject.Ident.ToString()), 0.0f, new TimerCallback(this.TimerDestroyNpc), new object[1]
        {
          flowCacheNpc
        });
            }
        }
    }

    /// <summary>
    /// Removes the entry and its unit, then reports subtype 2 with the criterion and the unit's
    /// config id.
    /// </summary>
    private void TimerDestroyNpc(object[] args)
    {
        if (args.Length < 0)
            return;
        QuestFlowCacheNpc questFlowCacheNpc = (QuestFlowCacheNpc)args[0];
        this.RemoveFlowNpcUnit(questFlowCacheNpc);
        questFlowCacheNpc.FlowNpcObject.DestroyObject();
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt(2);
        varList.AddInt64(questFlowCacheNpc.CriteriaID);
        varList.AddInt64(questFlowCacheNpc.FlowNpcObject.ConfigId);
        GameCommand.SendCustom(469, varList);
    }

    /// <summary>
    /// Appends without checking for duplicates. Callers decide whether an entry for the unit
    /// already exists.
    /// </summary>
    private void AddFlowNpcUnit(int sceneId, IUnitObject flowNpcObject, Dictionary<int, bool> storyList, Vector3 targetPos, long criteriaId)
    {
        QuestFlowCacheNpc questFlowCacheNpc = new QuestFlowCacheNpc();
        questFlowCacheNpc.SceneID = sceneId;
        questFlowCacheNpc.FlowNpcObject = flowNpcObject;
        questFlowCacheNpc.storyFinish = storyList;
        questFlowCacheNpc.TargetPos = targetPos;
        questFlowCacheNpc.CriteriaID = criteriaId;
        QuestFlowNpcManager.mQuestFlowNpcList.Add(questFlowCacheNpc);
    }

    /// <summary>
    /// Does nothing for an entry not in the list. Otherwise it removes the entry from the list,
    /// drops the unit from UnitObjectManager by ident and destroys it.
    /// </summary>
    private void RemoveFlowNpcUnit(QuestFlowCacheNpc cacheNpc)
    {
        if (!QuestFlowNpcManager.mQuestFlowNpcList.Contains(cacheNpc))
            return;
        QuestFlowNpcManager.mQuestFlowNpcList.Remove(cacheNpc);
        UnitObjectManager.Instance.RemoveAUnitByIdent(cacheNpc.FlowNpcObject.Ident);
        cacheNpc.FlowNpcObject.DestroyObject();
    }

    /// <summary>
    /// Returns the first live unit from the front of the list with this config id, or null.
    /// PlayStoryBubble uses it to find the speaker.
    /// </summary>
    private IUnitObject FindFlowNpcObject(long npcId)
    {
        for (int index = 0; index < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index];
            if (!((UnityEngine.Object)questFlowCacheNpc.FlowNpcObject == (UnityEngine.Object)null) && !questFlowCacheNpc.FlowNpcObject.IsDestroyed && questFlowCacheNpc.FlowNpcObject.ConfigId == npcId)
                return questFlowCacheNpc.FlowNpcObject;
        }
        return null;
    }

    /// <summary>
    /// Scans from the end so removals do not shift unvisited indexes. Dead entries seen before a
    /// match are removed, and the most recently added live match is returned.
    /// </summary>
    private QuestFlowCacheNpc FindFlowCacheNpc(long npcId)
    {
        for (int index = QuestFlowNpcManager.mQuestFlowNpcList.Count - 1; index >= 0; --index)
        {
            QuestFlowCacheNpc flowNpc = QuestFlowNpcManager.mQuestFlowNpcList[index];
            if ((UnityEngine.Object)flowNpc.FlowNpcObject == (UnityEngine.Object)null || flowNpc.FlowNpcObject.IsDestroyed)
                this.RemoveFlowNpcUnit(flowNpc);
            else if (flowNpc.FlowNpcObject.ConfigId == npcId)
                return flowNpc;
        }
        return null;
    }

    /// <summary>
    /// Matches by unit ident instead of config id, so it tells apart several units with the same
    /// config.
    /// </summary>
    private QuestFlowCacheNpc FindFlowCacheNpcByIdent(SysUtils.ObjID objId)
    {
        for (int index = 0; index < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index];
            if (!((UnityEngine.Object)questFlowCacheNpc.FlowNpcObject == (UnityEngine.Object)null) && !questFlowCacheNpc.FlowNpcObject.IsDestroyed && questFlowCacheNpc.FlowNpcObject.Ident.EqualTo(objId))
                return questFlowCacheNpc;
        }
        return null;
    }

    /// <summary>
    /// Appends to the scene's list, creating the list on first use. Duplicate positions are kept.
    /// </summary>
    private void AddFlowNpcCache(int sceneId, long npcId, Vector3 pos, Vector3 targetPos, long criteriaId, bool isReach)
    {
        QuestFlowCachePos questFlowCachePos = new QuestFlowCachePos();
        questFlowCachePos.NpcID = npcId;
        questFlowCachePos.Pos = pos;
        questFlowCachePos.TargetPos = targetPos;
        questFlowCachePos.CriteriaID = criteriaId;
        questFlowCachePos.IsReach = isReach;
        if (QuestFlowNpcManager.mQuestFlowOtherSceneDic.ContainsKey(sceneId))
            QuestFlowNpcManager.mQuestFlowOtherSceneDic[sceneId].Add(questFlowCachePos);
        else
            QuestFlowNpcManager.mQuestFlowOtherSceneDic.Add(sceneId, new List<QuestFlowCachePos>()
      {
        questFlowCachePos
      });
    }

    /// <summary>
    /// A list left empty stays in the dictionary under its scene key.
    /// </summary>
    private void RemoveFlowNpcCache(int sceneId, QuestFlowCachePos cachePos)
    {
        if (!QuestFlowNpcManager.mQuestFlowOtherSceneDic.ContainsKey(sceneId))
            return;
        QuestFlowNpcManager.mQuestFlowOtherSceneDic[sceneId].Remove(cachePos);
    }

    /// <summary>
    /// Moves every live unit whose scene differs from sceneId into the position cache. Each is
    /// stored at its current position with the reach flag cleared. It also re-arms server recovery.
    /// Entries with dead units stay where they are.
    /// </summary>
    public void CheckSceneFlowNpcClear(int sceneId)
    {
        QuestFlowNpcManager.mRecovered = false;
        for (int index1 = QuestFlowNpcManager.mQuestFlowNpcList.Count - 1; index1 >= 0; --index1)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index1];
            if (!((UnityEngine.Object)questFlowCacheNpc.FlowNpcObject == (UnityEngine.Object)null) && !questFlowCacheNpc.FlowNpcObject.IsDestroyed && questFlowCacheNpc.SceneID != sceneId)
            {
                this.RemoveFlowNpcUnit(questFlowCacheNpc);
                this.AddFlowNpcCache(questFlowCacheNpc.SceneID, questFlowCacheNpc.FlowNpcObject.ConfigId, questFlowCacheNpc.FlowNpcObject.Position, questFlowCacheNpc.TargetPos, questFlowCacheNpc.CriteriaID, false);
            }
        }
    }

    /// <summary>
    /// Spawns every cached unit stored under the scene's main id. Each is moved into the live list
    /// under sceneId with an empty story map and the cached reach flag, and is hooked to
    /// FlowNpcIsReach. It stops at the first unit that fails to spawn.
    /// </summary>
    public void CheckSceneFlowNpcAdd(int sceneId)
    {
        GameDefine.SceneInfo sceneInfo = GameData.GetSceneInfo(sceneId);
        if (sceneInfo == null || !QuestFlowNpcManager.mQuestFlowOtherSceneDic.ContainsKey(sceneInfo.mMainID))
            return;
        List<QuestFlowCachePos> flowCachePosList = QuestFlowNpcManager.mQuestFlowOtherSceneDic[sceneInfo.mMainID];
        // The backward loop lets RemoveFlowNpcCache shrink the list safely during iteration.
        for (int index = flowCachePosList.Count - 1; index >= 0; --index)
        {
            QuestFlowCachePos questFlowCachePos = flowCachePosList[index];
            IUnitObject npcUnit = UnitObjectManager.Instance.CreateLocalNpcUnit((int)TimeSyncManager.Instance.GetUTCTime() + index, questFlowCachePos.NpcID, QuestFlowNpc, new Vector3(questFlowCachePos.Pos.x, GameTools.GetHeight(questFlowCachePos.Pos), questFlowCachePos.Pos.z));
            if ((UnityEngine.Object)npcUnit == (UnityEngine.Object)null || npcUnit.IsDestroyed)
                return;
            if ((UnityEngine.Object)npcUnit.guideEffect == (UnityEngine.Object)null)
            {
                npcUnit.guideEffect = UnityEngine.Object.Instantiate<GameObject>(this.mGuideNpcEffectObj, ((Component)npcUnit).transform);
                npcUnit.guideEffect.SetActive(true);
            }
            npcUnit.FlowIsReach = questFlowCachePos.IsReach;
            this.AddFlowNpcUnit(sceneId, npcUnit, new Dictionary<int, bool>(), questFlowCachePos.TargetPos, questFlowCachePos.CriteriaID);
            this.RemoveFlowNpcCache(sceneInfo.mMainID, questFlowCachePos);
            if ((UnityEngine.Object)npcUnit.MoveComponent != (UnityEngine.Object)null)
                npcUnit.MoveComponent.unitPathEndListener += new UnitPathEndListener(this.FlowNpcIsReach);
        }
    }

    /// <summary>
    /// Shows one story step (types 2 and 5 only) on its NPC, or on the role when NpcId is 0, and
    /// schedules the next steps and the bubble's end. The first call of a chain marks every entry
    /// of the criterion with inStoryType and the current time. Later steps carry the chain's first
    /// story id so the end can be reported against it.
    /// </summary>
    private void PlayStoryBubble(int storyID, int inStoryType = 0, long criteriaID = 0, bool isFirst = true, int firstStoryID = 0)
    {
        StoryItem storyItem = StoryData.GetStoryItem(storyID);
        if (storyItem == null || storyItem.Type != 2 && storyItem.Type != 5 || (UnityEngine.Object)UnitObjectManager.Instance.mRoleObject == (UnityEngine.Object)null)
            return;
        IUnitObject target = storyItem.NpcId != 0 ? this.FindFlowNpcObject(storyItem.NpcId) : UnitObjectManager.Instance.mRoleObject;
        if (isFirst)
        {
            firstStoryID = storyID;
            for (int index = 0; index < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index)
            {
                QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index];
                if (questFlowCacheNpc.CriteriaID == criteriaID)
                {
                    questFlowCacheNpc.FlowNpcObject.FlowInStory = inStoryType;
                    questFlowCacheNpc.FlowNpcObject.LastWaitStoryTime = TimeSyncManager.Instance.GetTotleSeconds();
                }
            }
        }
        // With no live speaker, an immediate end timer with judgeType 1 still closes the chain, so
        // SetStoryFinish still runs.
        if ((UnityEngine.Object)target == (UnityEngine.Object)null || target.IsDestroyed)
        {
            TimerManager.Instance.AddOnceTimer("TimerDestoryBubble" + storyItem.ID, 0.0f, new TimerCallback(this.TimerDestoryBubble), new object[5]
        {
          target,
          storyItem.ID,
          firstStoryID,
          1,
          false
        });
        }
        else
        {
            target.ShowSpeakUI(false, string.Empty, -1f);
            bool flag = true;
            // The "CS" action stops the speaker, plays the teleport effect and sets IsTransfer. It
            // finishes the chain at once without destroying units, and flag false stops the end
            // timer from updating the criterion a second time.
            if (storyItem.Action == "CS")
            {
                target.StopAutoMove(false, false);
                AnimatorComponent animatorComponent = target.AnimatorComponent;
                if ((UnityEngine.Object)animatorComponent != (UnityEngine.Object)null)
                    animatorComponent.PlayCS();
                EffectManager.Instance.PlayEffect(target, target.ModelObject.transform, Vector3.zero, false, GameTools.StringBuilder(ResourcesDefine.mCommonEffectPath, "E_Common_chuansong"), true, (GameObjectDelegate)null, 0.0f, 3f);
                target.IsTransfer = true;
                this.SetStoryFinish(firstStoryID, false, true);
                flag = false;
            }
            else if ((UnityEngine.Object)target.AnimatorComponent != (UnityEngine.Object)null)
                target.AnimatorComponent.ForcePlayAction(storyItem.Action, true, false, 0);
            if (storyItem.Type == 2 && !string.IsNullOrEmpty(storyItem.Content))
                target.ShowSpeakUI(true, TextData.GetQuestByLua(storyItem.Content), -1f);
            int judgeType = 0;
            // Only follow-ups of type 2 are scheduled, each after this step's Time. Example: story
            // 10 (Time 3, next 11) and 11 (Time 2, no next) give 11 at about t=3 and the chain's
            // end at about t=5.
            if (storyItem.NextID.Count > 0)
            {
                for (int index1 = 0; index1 < storyItem.NextID.Count; ++index1)
                {
                    StoryItem storyItem1 = StoryData.GetStoryItem(storyItem.NextID[index1]);
                    if (storyItem1 != null && storyItem1.Type == 2)
                    {
                        object[] args;
                        if (isFirst)
                            args = new object[2]
            {
              storyItem.NextID[index1],
              storyID
            };
                        else
                            args = new object[2]
            {
              storyItem.NextID[index1],
              firstStoryID
            };
                        TimerManager.Instance.AddOnceTimer("TimerShowNextBubble" + storyItem.NextID[index1], storyItem.Time, new TimerCallback(this.TimerPlayStoryBubble), args);
                    }
                }
            }
            else
                judgeType = 1;
            if (isFirst)
                firstStoryID = storyID;
            TimerManager.Instance.AddOnceTimer("TimerDestoryBubble" + storyItem.ID, storyItem.Time, new TimerCallback(this.TimerDestoryBubble), new object[5]
      {
        target,
        storyItem.ID,
        firstStoryID,
        judgeType,
        flag
      });
        }
    }

    /// <summary>
    /// Arguments are the next story id and the chain's first story id. isFirst false keeps the
    /// entries' story type and timestamps unchanged.
    /// </summary>
    private void TimerPlayStoryBubble(object[] args)
    {
        if (args.Length < 2)
            return;
        this.PlayStoryBubble((int)args[0], 0, 0L, false, (int)args[1]);
    }

    /// <summary>
    /// Arguments are speaker, story id, chain's first story id, judgeType and the update flag. It
    /// hides the speech bubble, and when judgeType is 1 it marks the chain finished with unit
    /// destruction allowed.
    /// </summary>
    private void TimerDestoryBubble(object[] args)
    {
        if (args.Length < 4)
            return;
        IUnitObject target = args[0] as IUnitObject;
        int storyID = (int)args[2];
        int num = (int)args[3];
        bool updateCriteria = (bool)args[4];
        if ((UnityEngine.Object)target == (UnityEngine.Object)null)
        {
            if (num != 1)
                return;
            this.SetStoryFinish(storyID, true, updateCriteria);
        }
        else
        {
            target.ShowSpeakUI(false, string.Empty, -1f);
            if (num != 1)
                return;
            this.SetStoryFinish(storyID, true, updateCriteria);
        }
    }

    /// <summary>
    /// Marks storyID finished in every entry's map. allFinished starts true and is cleared by any
    /// unfinished value in any entry visited so far. While it is still true, each visited entry's
    /// FlowInStory is reset to 0 and recorded. Cleanup runs only if every value was finished and
    /// the last recorded story type was 2, the reach stories.
    /// </summary>
    private void SetStoryFinish(int storyID, bool destroyObject = true, bool updateCriteria = false)
    {
        int flowInStory = 0;
        long key = 0;
        bool allFinished = true;
        for (int index1 = 0; index1 < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index1)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index1];
            if (questFlowCacheNpc.storyFinish.ContainsKey(storyID))
                questFlowCacheNpc.storyFinish[storyID] = true;
            foreach (KeyValuePair<int, bool> keyValuePair in questFlowCacheNpc.storyFinish)
            {
                if (!questFlowCacheNpc.storyFinish[keyValuePair.Key])
                    allFinished = false;
            }
            if (allFinished)
            {
                flowInStory = questFlowCacheNpc.FlowNpcObject.FlowInStory;
                key = questFlowCacheNpc.CriteriaID;
                questFlowCacheNpc.FlowNpcObject.FlowInStory = 0;
            }
        }
        if (flowInStory != 2 || !allFinished)
            return;
        // When destroyObject is set, it removes the units listed for the criterion. The "CS" path
        // passes false here.
        if (destroyObject)
            this.CheckDestoryFlowNpc(key);
        if (!updateCriteria)
            return;
        UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc = false;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene = 0;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos = Vector3.zero;
        UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc = null;
        QuestManager.Instance.LuaStopAutoMove();
        ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
        // Reports the criterion to the server with command 880 subtype 15, after clearing the
        // role's following.
        SysUtils.VarList varList = new SysUtils.VarList();
        varList.AddInt(15);
        varList.AddInt64(key);
        GameCommand.SendCustom(880, varList);
    }

    /// <summary>
    /// Path-end handler for spawned units, which ignores units not in the list. It marks the unit
    /// as reached and reports subtype 1 with the criterion, scene, config id and position. When
    /// every unit of the criterion has arrived, it either plays the reach stories or finishes the
    /// criterion at once.
    /// </summary>
    public void FlowNpcIsReach(IUnitObject FlowNpcObject)
    {
        QuestFlowCacheNpc questFlowCacheNpc1 = this.FindFlowCacheNpcByIdent(FlowNpcObject.Ident);
        if (questFlowCacheNpc1 == null)
            return;
        FlowNpcObject.FlowIsReach = true;
        long criteriaID = questFlowCacheNpc1.CriteriaID;
        QuestCriteriaItem questCriteriaItem = QuestCriteriaData.GetQuestCriteriaItem(criteriaID);
        if (questCriteriaItem == null)
            return;
        SysUtils.VarList varList = SysUtils.VarList.GetVarList();
        varList.AddInt(1);
        varList.AddInt64(criteriaID);
        varList.AddInt(GameSceneManager.Instance.SceneId);
        varList.AddInt64(FlowNpcObject.ConfigId);
        varList.AddFloat(FlowNpcObject.Position.x);
        varList.AddFloat(FlowNpcObject.Position.y);
        varList.AddFloat(FlowNpcObject.Position.z);
        GameCommand.SendCustom(469, varList);
        bool flag = true;
        // A single unit of the criterion still on its way keeps flag false, so nothing past this
        // point runs.
        for (int index = 0; index < QuestFlowNpcManager.mQuestFlowNpcList.Count; ++index)
        {
            QuestFlowCacheNpc questFlowCacheNpc2 = QuestFlowNpcManager.mQuestFlowNpcList[index];
            if (questFlowCacheNpc2.CriteriaID == criteriaID && !questFlowCacheNpc2.FlowNpcObject.FlowIsReach)
                flag = false;
        }
        if (!flag)
            return;
        // Reach stories run with type 2. SetStoryFinish then sees that type and completes the
        // criterion after the last bubble.
        if (questCriteriaItem.ReachStoryID.Count > 0)
        {
            for (int index = 0; index < questCriteriaItem.ReachStoryID.Count; ++index)
                this.PlayStoryBubble(questCriteriaItem.ReachStoryID[index], 2, criteriaID, true, 0);
            FlowNpcObject.FlowInStory = 2;
        }
        else
        {
            UnitObjectManager.Instance.mRoleObject.mIsFlowQuestNpc = false;
            UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcScene = 0;
            UnitObjectManager.Instance.mRoleObject.mFlowQuestNpcPos = Vector3.zero;
            UnitObjectManager.Instance.mRoleObject.mFlowQuestNpc = null;
            ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
            QuestManager.Instance.LuaStopAutoMove();
            SysUtils.VarList varList1 = new SysUtils.VarList();
            varList1.AddInt(15);
            varList1.AddInt64(criteriaID);
            // Units are destroyed before 880 subtype 15 is sent, the same order as in
            // SetStoryFinish.
            this.CheckDestoryFlowNpc(criteriaID);
            GameCommand.SendCustom(880, varList1);
        }
    }

    /// <summary>
    /// Drops units whose quest has ended, using the role's QuestCriteriaRecord and QuestRecord
    /// tables. A live unit goes when its criterion row is missing or its quest row has a state
    /// other than 1. A cached position goes when either row is missing or the state is not 1.
    /// </summary>
    public void CheckQuestFailOrRemove()
    {
        if ((UnityEngine.Object)UnitObjectManager.Instance.mRoleObject == (UnityEngine.Object)null || !UnitObjectManager.Instance.mRoleObject.DataObject.FindRecord("QuestCriteriaRecord") || !UnitObjectManager.Instance.mRoleObject.DataObject.FindRecord("QuestRecord"))
            return;
        for (int index1 = QuestFlowNpcManager.mQuestFlowNpcList.Count - 1; index1 >= 0; --index1)
        {
            QuestFlowCacheNpc questFlowCacheNpc = QuestFlowNpcManager.mQuestFlowNpcList[index1];
            long criteriaId = questFlowCacheNpc.CriteriaID;
            SysUtils.Var criteriaVar = new SysUtils.Var();
            criteriaVar.SetInt64(criteriaId);
            // Searches column 0 of QuestCriteriaRecord for the criterion. Column 4 of the found
            // row holds the quest id used below.
            int rowIndex1 = UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestCriteriaRecord", 0, criteriaVar, 0);
            if (rowIndex1 < 0)
            {
                questFlowCacheNpc.FlowNpcObject.DestroyObject();
                this.RemoveFlowNpcUnit(questFlowCacheNpc);
            }
            else
            {
                long taskId = UnitObjectManager.Instance.mRoleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", rowIndex1, 4);
                SysUtils.Var questVar = new SysUtils.Var();
                questVar.SetInt64(taskId);
                int rowIndex2 = UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestRecord", 0, questVar, 0);
                if (rowIndex2 >= 0)
                {
                    int taskState = UnitObjectManager.Instance.mRoleObject.DataObject.QueryRecordInt("QuestRecord", rowIndex2, 1);
                    // Any state other than 1 removes the unit. Example: state 2 destroys it, and
                    // state 1 keeps it.
                    if (taskState != 1)
                    {
                        questFlowCacheNpc.FlowNpcObject.DestroyObject();
                        this.RemoveFlowNpcUnit(questFlowCacheNpc);
                    }
                }
            }
        }
        // Only the lists inside the dictionary change, never its keys, so the foreach over the
        // dictionary stays valid. The backward loop keeps the removals safe.
        foreach (KeyValuePair<int, List<QuestFlowCachePos>> current in QuestFlowNpcManager.mQuestFlowOtherSceneDic)
        {
            for (int index = current.Value.Count - 1; index >= 0; --index)
            {
                QuestFlowCachePos questFlowCachePos = current.Value[index];
                long criteriaId = questFlowCachePos.CriteriaID;
                SysUtils.Var criteriaVar = new SysUtils.Var();
                criteriaVar.SetInt64(criteriaId);
                int rowIndex1 = UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestCriteriaRecord", 0, criteriaVar, 0);
                if (rowIndex1 < 0)
                {
                    this.RemoveFlowNpcCache(current.Key, questFlowCachePos);
                }
                else
                {
                    long taskId = UnitObjectManager.Instance.mRoleObject.DataObject.QueryRecordInt64("QuestCriteriaRecord", rowIndex1, 4);
                    SysUtils.Var questVar = new SysUtils.Var();
                    questVar.SetInt64(taskId);
                    int rowIndex2 = UnitObjectManager.Instance.mRoleObject.DataObject.FindRecordRow("QuestRecord", 0, questVar, 0);
                    if (rowIndex2 < 0)
                    {
                        this.RemoveFlowNpcCache(current.Key, questFlowCachePos);
                    }
                    else
                    {
                        int taskState = UnitObjectManager.Instance.mRoleObject.DataObject.QueryRecordInt("QuestRecord", rowIndex2, 1);
                        if (taskState != 1)
                            this.RemoveFlowNpcCache(current.Key, questFlowCachePos);
                    }
                }
            }
        }
    }
}
