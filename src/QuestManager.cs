/*
 * Drives automatic quest behaviour on the client and also holds an asset bundle dependency
 * manifest. QuestManager registers its event and level listeners in Awake and removes them in
 * OnDestroy. OnUpdate is not a Unity message, so something must call it each frame; it runs the
 * idle-player guide check about every 0.3 seconds and, every 20th frame in certain scene modes,
 * moves the role between path-finding and auto-fight. Static fields hold execution state that
 * other code reads and writes, and FindPathInfo carries path-finding requests as event payloads.
 * ABManifest maps bundle names to dependency arrays and converts that map to and from an XML
 * string.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using XLua;
using BrilaNo.Interface;

/// <summary>
/// Plain data holder with public fields and no behaviour of its own.
/// </summary>
public class QuestFlowCachePos
{
    public long NpcID;
    public Vector3 Pos;
    public Vector3 TargetPos;
    public long CriteriaID;
    public bool IsReach;
}

public class QuestFlowCacheNpc
{
    public int SceneID;
    public IUnitObject FlowNpcObject;
    public Dictionary<int, bool> storyFinish;
    public Vector3 TargetPos;
    public long CriteriaID;
}

public class FlowData
{
    public bool isFlow;
    public long criteriaID;
}

[LuaCallCSharp]
[Hotfix]
public class QuestManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance returns null before the component wakes
    /// and after it is destroyed.
    /// </summary>
    private static QuestManager _Instance = null;
    public static long currentExcuteTaskID = 0;//当前自动执行的任务或支线任务ID
    public static long changeSceneExcuteTaskID = 0;//优先寻找场景传送
    public static long lastExcuteTaskID = 0;//上次执行的任务
    public static long lastExcuteTaskNotSwitch = 0;
    /// <summary>
    /// OnDestroyPanel clears this when a panel with the same name is destroyed.
    /// </summary>
    public static string questOpenPanel = string.Empty;
    public static bool isQuestOpenAutoFight = false;//任务流程是否开启了自动战斗
    public static bool Excuting
    {
        get { return isExcuting; }
    }

    /// <summary>
    /// Written only by the ExcuteTaskEffect and CloseExcuteTaskEffect event handlers below.
    /// </summary>
    private static bool isExcuting = false;//是否正在自动执行任务

    public static long currentAddQuestID = 0;
    /// <summary>
    /// Counts up by a fixed 0.3 for each guide check that passes every condition. Any failed
    /// condition resets it to zero, so the guide fires only after the conditions hold without a
    /// break.
    /// </summary>
    private float mGuideToDoTaskTime = 0;
    /// <summary>
    /// Set once the guide fires and cleared by OnLevelChanged, so the guide can fire at most once
    /// per character level.
    /// </summary>
    public static bool mAlreadyGuideToDoTask = false;
    private float mUpdateTime = 0;
    public static QuestManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    private void Awake()
    {
        _Instance = this;

        ClientEventManager.Instance.AddEventListener("DestroyPanel", OnDestroyPanel);
        ClientEventManager.Instance.AddEventListener("ExcuteTaskEffect", OnExcuteTask);
        ClientEventManager.Instance.AddEventListener("CloseExcuteTaskEffect", OnCloseExcuteTask);

        // A change to the role's Level property re-arms the guide through OnLevelChanged.
        RoleSafeCallbackManager.Instance.BandProp("Level", OnLevelChanged, true);
    }

    /// <summary>
    /// Mirrors Awake step for step, so that listeners removed here match the ones added there.
    /// </summary>
    public void OnDestroy()
    {
        _Instance = null;

        ClientEventManager.Instance.RemoveEventListener("DestroyPanel", OnDestroyPanel);
        ClientEventManager.Instance.RemoveEventListener("ExcuteTaskEffect", OnExcuteTask);
        ClientEventManager.Instance.RemoveEventListener("CloseExcuteTaskEffect", OnCloseExcuteTask);

        RoleSafeCallbackManager.Instance.UnBandProp("Level", OnLevelChanged);
    }

    private void OnLevelChanged(IGameSceneObj sceneObj)
    {
        mAlreadyGuideToDoTask = false;
    }

    public void OnUpdate()
    {
        mUpdateTime += Time.deltaTime;
        // At 60 fps each deltaTime is about 0.0167, so the threshold is crossed on the 19th frame
        // (about 0.317 s). Resetting to 0 drops the overshoot, so each interval is slightly longer
        // than 0.3 s.
        if(mUpdateTime > 0.3)
        {
            CheckGuidePlayerDoTask();
            mUpdateTime = 0;
        }


        // At 60 fps this lets the quest logic below run three times per second.
        if (Time.frameCount % 20 != 0)
            return;

        // Love scenes re-run quests of type 11. Combat scenes first check whether enemies should
        // interrupt path-finding, then re-run quests of type 3.
        if (GameSceneManager.Instance.mSceneModel == SceneMode.LoveScene)
        {
            AutoFightAutoQuest(11);
        }
        else if (GameSceneManager.Instance.mSceneModel == SceneMode.ChapterScene
            || GameSceneManager.Instance.mSceneModel == SceneMode.CloneScene
            || GameSceneManager.Instance.mSceneModel == SceneMode.MultiScene
            || GameSceneManager.Instance.mSceneModel == SceneMode.TowerScene
            || GameSceneManager.Instance.SceneModel() == SceneMode.AdventureGroupScene)
        {
            CheckEnemysAutoFight();
            AutoFightAutoQuest(3);
        }
    }

    /// <summary>
    /// Switches from path-finding to fighting. It acts only while the role is moving toward a task
    /// target (currentExcuteTaskID &gt; 0), is not already auto-fighting, is not following anyone
    /// and has an auto-fight component. It also needs at least one enemy inside the search radius
    /// and a scene whose config allows auto-fight.
    /// </summary>
    private void CheckEnemysAutoFight()
    {
        IUnitObject iRoleObject = UnitObjectManager.Instance.mRoleObject;
        if (iRoleObject == null || iRoleObject.AutoFight || iRoleObject.mFollowGuid > 0 || iRoleObject.AutoFightComponent == null || !iRoleObject.IsFindingPath || currentExcuteTaskID <= 0)
            return;

        List<IUnitObject> result =
        UnitObjectManager.Instance.GetEnemysInCircle(iRoleObject, iRoleObject.Position, iRoleObject.Transform.forward,
        iRoleObject.AutoFightComponent.GetSearchRadius((int)GameSceneManager.Instance.SceneModel()), 0f, true);
        if (result == null || result.Count <= 0)
            return;

        GameDefine.SceneInfo sceneInfo = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
        if (sceneInfo == null || !sceneInfo.isAutoFight)
            return;

        // Movement is stopped through the Lua-side event before auto-fight is switched on.
        LuaStopAutoMove();

        UnitObjectManager.Instance.SetAutoFight(true);
    }

    /// <summary>
    /// Handles the reverse of CheckEnemysAutoFight. Once the role is auto-fighting but no longer
    /// path-finding, and no enemy is left in range while the animator is idle or fight-idle, it
    /// dispatches EventExcuteQuest for each server quest of the given type whose in-progress
    /// criterion is type 1.
    /// </summary>
    private void AutoFightAutoQuest(int questType)
    {
        IUnitObject iRoleObject = UnitObjectManager.Instance.mRoleObject;
        if (iRoleObject == null || iRoleObject.IsFindingPath || iRoleObject.DataObject == null || !iRoleObject.AutoFight 
            || iRoleObject.mFollowGuid > 0 || iRoleObject.AutoFightComponent == null)
            return;

        List<IUnitObject> result =
        UnitObjectManager.Instance.GetEnemysInCircle(iRoleObject, iRoleObject.Position, iRoleObject.Transform.forward,
        iRoleObject.AutoFightComponent.GetSearchRadius((int)GameSceneManager.Instance.SceneModel()), 0f, true);
        // An enemy still in range means the fight is not over, so no quest is resumed.
        if (result != null && result.Count > 0)
            return;

        if (UnitObjectManager.Instance.mRoleObject.AnimatorComponent == null
             || (!UnitObjectManager.Instance.mRoleObject.AnimatorComponent.isIdle && !UnitObjectManager.Instance.mRoleObject.AnimatorComponent.isFightIdle))
            return;

        List<QuestDataItem> dataList = new List<QuestDataItem>();
        List<SubQuestDataItem> subQuestDataList = new List<SubQuestDataItem>();
        QuestData.GetServerData(ref dataList, ref subQuestDataList);

        for (int i = 0; i < dataList.Count; i++)
        {
            QuestDataItem questData = dataList[i];
            QuestItem questItem = QuestData.GetQuestItem(questData.taskId);
            if (questItem == null)
                continue;

            if (questItem.Type != questType)
                continue;

            // Only the first subquest with state 1 and a known criteria item counts. If no
            // subquest qualifies, criteriaType stays 0 and the quest is skipped.
            int criteriaType = 0;
            for (int j = 0; j < questData.SubQuestList.Count; j++)
            {
                if (questData.SubQuestList[j].subTaskState == 1)
                {
                    QuestCriteriaItem criteriaItem = QuestCriteriaData.GetQuestCriteriaItem(questData.SubQuestList[j].subTaskId);
                    if (criteriaItem == null)
                        continue;

                    criteriaType = criteriaItem.CriteriaType;

                    break;
                }
            }

            if (criteriaType == 1)
            {
                // The event fires once per matching quest, so two matching quests in one pass give
                // two dispatches.
                ClientEventManager.Instance.DispatchEvent("EventExcuteQuest", questData);
                continue;
            }
        }
    }

    private void OnExcuteTask(object arg)
    {
        isExcuting = true;
    }

    private void OnCloseExcuteTask(object arg)
    {
        isExcuting = false;
    }

    private void OnDestroyPanel(object arg)
    {
        // A null argument casts to null and then returns at the next check.
        string panelName = (string)arg;
        if (string.IsNullOrEmpty(questOpenPanel) || string.IsNullOrEmpty(panelName))
            return;

        if (questOpenPanel == panelName)
            questOpenPanel = string.Empty;
    }

    /// <summary>
    /// Wraps the arguments into a FindPathInfo and sends them as one event payload. Whatever
    /// listens to EventFindPathByLua decides what to do with them.
    /// </summary>
    public void FindPathByLua(int type, long npcId, Vector3 pos, int sceneId, object data = null, object conf = null, string panel = null)
    {
        FindPathInfo info = new FindPathInfo(type, npcId, pos, sceneId, data, conf, panel);
        ClientEventManager.Instance.DispatchEvent("EventFindPathByLua", info);
    }

    public void LuaStopAutoMove()
    {
        ClientEventManager.Instance.DispatchEvent("LuaStopAutoMove", null);
    }

    /// <summary>
    /// Applies the same stop-and-fight switch as CheckEnemysAutoFight, but without the enemy
    /// search. Normal and base-area scenes are excluded, and the scene config must allow
    /// auto-fight.
    /// </summary>
    private void OnRoleBeHurt(object arg)
    {
        if (GameSceneManager.Instance.SceneModel() == SceneMode.NormalScene
             || GameSceneManager.Instance.SceneModel() == SceneMode.NorthBaseArea
             || GameSceneManager.Instance.SceneModel() == SceneMode.SouthBaseArea)
            return;

        IUnitObject iRoleObject = UnitObjectManager.Instance.mRoleObject;
        if (iRoleObject == null)
            return;

        GameDefine.SceneInfo sceneInfo = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
        if (sceneInfo == null || !sceneInfo.isAutoFight)
            return;

        if (iRoleObject.IsFindingPath && currentExcuteTaskID > 0)
        {
            LuaStopAutoMove();
            UnitObjectManager.Instance.SetAutoFight(true);
        }
    }

    /// <summary>
    /// Prompts a low-level player who is standing idle to start the main quest, then stays silent
    /// until the next level change. Each early return also resets the accumulated timer.
    /// </summary>
    private void CheckGuidePlayerDoTask()
    {
        if (mAlreadyGuideToDoTask)//已经引导过了
        {
            mGuideToDoTaskTime = 0;
            return;
        }

        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            mGuideToDoTaskTime = 0;
            return;
        }

        if(GameSceneManager.Instance.mSceneModel != SceneMode.NormalScene)
        {
            mGuideToDoTaskTime = 0;
            return;
        }

        int level = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Level");
        // If AutoQuestGuideMaxLevel is 20, level 19 continues and level 20 stops here.
        if (level >= GameTools.IntParse(GameData.GetGameData("AutoQuestGuideMaxLevel")))
        {
            mGuideToDoTaskTime = 0;
            return;
        }

        if (UnitObjectManager.Instance.mRoleObject.AnimatorComponent == null || !UnitObjectManager.Instance.mRoleObject.AnimatorComponent.isNormalIdle)
        {
            mGuideToDoTaskTime = 0;
            return;
        }

        string openPanels = GameData.GetGameData("AutoQuestPanel");
        if (string.IsNullOrEmpty(openPanels))
        {
            mGuideToDoTaskTime = 0;
            return;
        }

        // Split on ',' with no trimming, so each name must match a view's name exactly. Any
        // showing view that is not in this list blocks the guide.
        string[] openPanelArray = openPanels.Split(',');
        List<string> openPanelList = new List<string>(openPanelArray);

        List<IView> showingViews = GUIManager.Instance.ShowingView;
        for(int i = 0; i < showingViews.Count; i++)
        {
            IView view = showingViews[i];
            if (!view.InShow)
                continue;

            if(!openPanelList.Contains(view.name))
            {
                mGuideToDoTaskTime = 0;
                return;
            }
        }


        List<QuestDataItem> dataList = Allocator.CreateList<QuestDataItem>(0);
        List<SubQuestDataItem> subQuestDataList = Allocator.CreateList<SubQuestDataItem>(0);
        QuestData.GetServerData(ref dataList, ref subQuestDataList);

        for (int i = 0; i < dataList.Count; i++)
        {
            QuestDataItem questData = dataList[i];
            // The player is already running one of the active quests, so no prompt is needed.
            if(questData.taskId == currentExcuteTaskID)
            {
                mGuideToDoTaskTime = 0;
                return;
            }

            // A missing quest definition resets the timer but keeps scanning the remaining quests
            // instead of returning.
            QuestItem questItem = QuestData.GetQuestItem(questData.taskId);
            if (questItem == null)
            {
                mGuideToDoTaskTime = 0;
                continue;
            }

            // Only type 1 quests are checked against the path-finding blockers below.
            if (questItem.Type != 1)
                continue;

            if(questItem.NotFindPath)
            {
                mGuideToDoTaskTime = 0;
                return;
            }

            // An in-progress criterion that is missing, is marked NotFindPath or has CriteriaType
            // 8 blocks the guide entirely.
            for (int j = 0; j < questData.SubQuestList.Count; j++)
            {
                SubQuestDataItem subQuestItem = questData.SubQuestList[j];
                if (subQuestItem.subTaskState == 1)
                {
                    QuestCriteriaItem criteriaItem = QuestCriteriaData.GetQuestCriteriaItem(subQuestItem.subTaskId);
                    if (criteriaItem == null)
                    {
                        mGuideToDoTaskTime = 0;
                        return;
                    }

                    if(criteriaItem.NotFindPath)
                    {
                        mGuideToDoTaskTime = 0;
                        return;
                    }

                    if(criteriaItem.CriteriaType == 8)
                    {
                        mGuideToDoTaskTime = 0;
                        return;
                    }
                }
            }

        }

        // The step matches the 0.3 s check interval. With AutoQuestGuideTime set to 1, the timer
        // reads 0.3, 0.6, 0.9 and then 1.2, so the guide fires on the fourth passing check.
        mGuideToDoTaskTime += 0.3f;
        if (mGuideToDoTaskTime > GameTools.FloatParse(GameData.GetGameData("AutoQuestGuideTime")))
        { 
            mGuideToDoTaskTime = 0;
        }
        else
            return;

        // Two events are sent, and then the flag stops any repeat until OnLevelChanged clears it.
        ClientEventManager.Instance.DispatchEvent("GuideDoMainTask", null);
        ClientEventManager.Instance.DispatchEvent("StartClientGuideEvent", GameTools.IntParse(GameData.GetGameData("AutoQuestGuideID")));

        mAlreadyGuideToDoTask = true;
    }
}

/// <summary>
/// Mutable payload for the EventFindPathByLua event. The xLua attributes make it reachable from Lua
/// scripts.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class FindPathInfo
{
    public int type = 0;
    public long npcId = 0;
    public Vector3 pos = Vector3.zero;
    public int sceneId = 0;
    public object data = null;
    public object conf = null;
    public string panel = string.Empty;

    public FindPathInfo(int type, long npcId, Vector3 pos, int sceneId, object data, object conf, string panel)
    {
        this.type = type;
        this.npcId = npcId;
        this.pos = pos;
        this.sceneId = sceneId;
        this.data = data;
        this.conf = conf;
        this.panel = panel;
    }
}

/// <summary>
/// Maps each asset bundle name to the names of its dependencies. The map can be filled by Load,
/// LoadAddtive or SetDependency and written out by ToXMLString.
/// </summary>
public sealed class ABManifest
{
    public Dictionary<string, string[]> assetDataDic;
    public ABManifest()
    {
        assetDataDic = new Dictionary<string, string[]>();
    }
    /// <summary>
    /// The order follows the dictionary's enumeration order, not any sort.
    /// </summary>
    public string[] GetAllAssetBundles()
    {
        return assetDataDic.Keys.ToArray();
    }
    /// <summary>
    /// An unknown name returns a new empty array rather than null. A known name returns the stored
    /// array itself, so a caller that changes it also changes the manifest.
    /// </summary>
    public string[] GetAllDependencies(string assetBundleName)
    {
        if (assetDataDic.ContainsKey(assetBundleName))
        {
            return assetDataDic[assetBundleName];
        }
        return new string[0];
    }
    /// <summary>
    /// Stores the given dictionary reference as it is, without copying it.
    /// </summary>
    public void SetDependency(Dictionary<string, string[]> dictionary)
    {
        assetDataDic = dictionary;
    }
    /// <summary>
    /// Produces one assetbundle element per key, each holding a dependency element for every entry,
    /// inside a root element. A null map gives just the empty root.
    /// </summary>
    public string ToXMLString()
    { 
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Remove(0, sb.Length);
        sb.Append("<root >");
        if (assetDataDic != null)
        {
            foreach (string assetbundleName in assetDataDic.Keys)
            {
                string[] subAssetBundles = assetDataDic[assetbundleName];
                sb.Append("<assetbundle name='"); sb.Append(assetbundleName); sb.Append("'>");

                foreach (string subAssetBundle in subAssetBundles)
                {
                    sb.Append("<dependency name='"); sb.Append(subAssetBundle); sb.Append("'/>");
                }
                sb.Append("</assetbundle>");
            }

        }
        sb.Append("</root>");
        return sb.ToString();
    }
    /// <summary>
    /// Merges parsed entries into the existing map. The XmlResolver is set to null so the parser
    /// does not resolve external resources.
    /// </summary>
    public void LoadAddtive(string text)
    {
        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(text);
        System.Xml.XmlNodeList xAssetNodes = xml.SelectNodes("root/assetbundle");

        foreach (System.Xml.XmlNode abnode in xAssetNodes)
        {
            var abname = abnode.Attributes.GetNamedItem("name").Value;
            // The array is sized by the child count and filled with each child's name attribute in
            // document order.
            var SubDependency = new string[abnode.ChildNodes.Count];
            int count = 0;
            foreach (System.Xml.XmlNode sub in abnode.ChildNodes)
            {
                SubDependency[count] = sub.Attributes.GetNamedItem("name").Value;
                count++;

            }
            // A bundle that is already present keeps its existing dependencies. The first loaded
            // entry wins, and later text cannot overwrite it.
            if (!assetDataDic.ContainsKey(abname))
            {
                assetDataDic[abname] = SubDependency;
            }
        }
    }
    /// <summary>
    /// Builds a new manifest from the text. The indexer assignment means a bundle name repeated in
    /// the XML keeps its last occurrence, which is the opposite of LoadAddtive.
    /// </summary>
    public static ABManifest Load(string text)
    {
        ABManifest manifest = new ABManifest();
        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(text);
        System.Xml.XmlNodeList xAssetNodes = xml.SelectNodes("root/assetbundle");

        foreach (System.Xml.XmlNode abnode in xAssetNodes)
        {
            var abname = abnode.Attributes.GetNamedItem("name").Value;
            var SubDependency = new string[abnode.ChildNodes.Count];
            int count = 0;
            foreach (System.Xml.XmlNode sub in abnode.ChildNodes)
            {
                SubDependency[count] = sub.Attributes.GetNamedItem("name").Value;
                count++;

            }
            manifest.assetDataDic[abname] = SubDependency;
        }
        return manifest;

    }
}
