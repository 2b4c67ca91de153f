/*
 * Drives the main screen's left shortcut area, which has a quest list tab, a team tab and a
 * current-activity tab that fronts stored activity panels. OnStart caches UI children by hierarchy
 * path and starts loading the click round effect, OnShow subscribes through AddEvent and then
 * brings every section up to date, and OnHide unsubscribes through RemoveEvent. Role record
 * callbacks go through updateRecordChanged, which either rebuilds or patches the quest CustomList
 * or refreshes team data. OnUpdate runs every frame and handles the hide-button rotation, the
 * fade, the follow-the-leader pathing and a periodic "UpdateReachPosTask" dispatch. tabIndex is
 * shared by all three tabs, and idx is shared by three dot animations.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Linq;
using XLua;
using DG.Tweening;
using System.Text;
using BrilaNo.Interface;

[Hotfix]
[LuaCallCSharp]
public partial class MainLeftPanel : IView, IRecord
{

    #region 私有变量
    //左侧UI根节点
    RectTransform mLC;
    //任务界面
    Image mShortCutIma;
    //组队界面左侧
    Image mSCLeftIma;
    //任务选项高亮
    Image mTaskImaSelect;
    //组队选项高亮
    Image mTeamImaSelect;
    //任务tab
    Image mTaskIma;
    //组队tab
    Image mTeamIma;
    //任务文本
    Text mTaskTextTex;
    //新任务红点
    Image mTaskRedPoint;
    //组队文本
    Text mArmyTextTex;
    /// 当前活动tab
    Image mCurrentActivityIma;
    //当前活动高亮
    Image mCurrentActivityImaSelect;
    /// 当前活动tab文本
    Text mCurrentActivityTex;
    //组队右侧
    Image mSCRightIma;
    //任务面板
    RectTransform mTask;
    //右侧任务界面
    ScrollRect mTaskViewScr;
    /// <summary>
    /// Same TaskView object as mTaskViewScr and mTaskViewRect, fetched here as its Image component.
    /// </summary>
    Image mTaskViewIma;
    /// <summary>
    /// DynamicCtrlCurrentBtn resizes this view to a height of 336 or 229, depending on how many
    /// left tabs are visible.
    /// </summary>
    RectTransform mTaskViewRect;
    //组队TAB是显示队伍信息
    RectTransform mTeam;
    //没有队伍时候的创建按钮
    Image mCreateTeamIma;
    //准备匹配中
    Image mNotTeamWaitIma;
    /// <summary>
    /// Text of the matching indicator on the no-team page; updateTeamMatchRGU animates it while
    /// TeamAutoMatch is nonzero.
    /// </summary>
    Text mNotTeamWaitTex;
    //创建队伍按钮
    Image mNewTeamIma;
    //队伍大厅
    Image mTeamHallIma;
    //附近的队伍
    Image mAroundTeamIma;
    //有队伍时候显示
    Image mTeamMemberIma;
    //退伍按钮
    Image mExitIma;
    //整队按钮
    Image mArrayImg;
    //跟随按钮
    Image mFollowIma;
    //队伍列表
    SmartGridEx teamGrid;
    /// <summary>
    /// updateTeamData reads the height of the member grid to place mWaitIma just below the list.
    /// </summary>
    RectTransform teamGridRect;
    //跟随文字
    Text mFollowTex;
    //收起按钮
    Image mHideIma;
    /// <summary>
    /// Matching indicator under the member list, shown by updateTeamMathTimer while TeamAutoMatch
    /// is nonzero; upateMatchStatus animates mWaitITxt only while this object is active.
    /// </summary>
    Image mWaitIma;
    Text mWaitITxt;
    //邀请消息提示
    Image msgTipIma;
    Text msgTipNum;
    /// <summary>
    /// Every branch of SetTabButtonStatus turns this background off.
    /// </summary>
    Image mShortCutBg;

    /// <summary>
    /// Button row (exit, array, follow); updateTeamData scales it to zero when the team list has
    /// one entry or none, so the buttons appear only when there are other members.
    /// </summary>
    RectTransform mTabBtnListRect;

    /// <summary>
    /// Used only as a holder for a clip, volume and pitch, which OnDeadChanged passes to
    /// UGUITool.PlaySound when the role stops being dead.
    /// </summary>
    AudioSource mRevListen;
    /// <summary>
    /// Highlight for the quest being executed. It is reparented onto that quest's list cell, or
    /// onto its BG child, and parked back under mSCRightIma and deactivated when no quest is
    /// executing.
    /// </summary>
    Image mExcuteTaskEffect;

    public MainLeftPanel()
    {
    }

    /// <summary>
    /// CanvasGroup on the shortcut panel. OnUpdate changes its alpha by 0.1 per frame during a fade
    /// and switches raycasts and interactability at the two ends.
    /// </summary>
    CanvasGroup mCanvasGroup;
    /// <summary>
    /// Rect of the shortcut panel that onClickHideHandler and UICtrlLogic tween sideways; OnHide
    /// kills any tween still running on it.
    /// </summary>
    RectTransform mShortCurTras;
    /// <summary>
    /// While true, OnUpdate turns mHideIma by 30 degrees per frame. bForward picks the direction,
    /// and currRotate counts the angle from 0 to 180, so a full turn takes six frames: 30, 60 …
    /// 180.
    /// </summary>
    bool bRotate;
    bool bForward = true;
    /// <summary>
    /// True from the start of a slide tween until moveEnd. onClickHideHandler and the delayed show
    /// in UICtrlLogic do nothing while it or bRotate is set.
    /// </summary>
    bool bMove = false;
    int currRotate = 0;
    /// <summary>
    /// One-shot fade requests, each consumed by OnUpdate once alpha reaches its end, after about
    /// ten frames at 0.1 per step.
    /// </summary>
    bool bHideAni;
    bool bShowAni;
    /// <summary>
    /// Hidden offset: the hidden panel sits at startShortCutPos.x minus 50, and the shown panel at
    /// startShortCutPos.x.
    /// </summary>
    float moveXDis = 50;
    /// <summary>
    /// Active tab: 1 is the quest list, 2 is the team and 3 is the current activity.
    /// SetTabButtonStatus, SetArmyText and updateTeamData branch on it.
    /// </summary>
    private int tabIndex = 1;//1任务 2组队 3当前活动
    /// <summary>
    /// Quest sub-tab. In UpdateTaskList, 2 lists only twelveStarPalace quests and 1 lists every
    /// other type.
    /// </summary>
    private int mTaskTabIndex = 1;
    /// <summary>
    /// Set from the TeamID prop or from the team list size, and used to choose between the member
    /// page and the create-team page.
    /// </summary>
    private bool hasTeam = false;
    /// <summary>
    /// Scene mode cached in OnShow and OnSwitchScene. UpdateTaskList filters quests by it, and
    /// RefreshShortCutTaskList and ExcuteTaskEffect place effects according to it.
    /// </summary>
    private SceneMode mSceneType = SceneMode.NormalScene;
    /// <summary>
    /// After updateTeamData it holds the other members only, with the local role removed and the
    /// leader moved to index 0 and flagged isLeader. OnDestroy sets it to null.
    /// </summary>
    private List<TeamDataInfo> teamList = Allocator.CreateList<TeamDataInfo>();
    /// <summary>
    /// Member grid, created lazily with 4 as the count argument the first time the role has a team.
    /// It is destroyed and cleared in OnDestroy.
    /// </summary>
    private SmartGridInstance<TeamItemRenderer, TeamDataInfo> gridIns;
    /// <summary>
    /// Dot strings for the waiting and following animations. idx walks 0..5 and wraps, so the text
    /// grows by one dot per tick and then starts again.
    /// </summary>
    private string[] arr = new string[]{ ".", "..", "...", "....", ".....", "......" };

    /// <summary>
    /// Loaded asynchronously in OnStart, so every user checks it for null. When no quest cell owns
    /// it, it is parked under mSCRightIma and deactivated.
    /// </summary>
    private GameObject mTaskClickRoundEffect;

    /// <summary>
    /// Text keys indexed by QuestItem.Type. GetMainLeftQuestCell uses them as the bracketed prefix
    /// when QuestData.GetQuestPrefix returns nothing, so Type must lie within 0..12 for that
    /// lookup.
    /// </summary>
    private string[] QuestSampleType = new string[] { "QuestSampleType_None", "QuestSampleType_Main", "QuestSampleType_Branch",
        "QuestSampleType_CloneScene", "QuestSampleType_Daily", "QuestSampleType_Weekly", "QuestSampleType_Guide",
        "QuestSampleType_Guild", "QuestSampleType_FiveCricles", "QuestSampleType_Teacher", "QuestSampleType_Treasure", "QuestSampleType_Love", "QuestSampleType_Book"};

    /// <summary>
    /// The two quest sub-tab buttons and their check images; ShowTaskTab hands them to a
    /// TabButtonGroupController as buttons and "down" states.
    /// </summary>
    private GameObject mTaskTab;
    private GameObject mTaskTabDi;
    private GameObject mAdventureTab;
    private GameObject mAdventureTabDi;

    /// <summary>
    /// PanelHideTween on the shortcut panel; onClickHideHandler removes its events while hidden and
    /// adds them back when shown.
    /// </summary>
    PanelHideTween mLeftPanel;

    private TabButtonGroupController mTaskTabController;
    private CustomList mCList;
    /// <summary>
    /// Shared cursor into arr for upateMatchStatus, updateTeamMatchRGU and updataFollowRGU, so when
    /// more than one of them runs they advance the same counter.
    /// </summary>
    private int idx;
    /// <summary>
    /// Copy of the role's TeamFollowRGUID, refreshed in onFollowChanged. Nonzero means the role is
    /// following someone, and OnUpdate and the follow button branch on it.
    /// </summary>
    private long mRguid;
    /// <summary>
    /// Snapshot of the Dead prop taken in OnShow. onClickArrayHandler and onClickFollowHandler
    /// compare it with 1, while OnDeadChanged and CheckDead read the prop directly.
    /// </summary>
    private int isDead;
    /// <summary>
    /// Set and cleared by the ClearScreenPanel and RestoreScreenPanel events; while set,
    /// showUpdateEffect plays nothing.
    /// </summary>
    private bool isBeHide;
    /// <summary>
    /// Anchored position of the shortcut panel captured in OnStart, used as the shown position for
    /// every slide tween.
    /// </summary>
    private Vector2 startShortCutPos = Vector2.zero;
    /// <summary>
    /// Five pairs of offsets around the leader. GetWalkPosition picks pair standIndex, that is
    /// entries standIndex*2 and standIndex*2+1, so members with different list positions aim at
    /// different spots.
    /// </summary>
    private Vector2[] aroundCoord = new Vector2[]
    {
        new Vector2(0f, -0.5f), new Vector2(0f, 0.5f), new Vector2(0.5f, -0.5f), new Vector2(-0.5f, 0.5f),
        new Vector2(0.5f, 0f), new Vector2(-0.5f, 0f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, -0.5f),
        new Vector2(1f, 1f), new Vector2(-1f, -1f)
    };
    /// <summary>
    /// Role position at the last check where the path to the leader was not valid.
    /// upateFollowCaptain stops auto movement when the role has not moved 0.001 since that check.
    /// </summary>
    private Vector3? lastPosition;
    /// <summary>
    /// Index the local role had in the raw team list, recorded by updateTeamData before the role is
    /// removed; it selects the offset pair in GetWalkPosition.
    /// </summary>
    private int standIndex;
    /// <summary>
    /// Set when the player takes manual control of a quest while following. upateFollowCaptain then
    /// does nothing, and onFollowChanged does not call LuaStopAutoMove, so the new quest path
    /// survives.
    /// </summary>
    private bool needStopFollow;
    /// <summary>
    /// Raised by onTeamChanged when the role is in a team; each updateTeamData run then calls
    /// CheckSwitchArmyTab, which clears it once the team has more than one member.
    /// </summary>
    private bool needSwitchArmyTab;
    /// <summary>
    /// Set by onBreakFollow and cleared by a new follow or an accepted array request; while true,
    /// upateFollowCaptain issues no path requests.
    /// </summary>
    private bool realBreakFollow;
    /// <summary>
    /// Unscaled time of the last follow attempt. Both the follow button and the automatic re-follow
    /// in OnUpdate wait at least 0.5 seconds between attempts.
    /// </summary>
    private float lastFollowTime;
    /// <summary>
    /// Leader position written by CheckCaptainVisible in OnUpdate and read right after by
    /// CheckCaptainOverDistance, so the two calls must stay in that order.
    /// </summary>
    private Vector3 mTempPos;
    /// <summary>
    /// Name of the UI effect loaded in OnStart that becomes mTaskClickRoundEffect.
    /// </summary>
    private string UI_ZJM_renwuing = "UI_ZJM_renwuing";
    /// <summary>
    /// Activity panels currently stored through OnStorage, keyed by view name. UICtrlLogic removes
    /// and re-adds a key on show, and SetCurrentPanelVisble treats Keys.Last() as the panel to
    /// display.
    /// </summary>
    private Dictionary<string, bool> CurrPanelSequence = new Dictionary<string, bool>();

    #endregion

    #region 调用方法
    public override void OnPreView()
    {
        base.OnPreView();
    }

    public override void OnResume()
    {
        base.OnResume();
    }

    public override void OnStart(params object[] args)
    {
        base.OnStart(args);
        // Every lookup below depends on the prefab hierarchy paths; renaming or moving a node in
        // the prefab breaks the matching field.
        mLC = this.GetChild<RectTransform>("content/LC");
        mShortCutIma = this.GetChild<Image>("content/LT/ShortCut");
        mSCLeftIma = GetChild<Image>("content/LT/ShortCut/SCLeft");
        mTaskImaSelect = GetChild<Image>("content/LT/ShortCut/SCLeft/Task/Select");
        mTeamImaSelect = GetChild<Image>("content/LT/ShortCut/SCLeft/Army/Select");
        mTaskIma = GetChild<Image>("content/LT/ShortCut/SCLeft/Task");
        mTeamIma = GetChild<Image>("content/LT/ShortCut/SCLeft/Army");
        mTaskTextTex = GetChild<Text>("content/LT/ShortCut/SCLeft/Task/TaskText");
        mTaskRedPoint = GetChild<Image>("content/LT/ShortCut/SCLeft/Task/RedPoint");
        mArmyTextTex = GetChild<Text>("content/LT/ShortCut/SCLeft/Army/ArmyText");
        mCurrentActivityIma = GetChild<Image>("content/LT/ShortCut/SCLeft/CurrentActivity");
        mCurrentActivityImaSelect = GetChild<Image>("content/LT/ShortCut/SCLeft/CurrentActivity/Select");
        mCurrentActivityTex = GetChild<Text>("content/LT/ShortCut/SCLeft/CurrentActivity/CurrentTex");
        mSCRightIma = GetChild<Image>("content/LT/ShortCut/SCRight");
        mTask = GetChild<RectTransform>("content/LT/ShortCut/SCRight/Task");
        // The same TaskView node is fetched three times as different components: the ScrollRect
        // for stopping movement, the Image, and the RectTransform for resizing.
        mTaskViewScr = GetChild<ScrollRect>("content/LT/ShortCut/SCRight/Task/TaskView");
        mTaskViewIma = GetChild<Image>("content/LT/ShortCut/SCRight/Task/TaskView");
        mTaskViewRect = GetChild<RectTransform>("content/LT/ShortCut/SCRight/Task/TaskView");
        mTeam = GetChild<RectTransform>("content/LT/ShortCut/SCRight/Team");
        mCreateTeamIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_CreateTeam");
        mNotTeamWaitIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_CreateTeam/Img_Wait");
        mNotTeamWaitTex = GetChild<Text>("content/LT/ShortCut/SCRight/Team/Tab_CreateTeam/Img_Wait/STxt_Pare");
        mNewTeamIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_CreateTeam/ImgBtn_NewTeam");
        mTeamHallIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_CreateTeam/ImgBtn_TeamHall");
        mAroundTeamIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_CreateTeam/ImgBtn_NearTeam");
        mTeamMemberIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember");
        mExitIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Tab_BtnList/ImgBtn_Exit");
        mArrayImg = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Tab_BtnList/ImgBtn_Array");
        mFollowIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Tab_BtnList/ImgBtn_Follow");
        teamGrid = GetChild<SmartGridEx>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Scrv_Team/Viewport/Content");
        teamGridRect = GetChild<RectTransform>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Scrv_Team/Viewport/Content");
        mFollowTex = GetChild<Text>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Tab_BtnList/ImgBtn_Follow/_STxt_Follow");
        mHideIma = GetChild<Image>("content/LT/Image");
        mWaitIma = GetChild<Image>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Scrv_Team/Viewport/Img_Wait");
        mWaitITxt = GetChild<Text>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Scrv_Team/Viewport/Img_Wait/STxt_Pare");
        msgTipIma = GetChild<Image>("content/LT/ShortCut/SCLeft/Army/Img_MsgTips");
        msgTipNum = GetChild<Text>("content/LT/ShortCut/SCLeft/Army/Img_MsgTips/Txt_reqNum");
        mShortCutBg = GetChild<Image>("content/LT/ShortCut/BG");
        mTabBtnListRect = GetChild<RectTransform>("content/LT/ShortCut/SCRight/Team/Tab_TeamMember/Tab_BtnList");

        mRevListen = GetChild<AudioSource>("content/LT/RevListen");

        mExcuteTaskEffect = GetChild<Image>("content/LT/ShortCut/SCRight/ExcuteTask");

        // The quest sub-tab objects are found with transform.Find and dereferenced at once, so
        // these four paths must exist in the prefab.
        mTaskTab = transform.Find("content/LT/ShortCut/SCRight/Task/TaskTab/TaskBtn").gameObject;
        mAdventureTab = transform.Find("content/LT/ShortCut/SCRight/Task/TaskTab/AdventureBtn").gameObject;
        mTaskTabDi = transform.Find("content/LT/ShortCut/SCRight/Task/TaskTab/TaskBtn/CheckImage").gameObject;
        mAdventureTabDi = transform.Find("content/LT/ShortCut/SCRight/Task/TaskTab/AdventureBtn/CheckImage").gameObject;

        // CustomList that renders the quest rows; cells are looked up by quest id throughout the
        // class.
        mCList = GetChild<CustomList>("content/LT/ShortCut/SCRight/Task/TaskView/_Viewport/Content");

        // The CanvasGroup and rect come from the shortcut Image, so the fade and the slide act on
        // the same panel.
        mCanvasGroup = mShortCutIma.GetComponent<CanvasGroup>();
        mShortCurTras = mShortCutIma.rectTransform;
        // Captured before any tween can move the panel, because every later hide and show is
        // computed from this position.
        startShortCutPos = mShortCurTras.anchoredPosition;


        // Panel tween component whose events onClickHideHandler switches off and on.
        mLeftPanel = mShortCutIma.gameObject.GetComponent<PanelHideTween>();

        // The round effect loads asynchronously. Code that reaches it through
        // mTaskClickRoundEffect may run before it arrives, so it checks for null first.
        UIEffectManager.GetUIEffect(UI_ZJM_renwuing, LoadTaskingComplete, mSCRightIma.transform, false);
    }


    /// <summary>
    /// Subscribes first and then syncs every section with the role's current state. The handlers
    /// are called directly with null so the UI matches the props before any change notification
    /// arrives.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();

        AddEvent();
        // The scene mode must be set before RefreshShortCutTaskList, because quest filtering and
        // effect placement depend on it.
        mSceneType = GameSceneManager.Instance.SceneModel();
        isDead = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Dead");
        SetTabButtonStatus(true);
        // Creates the sub-tab controller with the current mTaskTabIndex before the list is built
        // for that index.
        ShowTaskTab();
        RefreshShortCutTaskList(mTaskTabIndex);
        onTeamChanged(null);
        updateTeamMatch();
        updateTeamRequest();
        onFollowChanged(null);
        onEnterScene(null);

        // Asks the server for team HP and MP only when the role has a team.
        syncTeamProp();
        CheckDead();

        // A second team refresh one second later under the key "updateTeam", which OnDestroy
        // removes.
        TimerManager.Instance.AddOnceTimer("updateTeam", 1, delegate (object[] args)
        {
            updateTeamData();
        }, null);

    }

    /// <summary>
    /// Undoes AddEvent and stops the slide tween and the member-list matching timer. The no-team
    /// matching timer and the delayed team timer are removed only in OnDestroy.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();
        RemoveEvent();
        TweenManager.Instance.DoKill(mShortCurTras);
        TimerManager.Instance.RemoveTimer("MainLeftPanel_MatchTeam");
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Resets the static hide flag and the QuestManager execute ids, so a new instance of the
        // panel starts shown and with no highlighted quest.
        QuestMainLeftCheck.MainLeftHide = false;

        QuestManager.lastExcuteTaskID = 0;
        QuestManager.currentExcuteTaskID = 0;
        QuestManager.currentAddQuestID = 0;
        QuestManager.changeSceneExcuteTaskID = 0;
        TimerManager.Instance.RemoveTimer("updateTeamMatchRGUKey");
        TimerManager.Instance.RemoveTimer("MainLeftPanel_MatchTeam");
        TimerManager.Instance.RemoveTimer("updateTeam");
        // The grid is destroyed before teamList is dropped, so its renderers are gone while their
        // data list is released.
        if (gridIns != null)
        {
            gridIns.destroy();
            gridIns = null;
        }
        teamList = null;
        //这边调用特殊接口释放
        DestroyComponent();
    }


    #region 私有方法

    /// <summary>
    /// Drops the cached UI references and destroys the sub-tab controller. It runs last in
    /// OnDestroy, after OnHide has already removed the handlers that use these fields.
    /// </summary>
    private void DestroyComponent()
    {
        mLC                  = null;
        mShortCutIma         = null;
        mSCLeftIma           = null;
        mTaskImaSelect       = null;
        mTeamImaSelect       = null;
        mTaskIma             = null;
        mTaskTextTex         = null;
        mTaskRedPoint        = null;
        mArmyTextTex         = null;
        mCurrentActivityIma  = null;
        mCurrentActivityImaSelect = null;
        mCurrentActivityTex  = null;
        mSCRightIma          = null;
        mTask                = null;
        mTaskViewScr         = null;
        mTaskViewIma         = null;
        mTaskViewRect        = null;
        mCreateTeamIma       = null;
        mNotTeamWaitIma      = null;
        mNotTeamWaitTex      = null;
        mNewTeamIma          = null;
        mTeamHallIma         = null;
        mAroundTeamIma       = null;
        mTeamMemberIma       = null;
        mExitIma             = null;
        mArrayImg            = null;
        mFollowIma           = null;
        teamGrid             = null;
        teamGridRect         = null;
        mFollowTex           = null;
        mHideIma             = null;
        mWaitIma             = null;
        mWaitITxt            = null;
        msgTipIma            = null;
        msgTipNum            = null;
        mShortCutBg          = null;
        mTabBtnListRect      = null;
        mRevListen           = null;
        mExcuteTaskEffect    = null;
        mCList             = null;
        mCanvasGroup         = null;
        mShortCurTras        = null;

        if(mTaskTabController != null)
        {
            mTaskTabController.destroy();
            mTaskTabController = null;
        }

        mTaskTab = null;
        mTaskTabDi = null;
        mAdventureTab = null;
        mAdventureTabDi = null;

        mLeftPanel = null;
    }
    #endregion

    #endregion

    #region IView function
    /// <summary>
    /// Convenience accessor for the local role object held by UnitObjectManager.
    /// </summary>
    public RoleObject GetRole()
    {
        return UnitObjectManager.Instance.mRoleObject;
    }

    /// <summary>
    /// Per-frame driver. The order is: input-driven cancels, hide-button rotation, follow logic,
    /// fade, then a dispatch every 30 frames.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();

        // When the player moves the role directly, any team follow is cancelled and quest
        // auto-pathing is stopped, so manual movement wins over both.
        if (RoleControlManager.Instance.mIsMoving)
        {
            if (mRguid > 0)
            {
                TeamDataProvider.CancelFollow();
            }
            if (UnitObjectManager.Instance.mRoleObject.IsFindingPath)
            {
                QuestManager.Instance.LuaStopAutoMove();
            }
        }

        // Turns the hide button 30 degrees per frame. Forward stops once currRotate reaches 180,
        // backward once it reaches 0, and the last step is still applied on that frame.
        if (bRotate)
        {
            if (bForward)
            {
                currRotate += 30;
                if (currRotate >= 180)
                    bRotate = false;
                mHideIma.transform.Rotate(0, 0, 30);
            }
            else
            {
                currRotate -= 30;
                if (currRotate <= 0)
                    bRotate = false;
                mHideIma.transform.Rotate(0, 0, -30);
            }
        }
        // Following branch. Every 5 frames the follow text gets a dot, and every 10 frames the
        // path toward the leader is updated.
        if (mRguid != 0)
        {
            if (Time.frameCount % 5 == 0)
            {
                updataFollowRGU();
            }
            if (Time.frameCount % 10 == 0 && UnitObjectManager.Instance.mRoleObject != null)
            {
                // When auto-fight is on, the last follow was manual and the leader is loaded
                // within 10 units, the role only stops auto movement instead of chasing. In any
                // other case upateFollowCaptain runs.
                if (UnitObjectManager.Instance.mRoleObject.AutoFight && TeamDataProvider.LastFollowStatus.Manul && CheckCaptainVisible(out mTempPos)
                    && !CheckCaptainOverDistance())
                {
                    UnitObjectManager.Instance.mRoleObject.StopAutoMove();
                }
                else
                {
                    upateFollowCaptain();
                }
            }
        }
        else if (!TeamDataProvider.LastFollowStatus.Manul && UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("LeaderID") != 0)
        {
            long leader_guid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("LeaderID");

            Vector3 pos;
            bool find = UnitObjectManager.Instance.FindUnitObjectPositionByRGuid(leader_guid, out pos);
            if (!find)
            {
                // In scenes where conveying is allowed, a synced position for the leader counts as
                // found, so no re-follow is sent for that leader.
                if (TeamDataProvider.CheckAllowConvey((int)mSceneType))
                {
                    //如果押镖过程中队长离开，则跟随过去时，还是需要立马传到队长位置
                    MemberPos p = DataProviderManager.Instance.teamPosSync.GetMemberPosition(leader_guid);
                    find = (p != null);
                }

                // Re-follow attempts are throttled to one per 0.5 seconds of unscaled time;
                // without this, the request would be sent every frame while the leader stays
                // missing.
                if (!find && Time.unscaledTime - lastFollowTime >= 0.5f)
                {
                    TeamDataProvider.AgainFollowCaptain();
                    QuestManager.Instance.LuaStopAutoMove();

                    lastFollowTime = Time.unscaledTime;
                }
            }
        }

        // Fade-out ends at alpha 0 with raycasts and interaction off, so the hidden panel cannot
        // be clicked.
        if (bHideAni)
        {
            mCanvasGroup.alpha -= 0.1f;
            if (mCanvasGroup.alpha <= 0)
            {
                mCanvasGroup.alpha = 0;
                mCanvasGroup.blocksRaycasts = false;
                mCanvasGroup.interactable = false;
                bHideAni = false;
            }
        }
        // Fade-in ends at alpha 1 with raycasts and interaction back on.
        if (bShowAni)
        {
            mCanvasGroup.alpha += 0.1f;
            if (mCanvasGroup.alpha >= 1)
            {
                mCanvasGroup.alpha = 1;
                mCanvasGroup.blocksRaycasts = true;
                mCanvasGroup.interactable = true;
                bShowAni = false;
            }
        }


        // Every 30 frames other listeners are told to recheck reach-position quests.
        if (Time.frameCount % 30 == 0)
        {
            ClientEventManager.Instance.DispatchEvent("UpdateReachPosTask", null);
        }
     
    }


    #endregion

    #region IRecord function
    /// <summary>
    /// Row-added callback for the records registered in AddEvent. Quest and accept rows may mark
    /// the new quest to be pushed to the top; a criteria row may open a guide panel; most branches
    /// end in a refresh at the bottom.
    /// </summary>
    public void on_record_add_row(string strRecordName, int nRow, int nRows)
    {
        if (strRecordName == "QuestRecord" || strRecordName == "QuestAcceptRecord")
        {
            // The update effect is requested before the row is resolved; it looks the row up again
            // itself after a delay.
            showUpdateEffect(strRecordName, nRow);

            QuestDataItem item = null;
            if (strRecordName == "QuestRecord")
            {
                item = QuestData.GetOneTaskByRow(nRow);
            }
            else if (strRecordName == "QuestAcceptRecord")
            {
                item = QuestData.GetOneCanAcceptByRow(nRow);
            }

            if (item == null) { return; }

            QuestItem _item = QuestData.GetQuestItem(item.taskId);
            // A quest configured as AcceptIsTop toTop is recorded as the newly added quest in
            // QuestManager.currentAddQuestID.
            if (_item != null && _item.AcceptIsTop == (int)QuestAcceptTaskDirection.toTop)
            {
                QuestManager.currentAddQuestID = item.taskId;
            }
        }
        else if (strRecordName == "QuestCriteriaRecord")
        {
            SubQuestDataItem item = QuestData.GetOneCriteriaByRow(nRow);
            if (item == null)
            {
                return;
            }

            QuestItem _item = QuestData.GetQuestItem(item.subTaskSuperID);
            if (_item != null && _item.AcceptIsTop == (int)QuestAcceptTaskDirection.toTop)
            {
                QuestManager.currentAddQuestID = item.subTaskSuperID;
            }

            // The criteria branch refreshes here with a full rebuild and returns at the end, so it
            // never reaches the shared refresh at the bottom of the method.
            updateRecordChanged(strRecordName, true);
            ClientEventManager.Instance.DispatchEvent("QuestCheckFlowNpcCreate", item.subTaskId);

            // Criteria without configuration stop here, after the refresh and the flow-NPC event
            // but before the CG and guide handling.
            QuestCriteriaItem criteria = QuestCriteriaData.GetQuestCriteriaItem(item.subTaskId);
            if (criteria == null) { return; }


            ClientEventManager.Instance.DispatchEvent("EventPlayQuestCG", item.subTaskId);
            //此条任务增加引导界面
            if (!string.IsNullOrEmpty(criteria.GuidePanel))
            {
                string str = criteria.GuidePanel;
                string [] strArr = str.Split(';');
                if (strArr.Length >= 1)
                {
                    string viewName = strArr[0];
                    if (viewName == "AdventureTipsPanel")
                    {
                        IView.SetUIData(viewName, item.subTaskId);
                        GUIManager.Instance.CreateView(viewName, true);
                    }
                }
            }
            return;
        } 
        else if (strRecordName == "LoopQuestRecord")
        {
            // Loop-quest rows first update the loop step of their cell, and then fall through to
            // the general refresh at the bottom.
            LoopQuestDataItem item = QuestData.GetOneQuestGroupDataByRow(nRow);
            if (item != null)
            {
                long questGroupId = item.questId;
                updateRecordChanged(strRecordName, false, questGroupId);
            }
        }
        else if(strRecordName == "QuestRedPointRemoveRecord")
        {
            //检查是否有可接任务
            List<QuestDataItem> canAcceptArr = QuestData.GetCanAcceptTaskList();
            bool flag = CheckCanAccept(canAcceptArr);
            mTaskRedPoint.gameObject.SetActive(flag);
        }

        // Shared full refresh for every branch except criteria. For team_rec and BeRequestRecord,
        // updateRecordChanged routes this to the team handlers.
        updateRecordChanged(strRecordName, true);
    }

    /// <summary>
    /// Quest-type records are excluded from the refresh here because on_record_remove_row_before
    /// already removed their cells; other records, such as team_rec, are refreshed.
    /// </summary>
    public void on_record_remove_row(string strRecordName, int nRow)
    {
        if (strRecordName != "QuestRecord" &&
           strRecordName != "QuestCriteriaRecord" &&
            strRecordName != "QuestAcceptRecord" &&
            strRecordName != "LoopQuestRecord" &&
            strRecordName != "LoopQuestCanAcceptRecord")
        {
            updateRecordChanged(strRecordName, true);
        }

        // Removing a quest row can end a flowing NPC, so flow NPCs are checked again.
        if (strRecordName == "QuestRecord")
        {
            QuestFlowNpcManager.Instance.CheckQuestFailOrRemove();
        }
    }

    /// <summary>
    /// Runs while the row still exists, so its row number can still be turned into a quest item
    /// before the data is gone.
    /// </summary>
    public void on_record_remove_row_before(string strRecordName, int nRow)
    {
        if (strRecordName == "QuestRecord")
        {
            QuestDataItem item = QuestData.GetOneTaskByRow(nRow);
            if (item == null) { return; }

            QuestItem _item = QuestData.GetQuestItem(item.taskId);
            if (_item == null) { return; }

            ClientEventManager.Instance.DispatchEvent("EventCheckQuestFlag", item);
            ClientEventManager.Instance.DispatchEvent("QuestDeleteEvent", item.taskId);
            // Removing the quest being executed closes its highlight effect and stops auto-pathing
            // toward it.
            if (item.taskId == QuestManager.currentExcuteTaskID)
            {
                ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
                QuestManager.Instance.LuaStopAutoMove();
            }
            // Quest cells are named after their quest id, so parsing the round effect's parent
            // name shows whether the effect sits on the removed cell; if it does, the effect is
            // parked before the cell is removed.
            if (mTaskClickRoundEffect != null && mTaskClickRoundEffect.transform.parent != null
                && GameTools.LongParse(mTaskClickRoundEffect.transform.parent.gameObject.name) == item.taskId)
            {
                mTaskClickRoundEffect.transform.SetParent(mSCRightIma.transform);
                GameTools.SafeActive(mTaskClickRoundEffect.gameObject, false);
            }

            // Removes just this cell, identified by id and state, instead of rebuilding the whole
            // list.
            mCList.RemoveCellByID(item.taskId, item.taskState);
        }
        else if (strRecordName == "QuestAcceptRecord")
        {
            QuestDataItem item = QuestData.GetOneCanAcceptByRow(nRow);
            if (item == null) { return; }

            if (mTaskClickRoundEffect != null && mTaskClickRoundEffect.transform.parent != null
                && GameTools.LongParse(mTaskClickRoundEffect.transform.parent.gameObject.name) == item.taskId)
            {
                mTaskClickRoundEffect.transform.SetParent(mSCRightIma.transform);
                GameTools.SafeActive(mTaskClickRoundEffect.gameObject, false);
            }

            mCList.RemoveCellByID(item.taskId, item.taskState);
        }
        else if (strRecordName == "QuestCriteriaRecord")
        {
            SubQuestDataItem item = QuestData.GetOneCriteriaByRow(nRow);
            if (item == null) { return; }

            QuestCriteriaItem criteria = QuestCriteriaData.GetQuestCriteriaItem(item.subTaskId);
            if (criteria == null) { return; }

            ClientEventManager.Instance.DispatchEvent("QuestCriteriaDeleteEvent", item.subTaskId);
            // DoingBubble entries use the form "npcId:text"; entries that split into exactly two
            // parts hide the bubble of the NPC whose id comes first.
            if (criteria.DoingBubble.Count > 0)
            {
                for (int i = 0; i < criteria.DoingBubble.Count-1; i++)
                {
                    string bubble = criteria.DoingBubble[i];
                    string[] arr = bubble.Split(':');
                    if (arr.Length == 2)
                    {
                        UnitObjectManager.Instance.HideNpcBubbel(GameTools.LongParse(arr[0]));
                    }
                }
            }


            // Criteria rows belong to a parent quest, so the round effect is compared with
            // subTaskSuperID rather than the sub-quest id.
            if (mTaskClickRoundEffect != null && mTaskClickRoundEffect.transform.parent != null
                && GameTools.LongParse(mTaskClickRoundEffect.transform.parent.gameObject.name) == item.subTaskSuperID)
            {
                mTaskClickRoundEffect.transform.SetParent(mSCRightIma.transform);
                GameTools.SafeActive(mTaskClickRoundEffect.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Cell-changed callback. It resolves the quest id the row belongs to, patches that one list
    /// cell, and handles the special columns listed below.
    /// </summary>
    public void on_record_single_grid(string strRecordName, int nRow, int nCol)
    {
        long quest_id = 0;

        if (strRecordName == "QuestRecord")
        {
            QuestDataItem item = QuestData.GetOneTaskByRow(nRow);
            if (item != null)
            {
                quest_id = item.taskId;
            }

            // Column 2 of QuestRecord goes to updateRecordChanged with its defaults and returns
            // before the per-quest patch and the column 1 and 3 handling below.
            if (nCol == 2)
            {
                updateRecordChanged(strRecordName);
                return;
            }
        }
        else if (strRecordName == "QuestCriteriaRecord")
        {
            SubQuestDataItem item = QuestData.GetOneCriteriaByRow(nRow);
            if (item != null)
            {
                quest_id = item.subTaskSuperID;
            }

            QuestCriteriaItem _item = item != null ? QuestCriteriaData.GetQuestCriteriaItem(item.subTaskId) : null;
            if (_item != null)
            {
                // Progress on visit-NPC, fight-NPC or checkpoint criteria announces a left-panel
                // refresh to other listeners.
                if (_item.CriteriaType == (int)QuestCriteriaType.questVisitNPC
                    || _item.CriteriaType == (int)QuestCriteriaType.questFightNpc
                    || _item.CriteriaType == (int)QuestCriteriaType.questFightCheckPoint)
                {
                    ClientEventManager.Instance.DispatchEvent("QuestMainLeftRefresh", null);
                }
            }
        }
        else if (strRecordName == "QuestAcceptRecord")
        {
            QuestDataItem item = QuestData.GetOneCanAcceptByRow(nRow);
            if (item != null)
            {
                quest_id = item.taskId;
            }
        }
        else if (strRecordName == "LoopQuestRecord")
        {
            // Only the loopTaskIndex column of a loop quest is handled; other columns return
            // without any refresh.
            if (nCol != LoopQuestDataItem.ItemId.loopTaskIndex)
            {
                return;
            }
            LoopQuestDataItem item = QuestData.GetOneQuestGroupDataByRow(nRow);
            if (item != null)
            {
                quest_id = item.questId;
            }
        }

        // Patches a single cell with isFixed false; quest_id stays 0 when the row could not be
        // resolved.
        updateRecordChanged(strRecordName, false, quest_id);

        // Column 3 of QuestRecord plays the update flash on the changed quest's cell.
        if(strRecordName == "QuestRecord" && nCol == 3)
        {
            showUpdateEffect(strRecordName, nRow);
        }
  
        // For column 1 of any record, flow NPCs are rechecked and the row is looked up in the
        // quest record; if that quest is the one being executed and its state is 3, the execute
        // effect is closed.
        if (nCol == 1)
        {
            QuestFlowNpcManager.Instance.CheckQuestFailOrRemove();

            QuestDataItem item = QuestData.GetOneTaskByRow(nRow);
            if (item != null && item.taskId == QuestManager.currentExcuteTaskID && item.taskState == 3)
            {
                ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
            }
        }
    }


    /// <summary>
    /// A cleared record refreshes the team data and then runs the routed refresh for that record
    /// name.
    /// </summary>
    public void on_record_clear(string strRecordName)
    {
        updateTeamData();
        updateRecordChanged(strRecordName, true);
    }
    #endregion

    #region UI私有函数
    /// <summary>
    /// Every subscription here has a matching removal in RemoveEvent; a handler added here without
    /// a removal there would keep firing after the panel is hidden.
    /// </summary>
    private void AddEvent()
    {
        #region good
        ///任务按钮
        UGUIEventListener.Get(mTaskIma.gameObject).onClick = onClickTaskButtonHandler;
        ///组队按钮
        UGUIEventListener.Get(mTeamIma.gameObject).onClick = onClickTeamButtonHandler;
        ///整边按钮
        UGUIEventListener.Get(mHideIma.gameObject).onClick = onClickHideHandler;
        UGUIEventListener.Get(mExitIma.gameObject).onClick = onClickExitHandler;
        UGUIEventListener.Get(mArrayImg.gameObject).onClick = onClickArrayHandler;
        UGUIEventListener.Get(mFollowIma.gameObject).onClick = onClickFollowHandler;
        UGUIEventListener.Get(mNewTeamIma.gameObject).onClick = onCreateNewTeam;
        UGUIEventListener.Get(mTeamHallIma.gameObject).onClick = onOpenTeamHall;
        UGUIEventListener.Get(mAroundTeamIma.gameObject).onClick = onOpenTeamAround;
        /// 当前活动
        UGUIEventListener.Get(mCurrentActivityIma.gameObject).onClick = onClickCurrentActHandler;
        #endregion

        // The quest list's selection goes to OnSelectItem, which starts the quest or the loop
        // accept.
        mCList.onSelectItem = OnSelectItem;

        // Record callbacks arrive through the IRecord methods above for each record name
        // registered here.
        RoleSafeCallbackManager.Instance.RegisterRecord("team_rec", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("BeRequestRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("QuestRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("QuestCriteriaRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("QuestAcceptRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("LoopQuestRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("KillLordSceneRec", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("QuestRandomTORFNpcRec", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("QuestRedPointRemoveRecord", this);
        RoleSafeCallbackManager.Instance.RegisterRecord("AdventureBookProxyRec", this);

        ClientEventManager.Instance.AddEventListener("SwitchScene", OnSwitchScene);

        ClientEventManager.Instance.AddEventListener("ClickNpc", OnClickNpc);

        // "SwitchScene" has two listeners: OnSwitchScene updates the quest list and team state,
        // and onEnterScene toggles the LC root.
        ClientEventManager.Instance.AddEventListener("SwitchScene", onEnterScene);
        ClientEventManager.Instance.AddEventListener("ClearScreenPanel", OnClearScreenPanel);
        ClientEventManager.Instance.AddEventListener("RestoreScreenPanel", OnRestoreScreenPanel);
        ClientEventManager.Instance.AddEventListener("QuestFlowingNpc", OnQuestFlowingNpc);
        ClientEventManager.Instance.AddEventListener("CancelTeamFollow", OnCancelTeamFollow);

        ClientEventManager.Instance.AddEventListener("CreateTeamEvent", onCreateTeam);
        ClientEventManager.Instance.AddEventListener("BreakFollow", onBreakFollow);
        ClientEventManager.Instance.AddEventListener("CancelConvey", onCancelConvey);
        ClientEventManager.Instance.AddEventListener("BeArrayOkEvent", BeArrayOkEvent);
        ClientEventManager.Instance.AddEventListener("BeArrayCancelEvent", BeArrayCancelEvent);
        ClientEventManager.Instance.AddEventListener("ExcuteTaskEffect", ExcuteTaskEffect);
        ClientEventManager.Instance.AddEventListener("CloseExcuteTaskEffect", CloseExcuteTaskEffect);
        ClientEventManager.Instance.AddEventListener("ClickTaskCancelFollow", onClickTaskCancelFollow);
        ClientEventManager.Instance.AddEventListener("AggroArrowSet", updateAggroArrow);
        ClientEventManager.Instance.AddEventListener("StorageCurrActivity", OnStorage);
        ClientEventManager.Instance.AddEventListener("GuideDoMainTask", OnGuideDoTask);

        // Server callbacks: member HP and MP updates feed the grid, and position sync messages
        // feed teamPosSync.
        CustomSystem.RegistCustomCallback((int)SysUtils.ACTION.T_UPDATE_ROLE_POSITION_HP_MP, OnTeamMemberPropChange);
        CustomSystem.RegistCustomCallback((int)SysUtils.ACTION.MSG_SyncPosition, OnSyncPosition);
        //监听roleobject queryprop
        RoleSafeCallbackManager.Instance.BandProp("TeamID", onTeamChanged);
        RoleSafeCallbackManager.Instance.BandProp("LeaderID", onTeamLeaderChanged);
        RoleSafeCallbackManager.Instance.BandProp("TeamAutoMatch", onTeamMatchChanged);
        RoleSafeCallbackManager.Instance.BandProp("TeamFollowRGUID", onFollowChanged);
        RoleSafeCallbackManager.Instance.BandProp("Dead", OnDeadChanged);
    }

    /// <summary>
    /// Mirror of AddEvent; the names and handlers must match exactly for the removals to take
    /// effect.
    /// </summary>
    private void RemoveEvent()
    {
        #region good
        ///任务按钮
        UGUIEventListener.Get(mTaskIma.gameObject).onClick = null;
        ///组队按钮
        UGUIEventListener.Get(mTeamIma.gameObject).onClick = null;
        ///整边按钮
        UGUIEventListener.Get(mHideIma.gameObject).onClick = null;
        UGUIEventListener.Get(mExitIma.gameObject).onClick = null;
        UGUIEventListener.Get(mArrayImg.gameObject).onClick = null;
        UGUIEventListener.Get(mFollowIma.gameObject).onClick = null;
        UGUIEventListener.Get(mNewTeamIma.gameObject).onClick = null;
        UGUIEventListener.Get(mTeamHallIma.gameObject).onClick = null;
        UGUIEventListener.Get(mAroundTeamIma.gameObject).onClick = null;
        UGUIEventListener.Get(mCurrentActivityIma.gameObject).onClick = null;
        #endregion

        mCList.onSelectItem = null;

        RoleSafeCallbackManager.Instance.UnRegisterRecord("team_rec", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("BeRequestRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("QuestRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("QuestCriteriaRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("QuestAcceptRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("LoopQuestRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("KillLordSceneRec", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("QuestRandomTORFNpcRec", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("QuestRedPointRemoveRecord", this);
        RoleSafeCallbackManager.Instance.UnRegisterRecord("AdventureBookProxyRec", this);

        ClientEventManager.Instance.RemoveEventListener("SwitchScene", OnSwitchScene);
        ClientEventManager.Instance.RemoveEventListener("ClickNpc", OnClickNpc);
        ClientEventManager.Instance.RemoveEventListener("SwitchScene", onEnterScene);
        ClientEventManager.Instance.RemoveEventListener("ClearScreenPanel", OnClearScreenPanel);
        ClientEventManager.Instance.RemoveEventListener("RestoreScreenPanel", OnRestoreScreenPanel);
        ClientEventManager.Instance.RemoveEventListener("QuestFlowingNpc", OnQuestFlowingNpc);
        ClientEventManager.Instance.RemoveEventListener("CancelTeamFollow", OnCancelTeamFollow);

        ClientEventManager.Instance.RemoveEventListener("CreateTeamEvent", onCreateTeam);
        ClientEventManager.Instance.RemoveEventListener("BreakFollow", onBreakFollow);
        ClientEventManager.Instance.RemoveEventListener("CancelConvey", onCancelConvey);
        ClientEventManager.Instance.RemoveEventListener("BeArrayOkEvent", BeArrayOkEvent);
        ClientEventManager.Instance.RemoveEventListener("BeArrayCancelEvent", BeArrayCancelEvent);
        ClientEventManager.Instance.RemoveEventListener("ExcuteTaskEffect", ExcuteTaskEffect);
        ClientEventManager.Instance.RemoveEventListener("CloseExcuteTaskEffect", CloseExcuteTaskEffect);
        ClientEventManager.Instance.RemoveEventListener("ClickTaskCancelFollow", onClickTaskCancelFollow);
        ClientEventManager.Instance.RemoveEventListener("AggroArrowSet", updateAggroArrow);
        ClientEventManager.Instance.RemoveEventListener("StorageCurrActivity", OnStorage);
        ClientEventManager.Instance.RemoveEventListener("GuideDoMainTask", OnGuideDoTask);

        CustomSystem.UnRegistCustomCallback((int)SysUtils.ACTION.T_UPDATE_ROLE_POSITION_HP_MP, OnTeamMemberPropChange);
        CustomSystem.UnRegistCustomCallback((int)SysUtils.ACTION.MSG_SyncPosition, OnSyncPosition);
        //取消监听roleobject queryprop
        RoleSafeCallbackManager.Instance.UnBandProp("TeamID", onTeamChanged);
        RoleSafeCallbackManager.Instance.UnBandProp("LeaderID", onTeamLeaderChanged);
        RoleSafeCallbackManager.Instance.UnBandProp("TeamAutoMatch", onTeamMatchChanged);
        RoleSafeCallbackManager.Instance.UnBandProp("TeamFollowRGUID", onFollowChanged);
        RoleSafeCallbackManager.Instance.UnBandProp("Dead", OnDeadChanged);
    }

    /// <summary>
    /// Callback for the round effect loaded in OnStart. A null result leaves mTaskClickRoundEffect
    /// null; otherwise the effect is renamed and kept inactive until a quest is clicked.
    /// </summary>
    public void LoadTaskingComplete(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        mTaskClickRoundEffect = go;
        mTaskClickRoundEffect.name = "RoundEffect";
        GameTools.SafeActive(mTaskClickRoundEffect, false);
    }
    #endregion

    #region 按键事件
    /// <summary>
    /// The first click switches to the quest tab and hides the team pages; a click while the quest
    /// tab is already active opens the full QuestPanel.
    /// </summary>
    public void onClickTaskButtonHandler(GameObject go = null)
    {
        if (tabIndex != 1)
        {
            tabIndex = 1;
            mTeamMemberIma.gameObject.SetActive(false);
            mCreateTeamIma.gameObject.SetActive(false);
            mWaitIma.gameObject.SetActive(false);
            SetTabButtonStatus(true);
            updateTeamData();
        }
        else
        {
            GUIManager.Instance.CreateView("QuestPanel", true);
        }
    }


    /// <summary>
    /// 设置选项页
    /// </summary>
    private void SetTabButtonStatus(bool val)
    {
        if (val && tabIndex == 1)
        {
            mTaskImaSelect.gameObject.SetActive(true);
            mTeamImaSelect.gameObject.SetActive(false);
            mCurrentActivityImaSelect.gameObject.SetActive(false);
            mTaskTextTex.text = GameTools.StringBuilder("<color=", "#FFF0B6FF", ">", TextData.GetText("UI_MainLeft_01"), "</color>");
            mArmyTextTex.text = GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_02"), "</color>");
            mCurrentActivityTex.text = GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_03"), "</color>");
            mTaskTextTex.gameObject.GetComponent<Outline>().enabled = true;
            mArmyTextTex.gameObject.GetComponent<Outline>().enabled = false;
            mCurrentActivityTex.gameObject.GetComponent<Outline>().enabled = false;

            mTask.gameObject.SetActive(true);
            mCreateTeamIma.gameObject.SetActive(false);
            mShortCutBg.gameObject.SetActive(false);
            mTaskIma.gameObject.SetActive(true);
            mTeamMemberIma.gameObject.SetActive(false);
            mCreateTeamIma.gameObject.SetActive(false);
            // The quest tab hides the top stored activity panel; the activity branch below shows
            // it.
            SetCurrentPanelVisble(false);
        }
        else if (val && tabIndex == 3)
        {
            mTaskImaSelect.gameObject.SetActive(false);
            mTeamImaSelect.gameObject.SetActive(false);
            mTeamMemberIma.gameObject.SetActive(false);
            mCurrentActivityImaSelect.gameObject.SetActive(true);
            mTaskTextTex.text = GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_01"), "</color>");
            mArmyTextTex.text = GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_02"), "</color>");
            mCurrentActivityTex.text = GameTools.StringBuilder("<color=", "#FFF0B6FF", ">", TextData.GetText("UI_MainLeft_03"), "</color>");
            mTaskTextTex.gameObject.GetComponent<Outline>().enabled = false;
            mArmyTextTex.gameObject.GetComponent<Outline>().enabled = false;
            mCurrentActivityTex.gameObject.GetComponent<Outline>().enabled = true;

            mCreateTeamIma.gameObject.SetActive(false);
            mShortCutBg.gameObject.SetActive(false);
            mTask.gameObject.SetActive(false);
            SetCurrentPanelVisble(true);
        }
        else if (tabIndex == 2)
        {
            mTaskImaSelect.gameObject.SetActive(false);
            mTeamImaSelect.gameObject.SetActive(true);
            mCurrentActivityImaSelect.gameObject.SetActive(false);
            mTaskTextTex.text = GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_01"), "</color>");
            mArmyTextTex.text = GameTools.StringBuilder("<color=", "#FFF0B6FF", ">", TextData.GetText("UI_MainLeft_02"), "</color>");
            mCurrentActivityTex.text = GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_03"), "</color>");
            mTaskTextTex.gameObject.GetComponent<Outline>().enabled = false;
            mArmyTextTex.gameObject.GetComponent<Outline>().enabled = true;
            mCurrentActivityTex.gameObject.GetComponent<Outline>().enabled = false;

            mTask.gameObject.SetActive(false);
            // On the team tab without a team, the create-team page is shown in place of the member
            // list.
            if (hasTeam)
            {
                mCreateTeamIma.gameObject.SetActive(false);
            }
            else
            {
                mCreateTeamIma.gameObject.SetActive(true);
            }
            mShortCutBg.gameObject.SetActive(false);
            SetCurrentPanelVisble(false);
        }
    }

    /// <summary>
    /// 判断队伍状态
    /// </summary>
    private void updateTeamData()
    {
        TeamDataProvider.QuestTeamAddExMSG();

        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return;
        }
        long leader_guid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("LeaderID");
        long rguid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("RGuid");

        // A fresh list is filled each time; the previous teamList is only read to detect that the
        // team just became empty.
        List<TeamDataInfo> list = Allocator.CreateList<TeamDataInfo>();
        TeamDataProvider.GetTeamDataList(ref list, true);
        int num = list.Count;
        // When the old list had members and the new one is empty, their team marks are removed
        // before the list is replaced.
        if (list != null && teamList != null && teamList.Count > 0 && num == 0)
        {
            ChangeTeamHud(0);
        }
        teamList = list;

        if (mTabBtnListRect == null)
        {
            return;
        }

        // A count of one means only the local role, so the button row is hidden then, and also
        // with no team at all.
        if (num <= 1)
        {
            mTabBtnListRect.transform.localScale = Vector3.zero;
        }
        else
        {
            mTabBtnListRect.transform.localScale = Vector3.one;
        }

        //更改标签
        SetArmyText(num);

        // With no team, the member page is switched off on the team tab and the method returns
        // before the grid and buttons are touched.
        if (num == 0)
        {
            hasTeam = false;
            if (tabIndex == 2)
            {
                mTeamMemberIma.gameObject.SetActive(hasTeam);
                mCreateTeamIma.gameObject.SetActive(!hasTeam);
            }
            return;
        }
        else
        {
            hasTeam = true;
            if (tabIndex == 2)
            {
                mTeamMemberIma.gameObject.SetActive(hasTeam);
                mCreateTeamIma.gameObject.SetActive(!hasTeam);
            }
        }

        // Removes the local role from the list and records its original position for
        // GetWalkPosition.
        for (int i = 0; i < num; i++)
        {
            if (teamList[i].rguid == rguid)
            {
                teamList.RemoveAt(i);
                standIndex = i;
                break;
            }
        }

        // Marks the remaining members' units as team members through ChangeTeamHud.
        ChangeTeamHud(1);
        TeamDataInfo tmp = null;
        num = teamList.Count;
        // Moves the leader to index 0 and flags it, which sureExcute and updateTeamRequest rely on
        // to find the leader's scene.
        for (int i = 0; i < num; i++)
        {
            if (teamList[i].rguid == leader_guid)
            {
                tmp = teamList[i];
                teamList.RemoveAt(i);
                break;
            }
        }
        if (tmp != null)
        {
            tmp.isLeader = true;
            teamList.Insert(0, tmp);
        }
        // The grid may not exist yet when the team is joined while another tab is active, so it is
        // created here on demand.
        if (hasTeam && gridIns == null)
        {
            gridIns = SmartGridUtil<TeamItemRenderer, TeamDataInfo>.create(teamGrid, 4, "TeamItemRenderer", null, null);
        }
        if (gridIns != null)
        {
            gridIns.setData(teamList, false);
        }

        // The leader sees the array button and other members see the follow button.
        if (leader_guid == rguid)
        {
            mArrayImg.gameObject.SetActive(true);
            mFollowIma.gameObject.SetActive(false);
        }
        else
        {
            mArrayImg.gameObject.SetActive(false);
            mFollowIma.gameObject.SetActive(true);
        }
        mWaitIma.transform.localPosition = new Vector3(mWaitIma.transform.localPosition.x, -teamGridRect.sizeDelta.y, 0);

        // Pending from onTeamChanged: switches to the team tab once the team has more than one
        // member.
        if (needSwitchArmyTab)
        {
            CheckSwitchArmyTab();
        }
    }

    /// <summary>
    /// Passes val to ChangeTeam on each member's loaded unit, starting at index 1 of teamList;
    /// members whose unit is not loaded are skipped.
    /// </summary>
    private void ChangeTeamHud(int val)
    {
        if (teamList == null || teamList.Count == 0)
        {
            return;
        }
        for (int i = 1; i < teamList.Count; i++)
        {
            IUnitObject unit = UnitObjectManager.Instance.FindUnitObjectByRGuid(teamList[i].rguid);
            if (unit != null)
            {
                unit.ChangeTeam(val);
            }
        }
    }

    /// <summary>
    /// 更改组队标题
    /// </summary>
    private void SetArmyText(int num)
    {
        string str = string.Empty;
        if (num > 0)
        {
            str = GameTools.StringBuilder(" ", num, "/", 5);
        }
        else
        {
            str = string.Empty;
        }

        if (tabIndex == 1)
        {
            mArmyTextTex.text =
                GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_02"), str, "</color>");
        }
        else if (tabIndex == 2)
        {
            mArmyTextTex.text =
                GameTools.StringBuilder("<color=", "#FFF0B6FF", ">", TextData.GetText("UI_MainLeft_02"), str, "</color>");
        }
        else if (tabIndex == 3)
        {
            mArmyTextTex.text =
                GameTools.StringBuilder("<color=", "#B6B0A2FF", ">", TextData.GetText("UI_MainLeft_02"), str, "</color>");
        }
    }

    /// <summary>
    /// Only a team of two or more switches the tab, and only then is the pending flag cleared, so a
    /// team of one leaves it raised for later refreshes.
    /// </summary>
    private void CheckSwitchArmyTab()
    {
        int num = TeamDataProvider.GetTeamNum();
        if (num > 1)
        {
            if (tabIndex != 2)
            {
                onClickTeamButtonHandler();
            }
            needSwitchArmyTab = false;
        }
    }

    /// <summary>
    /// 组队按钮
    /// </summary>
    /// <param name="o"></param>
    private void onClickTeamButtonHandler(GameObject o = null)
    {
        IUnitObject unit = UnitObjectManager.Instance.mRoleObject;
        if (unit == null || unit.DataObject == null)
        {
            return;
        }
        SceneMode scene = GameSceneManager.Instance.SceneModel();
        if (tabIndex != 2)
        {
            tabIndex = 2;
            // SetTabButtonStatus is called with false here; its tab 2 branch ignores the flag, so
            // the team styling still applies.
            SetTabButtonStatus(false);
            updateTeamMatch();
            if (scene != SceneMode.AdventureGroupScene)
            {
                int team_id = unit.DataObject.QueryPropInt("TeamID");
                if (team_id == 0)
                {
                    IView.SetUIData("JoinGroupPanel", hasTeam);
                    GUIManager.Instance.CreateView("JoinGroupPanel", true);
                }
            }
            else
            {
                ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText("sys_adventure_book_23"));
            }
        }
        else
        {
            if (scene != SceneMode.AdventureGroupScene)
            {
                IView.SetUIData("JoinGroupPanel", hasTeam);
                GUIManager.Instance.CreateView("JoinGroupPanel", true);
            }
            else
            {
                ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText("sys_adventure_book_23"));
            }
        }

        // Switches between the member page and the create page, creates the grid if needed, and
        // then refreshes matching and team data.
        mTeamMemberIma.gameObject.SetActive(hasTeam);
        mCreateTeamIma.gameObject.SetActive(!hasTeam);
        if (hasTeam && gridIns == null)
        {
            gridIns = SmartGridUtil<TeamItemRenderer, TeamDataInfo>.create(teamGrid, 4, "TeamItemRenderer", null, null);
        }
        updateTeamMathTimer();
        updateTeamData();
    }

    /// <summary>
    /// 更改匹配组队中状态
    /// </summary>
    private void updateTeamMathTimer()
    {
        IUnitObject unit = UnitObjectManager.Instance.mRoleObject;
        if (unit == null || unit.DataObject == null)
        {
            return;
        }

        int is_match = unit.DataObject.QueryPropInt("TeamAutoMatch");
        if (is_match == 0)
        {
            TimerManager.Instance.RemoveTimer("MainLeftPanel_MatchTeam");
            mWaitIma.gameObject.SetActive(false);
        }
        else
        {
            mWaitIma.gameObject.SetActive(true);
            TimerManager.Instance.AddRepeatTimer("MainLeftPanel_MatchTeam", 0.3f, -1, upateMatchStatus, null);
        }
    }

    /// <summary>
    /// Tick of the member-list waiting text. It skips while the indicator is hidden; otherwise idx
    /// runs 0,1…5,0, so the text gains one dot per tick up to six.
    /// </summary>
    private void upateMatchStatus(object[] arg)
    {
        if (!mWaitIma.gameObject.activeSelf)
        {
            return;
        }
        if (idx > 5)
        {
            idx = 0;
        }
        mWaitITxt.text = GameTools.StringBuilder(TextData.GetText("UI_Team_10"), arr[idx]);

        idx = idx + 1;
    }

    /// <summary>
    /// 更改匹配组队中状态
    /// </summary>
    private void updateTeamMatch()
    {
        IUnitObject unit = UnitObjectManager.Instance.mRoleObject;
        if (unit == null || unit.DataObject == null)
        {
            return;
        }

        int is_match = unit.DataObject.QueryPropInt("TeamAutoMatch");
        if (is_match == 0)
        {
            mNotTeamWaitIma.transform.localScale = Vector3.zero;
            TimerManager.Instance.RemoveTimer("updateTeamMatchRGUKey");
            mNotTeamWaitTex.text = string.Empty;
        }
        else
        {
            mNotTeamWaitIma.transform.localScale = Vector3.one;
            TimerManager.Instance.AddRepeatTimer("updateTeamMatchRGUKey", 0.3f, -1, updateTeamMatchRGU, null);
        }
    }

    /// <summary>
    /// Same dot cycle as upateMatchStatus for the no-team text, advancing the shared idx.
    /// </summary>
    private void updateTeamMatchRGU(object[] args)
    {
        if (idx > 5)
        {
            idx = 0;
        }
        mNotTeamWaitTex.text = GameTools.StringBuilder(TextData.GetText("UI_Team_10"), arr[idx]);
        idx = idx + 1;
    }

    /// <summary>
    /// 显示隐藏
    /// </summary>
    private void onClickHideHandler(GameObject o = null)
    {
        if (bRotate || bMove)
            return;
        QuestMainLeftCheck.MainLeftHide = !QuestMainLeftCheck.MainLeftHide;
        if (QuestMainLeftCheck.MainLeftHide)
        {
            mShortCurTras.anchoredPosition = startShortCutPos;
            TweenManager.Instance.DOAnchorPos(mShortCurTras, startShortCutPos.x - moveXDis, mShortCurTras.anchoredPosition.y,
                0.5f, moveEnd, Ease.Linear);
            bRotate = true;
            bForward = true;
            bMove = true;
            currRotate = 0;
            bHideAni = true;

            // Panel tween events are switched off while hidden and back on when shown.
            mLeftPanel.RemoveEvent();
        }
        else
        {
            mShortCurTras.anchoredPosition = new Vector2(startShortCutPos.x - moveXDis, startShortCutPos.y);
            TweenManager.Instance.DOAnchorPos(mShortCurTras, startShortCutPos.x, mShortCurTras.anchoredPosition.y, 0.5f, moveEnd, Ease.Linear);
            bRotate = true;
            bForward = false;
            bMove = true;
            currRotate = 180;
            bShowAni = true;

            mLeftPanel.AddEvent();
        }

        // Other views learn the new hidden state from this event.
        ClientEventManager.Instance.DispatchEvent("MainLeftHideEvent", QuestMainLeftCheck.MainLeftHide);
    }

    /// <summary>
    /// Tween completion: kills the tween and clears bMove so the hide button responds again.
    /// </summary>
    private void moveEnd()
    {
        TweenManager.Instance.DoKill(mShortCurTras);
        bMove = false;
    }

    /// <summary>
    /// 点击退出按钮
    /// </summary>
    private void onClickExitHandler(GameObject go = null)
    {
        ClientConstDefine.MessageBoxPanelData messageBoxPanelData = new ClientConstDefine.MessageBoxPanelData(
            ClientConstDefine.MessageBoxPanelData.PopType.COMMON_POP, TextData.GetText("UI_Team_44"),
            TextData.GetText("UI_Team_43"), null, new GameObjectDelegate(onOkBtn), null);
        IView.SetUIData("MessageBoxPanel", messageBoxPanelData);
        GUIManager.Instance.CreateView("MessageBoxPanel", true);
    }

    private void onOkBtn(GameObject o)
    {
        TeamDataProvider.ExitGroup();
    }

    /// <summary>
    /// With no other members a tip is shown; otherwise, unless the OnShow death snapshot is 1, an
    /// array request is sent and a tip confirms it.
    /// </summary>
    private void onClickArrayHandler(GameObject go)
    {
        if (teamList == null || teamList.Count <= 0)
        {
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetText("Team_Tips_14"));
        }
        else if (isDead != 1)
        {
            TeamDataProvider.ArrayTeam();
            ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetText("Team_Tips_11"));
        }
    }

    /// <summary>
    /// 点击跟随按钮
    /// </summary>
    private void onClickFollowHandler(GameObject go = null)
    {
        ClientEventManager.Instance.DispatchEvent("LuaStopAutoMove", null);
        if (mRguid == 0)
        {
            if (Time.unscaledTime - lastFollowTime >= 0.5f)
            {
                lastFollowTime = Time.unscaledTime;
                realBreakFollow = false;

                if (isDead != 1)
                {
                    PlayerBehaviourManager.Instance.SetAction(ActionBehaviour.TEAM_FOLLOW);
                }
                sureExcute();
            }
        }
        else
        {
            TeamDataProvider.CancelFollow();
            TeamDataProvider.LastFollowStatus.IsFollow = false;
            TeamDataProvider.LastFollowStatus.Manul = true;
        }
    }

    /// <summary>
    /// 跟随队长
    /// </summary>
    private void sureExcute()
    {
        IUnitObject unit = UnitObjectManager.Instance.mRoleObject;
        if (unit == null || unit.DataObject == null)
        {
            return;
        }

        long leader_guid = unit.DataObject.QueryPropInt64("LeaderID");
        MemberPos memberPos = DataProviderManager.Instance.teamPosSync.GetMemberPosition(leader_guid);
        if (memberPos != null)
        {
            Vector3 pos = new Vector3(memberPos.x, memberPos.y, memberPos.z);
            if (!NavMeshDataManager.Instance.ValidPoint(unit.Position, pos))
            {
                ClientEventManager.Instance.DispatchEvent("TipsPanel_ShowTip", TextData.GetSystemText("sys_team_07"));
                return;
            }
        }


        // Uses the leader flag set by updateTeamData; captainSceneId stays 0 when no member is
        // flagged.
        int captainSceneId = 0;
        foreach (TeamDataInfo member in teamList)
        {
            if (true == member.isLeader)
            {
                captainSceneId = member.sceneId;
                break;
            }
        }

        GameDefine.SceneInfo scene_data = GameData.GetSceneInfo(captainSceneId);
        if (scene_data != null && scene_data.SceneType == (int)SceneMode.MultiScene  && !GameTools.IsSameScene(GameSceneManager.Instance.SceneId, captainSceneId))
        {
            TeamDataProvider.CheckLeaderCanBeFollow(1);
            return;
        }

        // A successful start marks the follow as automatic and re-enables upateFollowCaptain
        // through needStopFollow.
        TeamDataProvider.LastFollowStatus.IsFollow = true;
        TeamDataProvider.LastFollowStatus.Manul = false;
        needStopFollow = false;
        TeamDataProvider.FollowCaptain();
    }

    /// <summary>
    /// Sends the create request and reopens JoinGroupPanel with false as its data, destroying any
    /// open copy first so the new data is used.
    /// </summary>
    private void onCreateNewTeam(GameObject go)
    {
        TeamDataProvider.CreateGroup();
        if (GUIManager.Instance.HasView("JoinGroupPanel"))
        {
            GUIManager.Instance.DestroyView("JoinGroupPanel");
        }
        IView.SetUIData("JoinGroupPanel", false);
        GUIManager.Instance.CreateView("JoinGroupPanel", true);
    }

    /// <summary>
    /// Both hall buttons open JoinGroupHallPanel and differ only in the value passed as its UI
    /// data.
    /// </summary>
    private void onOpenTeamHall(GameObject go = null)
    {
        IView.SetUIData("JoinGroupHallPanel", 1000);
        GUIManager.Instance.CreateView("JoinGroupHallPanel", true);
    }

    private void onOpenTeamAround(GameObject go = null)
    {
        IView.SetUIData("JoinGroupHallPanel", 1001);
        GUIManager.Instance.CreateView("JoinGroupHallPanel", true);
    }

    /// <summary>
    /// Quest row click. A follow is cancelled with needStopFollow set so the quest path is not
    /// overridden; the click is ignored during attack, skill or jump animations; a row of Type -1
    /// dispatches the loop accept event instead of the quest event.
    /// </summary>
    private void OnSelectItem(CustomListData data)
    {
        if (mRguid > 0)
        {
            needStopFollow = true;
            TeamDataProvider.CancelFollow();
        }

        IUnitObject unit = UnitObjectManager.Instance.mRoleObject;
        if (unit == null || unit.DataObject == null || unit.AnimatorComponent == null)
        {
            return;
        }
        if (unit.AnimatorComponent.isAttack || unit.AnimatorComponent.isSkill || unit.AnimatorComponent.isJump || unit.AnimatorComponent.isJumpEnd)
        {
            return;
        }

        CameraManager.Instance.CameraAct = CameraAction.CameraAction_Task;
        // The executing id is cleared before the execute event; ExcuteTaskEffect sets it again
        // when the quest starts.
        QuestManager.currentExcuteTaskID = 0;

        if (data.Type == -1)
        {
            ClientEventManager.Instance.DispatchEvent("EventExcutAcceptLoopTask", data.Data);
        }
        else
        {
            ClientEventManager.Instance.DispatchEvent("EventExcuteQuest", data.Data);
        }
    }

    /// <summary>
    /// The arg is cast to SceneMode. The list is rebuilt only when the mode changes, and the
    /// change-scene execute id is cleared when the old mode was neither the normal scene nor a base
    /// area.
    /// </summary>
    private void OnSwitchScene(object arg)
    {
        SceneMode oldMode = mSceneType;
        if (mSceneType != (SceneMode)arg)
        {
            mSceneType = (SceneMode)arg;
            RefreshShortCutTaskList(mTaskTabIndex);
        }

        if (oldMode != SceneMode.NormalScene
            && oldMode != SceneMode.NorthBaseArea
            && oldMode != SceneMode.SouthBaseArea)
        {
            QuestManager.changeSceneExcuteTaskID = 0;
        }

        QuestManager.lastExcuteTaskNotSwitch = 0;

        updateTeamUI();
    }

    /// <summary>
    /// A scene switch rechecks TeamID; losing the team clears the count label and shows the create
    /// page on the team tab.
    /// </summary>
    private void updateTeamUI()
    {
        int teamID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("TeamID");
        hasTeam = teamID > 0;
        if (hasTeam == false)
        {
            SetArmyText(0);
            if (tabIndex == 2)
            {
                mTeamMemberIma.gameObject.SetActive(hasTeam);
                mCreateTeamIma.gameObject.SetActive(!hasTeam);
            }
        }
    }

    /// <summary>
    /// Builds one list row from a quest item and returns null for a null item or a challenge quest.
    /// Main and branch quests get a gold prefix and other types a blue one. As a side effect it
    /// registers quest NPCs with TaskNpcManager.
    /// </summary>
    private CustomListData GetMainLeftQuestCell(QuestDataItem data)
    {
        if (data == null)
        {
            return null;
        }

        CustomListData task = new CustomListData();
        task.Data = data;
        QuestItem conf = QuestData.GetQuestItem(data.taskId);
        task.Conf = conf;
        task.Time = data.time;
        task.Type = (int)QueslistSortType.Task;
        long id = data.taskId;

        task.ID = id;
        task.State = data.taskState;
        if (conf != null)
        {
            // The quest's own prefix takes precedence; the type key table is the fallback.
            string prefix = QuestData.GetQuestPrefix(id);
            if (string.IsNullOrEmpty(prefix))
            {
                prefix = QuestSampleType[conf.Type];
            }

            switch (conf.Type)
            {
                case (int)QuestType.challenge:
                    {
                        return null;
                    }
                case (int)QuestType.main:
                    {
                        task.Name = GameTools.StringBuilder("<color=#ffdf92>[", TextData.GetText(prefix), "]", "</color> ", TextData.GetQuestText(conf.Title));
                        break;
                    }
                case (int)QuestType.branch:
                    {
                        task.Name = GameTools.StringBuilder("<color=#ffdf92>[", TextData.GetText(prefix), "]", "</color> ", TextData.GetQuestText(conf.Title));
                        break;
                    }
                case (int)QuestType.Activity:
                    {
                        task.Name = GameTools.StringBuilder("<color=#aad6ea>[", TextData.GetText(prefix), "]", "</color> ", TextData.GetQuestText(conf.Title));
                        break;
                    }

                default:
                    {
                        task.Name = GameTools.StringBuilder("<color=#aad6ea>[", TextData.GetText(prefix), "]", "</color> ", TextData.GetQuestText(conf.Title));
                        break;
                    }
            }
        }
        else
        {
            // Without configuration the row shows the raw quest id as its name.
            task.Name = id.ToString();
        }

        if (conf != null)
        {
            int state = data.taskState;

            // A Done state is treated as DoIng, so finished-but-unsubmitted quests still register
            // their fight targets.
            if (state == (int)QuestHaveTaskState.Done)
            {
                state = (int)QuestHaveTaskState.DoIng;
            }

            switch (state)
            {
                // A quest waiting to be accepted marks its accept NPC and a submittable one its
                // submit NPC, and both announce their path info.
                case (int)QuestHaveTaskState.turnIn:
                    {
                        TaskNpcManager.Instance.AddNpc(conf.AcceptNpc, conf.Type, state);
                        ClientEventManager.Instance.DispatchEvent("MainLeftFindPathQuestInfo", data);
                        break;
                    }
                case (int)QuestHaveTaskState.CanSubmit:
                    {
                        TaskNpcManager.Instance.AddNpc(conf.SubmitNpc, conf.Type, state);
                        ClientEventManager.Instance.DispatchEvent("MainLeftFindPathQuestInfo", data);
                        break;
                    }
                case (int)QuestHaveTaskState.DoIng:
                    {
                        // While in progress, each sub-quest of type fight-NPC that is still doing
                        // registers its target NPC with the CanSubmit state and announces its
                        // criteria info.
                        int num = data.SubQuestList.Count;
                        if (num > 0)
                        {
                            for (int i = 0; i < num; i++)
                            {
                                QuestCriteriaItem criteria = QuestCriteriaData.GetQuestCriteriaItem(data.SubQuestList[i].subTaskId);
                                if (criteria != null && criteria.CriteriaType == (int)QuestCriteriaType.questFightNpc)//找战斗npc
                                {
                                    if(data.SubQuestList[i].subTaskState == (int)QuestHaveSubTaskState.doing)
                                    { 
                                        TaskNpcManager.Instance.AddNpc(criteria.TargetNpc, conf.Type, (int)QuestHaveTaskState.CanSubmit);
                                        ClientEventManager.Instance.DispatchEvent("MainLeftFindPathQuestCriteriaInfo", data.SubQuestList[i]);
                                    }
                                }
                            }
                        }
                        break;
                    }

                default:
                    break;
            }
        }

        return task;
    }

    //刷新所有数据
    private void RefreshShortCutTaskList(int index, bool all = true, long quest_id = 0)
    {
        if (!all)
        {
            QuestDataItem server_data = QuestData.GetOneServerData(quest_id);
            CustomListData quest_data = GetMainLeftQuestCell(server_data);
            if (quest_data != null)
            {
                mCList.SetCellDataByID(quest_id, quest_data);
            }
        }
        else
        {
            mCList.CleanData();
            UpdateTaskList(mTaskTabIndex);
            // After a full rebuild, big-world scenes reapply quest-based NPC visibility, and other
            // views are told the list was refreshed.
            mCList.GenerateListView();

            if (GameTools.IsBigWorldScene())
            {
                UnitObjectManager.Instance.ShowAndHideNpcByQuest();
            }

            ClientEventManager.Instance.DispatchEvent("QuestMainLeftRefresh", null);
        }


        //播放任务中特效
        GameObject goEffectParent = null;
        // In chapter and clone scenes the execute effect stays with the cell it already marks: its
        // parent is that cell's BG, so parent.parent is the cell. Elsewhere it follows the
        // currently executing quest's cell.
        if (mSceneType == SceneMode.ChapterScene || mSceneType == SceneMode.CloneScene)
        {
            if (GameTools.SelfSafeActive(mExcuteTaskEffect.gameObject) &&
                mExcuteTaskEffect.transform.parent != null)
            {
                goEffectParent = mExcuteTaskEffect.transform.parent.parent.gameObject;
            }
        }
        else
        {
            CustomCellRenderer excuteQuestData = mCList.GetCellByDataID(QuestManager.currentExcuteTaskID);
            if (excuteQuestData != null)
            {
                goEffectParent = excuteQuestData.gameObject;
            }
        }

        // The effect is resized to the cell so it covers the whole row; with no target it is
        // hidden.
        if (goEffectParent != null)
        {
            GameTools.SafeActive(mExcuteTaskEffect.gameObject, true);
            mExcuteTaskEffect.transform.SetParent(goEffectParent.transform);
            RectTransform curRect = goEffectParent.gameObject.GetComponent<RectTransform>();
            if(curRect != null)
            {
                Vector2 vec2 = curRect.sizeDelta;
                mExcuteTaskEffect.gameObject.GetComponent<RectTransform>().sizeDelta = vec2;
            }
        }
        else
        {
            GameTools.SafeActive(mExcuteTaskEffect.gameObject, false);
        }

        //播放点击任务表现
        CustomCellRenderer clickQuestData = mCList.GetCellByDataID(QuestManager.lastExcuteTaskID);
        if (clickQuestData != null && mTaskClickRoundEffect != null)
        {
            GameTools.SafeActive(mTaskClickRoundEffect.gameObject, true);
            mTaskClickRoundEffect.transform.SetParent(clickQuestData.gameObject.transform);

            RectTransform rectQuestEffect = mTaskClickRoundEffect.gameObject.GetComponent<RectTransform>();
            RectTransform rectQuestButton = clickQuestData.gameObject.GetComponent<RectTransform>();
            rectQuestEffect.anchoredPosition = Vector2.zero;
            if (rectQuestEffect.sizeDelta.y != 0)
            {
                rectQuestEffect.localScale = new Vector3(1, rectQuestButton.sizeDelta.y / rectQuestEffect.sizeDelta.y, 1);
            }
        }
        else if (mTaskClickRoundEffect != null)
        {
            mTaskClickRoundEffect.transform.SetParent(mSCRightIma.transform);
            GameTools.SafeActive(mTaskClickRoundEffect.gameObject, false);
        }
    }

    //更新任务列表
    private void UpdateTaskList(int index)
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }

        TaskNpcManager.Instance.Clear();

        List<QuestDataItem> list = new List<QuestDataItem>();
        List<SubQuestDataItem> clist = new List<SubQuestDataItem>();
        QuestData.GetServerData(ref list, ref clist);
        List<QuestDataItem> canAcceptArr = QuestData.GetCanAcceptTaskList();
        list.AddRange(canAcceptArr);

        #region 场景剧情
        // Chapter scenes that may be entered are rebuilt from scratch, from every criteria in the
        // doing state.
        UnitObjectManager.Instance.ClearCanEnterChapter();

        for (int i = 0; i < clist.Count; i++)
        {
            SubQuestDataItem item = clist[i];
            if (item.subTaskState == (int)QuestHaveSubTaskState.doing)
            {
                List<long> sceneIDs = QuestCriteriaData.GetNeedPassChapterScene(item.subTaskId);
                if (sceneIDs != null)
                {
                    for (int j = 0; j < sceneIDs.Count; j++)
                    {
                        long sceneID = sceneIDs[j];
                        UnitObjectManager.Instance.AddCanEnterChapter(sceneID);
                    }
                }
            }
        }
        #endregion

        #region 筛选任务
        List<QuestDataItem> TaskDatas = new List<QuestDataItem>(); //总任务数据
        for (int i = 0; i < list.Count; i++)
        {
            QuestDataItem task = list[i];
            if (task != null)
            {
                QuestItem conf = QuestData.GetQuestItem(task.taskId);
                if (conf != null)
                {
                    // Challenge quests are listed only when their flag is flag_Red.
                    if (conf.Type == (int)QuestType.challenge && task.taskFlag != (int)QuestSampleFlag.flag_Red)
                    {
                        continue;
                    }
                    // Quests waiting to be accepted are listed only when configured to show in the
                    // left panel; the others only count toward the red dot.
                    if (task.taskState == (int)QuestHaveTaskState.turnIn && conf.CanAcceptShowInLeft != (int)QuestAcceptTaskShow.show)
                    {
                        continue;
                    }
                    // Sub-tab 2 keeps only twelveStarPalace quests and sub-tab 1 keeps every other
                    // type.
                    if (((conf.Type == (int)QuestType.twelveStarPalace) && (mTaskTabIndex != 2))
                        || ((conf.Type != (int)QuestType.twelveStarPalace) && (mTaskTabIndex != 1)))
                    {
                        continue;
                    }
                    // The normal scene, base areas, jail and guild scenes list every quest.
                    // Instance-like scenes keep only Activity quests, and the love scene only
                    // loveActive. Quests dropped there dispatch EventCheckQuestFlag.
                    if (mSceneType == SceneMode.NormalScene
                        || mSceneType == SceneMode.SouthBaseArea || mSceneType == SceneMode.NorthBaseArea
                        || mSceneType == SceneMode.JailScene || mSceneType == SceneMode.GuildScene)
                    {
                        TaskDatas.Add(task);
                    }
                    else
                    {
                        if (mSceneType == SceneMode.ChapterScene || mSceneType == SceneMode.TowerScene
                            || mSceneType == SceneMode.CloneScene || mSceneType == SceneMode.MultiScene
                            || mSceneType == SceneMode.AdventureGroupScene)
                        {
                            if (conf.Type == (int)QuestType.Activity)
                            {
                                TaskDatas.Add(task);
                                continue;
                            }
                        }
                        if (mSceneType == SceneMode.LoveScene)
                        {
                            if (conf.Type == (int)QuestType.loveActive)
                            {
                                TaskDatas.Add(task);
                                continue;
                            }
                        }

                        ClientEventManager.Instance.DispatchEvent("EventCheckQuestFlag", task);
                    }
                }
            }
        }
        #endregion

        //检查是否有可接任务
        bool flag = CheckCanAccept(list);
        // The red dot is computed over the unfiltered list, so a quest hidden by the scene filter
        // can still light it.
        mTaskRedPoint.gameObject.SetActive(flag);

        TaskDatas.Sort(new QuestComparer());

        #region 生成数据,并显示
        // The added-quest marker is reset before rows are generated.
        QuestManager.currentAddQuestID = 0;
        for (int i = 0; i < TaskDatas.Count; i++)
        {
            QuestDataItem item = TaskDatas[i];
            // Each row's time comes from the adventure book proxy record, or 0 when the quest is
            // not in it.
            item.time = GetQuestTimeFromProxy(item.taskId);

            QuestItem detail = QuestData.GetQuestItem(item.taskId);
            if (detail != null)
            {
                CustomListData task = GetMainLeftQuestCell(item);
                if (task != null)
                {
                    mCList.AddListData(task);
                }
            }
        }

        // Tells TaskNpcManager that its NPC set changed during this rebuild.
        TaskNpcManager.Instance.NeedToUpdate = true;
        #endregion
    }

    //是否显示红点提示有任务可接取
    private bool CheckCanAccept(List<QuestDataItem> canAcceptArr)
    {
        for (int i = 0; i < canAcceptArr.Count; i++)
        {
            QuestDataItem item = canAcceptArr[i];
            if (item != null)
            {
                QuestItem detail = QuestData.GetQuestItem(item.taskId);
                if (detail != null && item.taskState == (int)QuestHaveTaskState.turnIn 
                    && detail.CanAcceptShowInLeft != (int)QuestAcceptTaskShow.show && !QuestData.IsIgnoreRedPoint(item.taskId))
                {
                    return true;
                }
            }
        }

        return false;
    }

    //获取倒计时时间
    private long GetQuestTimeFromProxy(long taskId)
    {
        IUnitObject unit = UnitObjectManager.Instance.mRoleObject;
        if (unit == null || unit.DataObject == null)
        {
            return 0;
        }

        if (!unit.DataObject.FindRecord("AdventureBookProxyRec"))
        {
            return 0;
        }

        SysUtils.Var v_row_item = new SysUtils.Var();
        v_row_item.SetInt64(taskId);
        int row = unit.DataObject.FindRecordRow("AdventureBookProxyRec", (int)QuestData.AdventureBookProxyRec.taskId, v_row_item, 0);
        if (row < 0)
        {
            return 0;
        }
        long item = unit.DataObject.QueryRecordInt64("AdventureBookProxyRec", row, (int)QuestData.AdventureBookProxyRec.expiredTime);

        return item;
    }

    /// <summary>
    /// Routes an NPC click. NPC type 222 opens PartnerPanel only within the configured SpringRange,
    /// practice-collect NPCs path with the practice panel, certain battle and mount scripts do
    /// nothing, NPCs with the ClickNpc handle bit path to the unit, and anything else paths to the
    /// NPC by config id.
    /// </summary>
    private void OnClickNpc(object arg)
    {
        IUnitObject target = arg as IUnitObject;
        if (target == null || target.DataObject == null)
        {
            return;
        }

        string script = target.DataObject.QueryPropString("Script");
        int type = target.DataObject.QueryPropInt("NpcType");
        float range = 0;
        FunctionNpcItem fnItem = FuncNpcData.GetFunctionNpcItem(target.ConfigId);
        if (fnItem != null)
        {
            range = fnItem.SpringRange;
        }
        float dis = Vector3.Distance(UnitObjectManager.Instance.mRoleObject.Position, target.Position);

        // range stays 0 when the NPC has no function entry, so such an NPC of this type opens the
        // panel only at distance 0.
        if (type == 222)
        {
            if (dis <= range)
            {
                IView.SetUIData("PartnerPanel", 5);
                GameTools.OpenView("PartnerPanel", true);
            }
            return;
        }
        else if(script == "MagicPracticeCollectNpc")
        {
            QuestManager.Instance.FindPathByLua(6, 0, target.Position, 0, null, null, "PracticingMagicPanel");
            return;
        }
        else if (script == "WorldWarBattleNpc" || script == "WorldWarMounts" || script == "Mounts"
            || script == "WorldWarCannon")
        {
            return;
        }

        int HandleTypePrape = target.DataObject.QueryPropInt("HandleType");
        // HandleType is a bit mask; any NPC with the ClickNpc bit set takes this route, whatever
        // its other bits.
        if ((HandleTypePrape & (int)FuncNpcHandleType.ClickNpc) != 0)
        {
            QuestManager.Instance.FindPathByLua(9, 0, target.Position, 0, target);
            return;
        }

        QuestManager.Instance.FindPathByLua(5, target.ConfigId, target.Position, 0);
    }

    /// <summary>
    /// On a fight server the LC root is scaled to zero and restored to full scale elsewhere.
    /// </summary>
    private void onEnterScene(object arg)
    {
        if (NetManager.Instance.mbFightServer)
        {
            mLC.transform.localScale = Vector3.zero;
        }
        else
        {
            mLC.transform.localScale = Vector3.one;
        }
    }

    private void OnClearScreenPanel(object arg)
    {
        isBeHide = true;
    }

    private void OnRestoreScreenPanel(object arg)
    {
        isBeHide = false;
    }

    /// <summary>
    /// A flowing-NPC sub-quest moves the execute effect to its parent quest unless that quest is
    /// already the one executing.
    /// </summary>
    private void OnQuestFlowingNpc(object arg)
    {
        long subQuestId = (long)arg;
        SubQuestDataItem item = QuestData.GetOneCriteriaByID(subQuestId);
        if (item == null)
        {
            return;
        }
        if (item.subTaskSuperID == QuestManager.currentExcuteTaskID)
        {
            return;
        }
        ClientEventManager.Instance.DispatchEvent("ExcuteTaskEffect", item.subTaskSuperID);
    }
    private void OnCancelTeamFollow(object arg)
    {
        if (mRguid > 0)
        {
            TeamDataProvider.CancelFollow();
            TeamDataProvider.LastFollowStatus.IsFollow = false;
            TeamDataProvider.LastFollowStatus.Manul = true;
        }
    }

    /// <summary>
    /// Public entry that selects a quest row by id as if it were clicked; it does nothing for a
    /// null arg, a missing cell or a cell without data.
    /// </summary>
    public void OnTreeViewSelect(object arg)
    {
        if (arg == null)
        {
            return;
        }
        long itemId = (long)arg;
        CustomCellRenderer cell = mCList.GetCellByDataID(itemId);
        if (cell == null)
        {
            return;
        }
        CustomListData listData = cell.Data;
        if (listData == null) { return; }
        OnSelectItem(listData);
    }

    /// <summary>
    /// Confirmation box; its OK button goes to onCreateNewTeam through onCreateTeamBtn.
    /// </summary>
    private void onCreateTeam(object arg)
    {
        ClientConstDefine.MessageBoxPanelData messageBoxPanelData = new ClientConstDefine.MessageBoxPanelData(
            ClientConstDefine.MessageBoxPanelData.PopType.COMMON_POP, TextData.GetText("UI_Team_09"),
            TextData.GetText("UI_Team_14"), null, new GameObjectDelegate(onCreateTeamBtn), null);
        IView.SetUIData("MessageBoxPanel", messageBoxPanelData);
        GUIManager.Instance.CreateView("MessageBoxPanel", true);
    }
    private void onCreateTeamBtn(object arg)
    {
        onCreateNewTeam(null);
    }

    /// <summary>
    /// Cancels a running follow as manual and sets realBreakFollow, so upateFollowCaptain stops
    /// pathing; lastPosition is reset in either case.
    /// </summary>
    private void onBreakFollow(object arg)
    {
        if (mRguid != 0)
        {
            TeamDataProvider.CancelFollow();
            TeamDataProvider.LastFollowStatus.IsFollow = false;
            TeamDataProvider.LastFollowStatus.Manul = true;
            realBreakFollow = true;
        }
        lastPosition = Vector3.zero;
    }

    private void onCancelConvey(object arg)
    {
        TeamDataProvider.CancelConvey();
    }

    /// <summary>
    /// Accepting an array request clears realBreakFollow so follow pathing works again; a null or
    /// empty name is ignored.
    /// </summary>
    private void BeArrayOkEvent(object arg)
    {
        string fname = (string)arg;
        if (!string.IsNullOrEmpty(fname))
        {
            TeamDataProvider.AgreeOrRefuseArray(fname, 1);
            realBreakFollow = false;
        }
    }

    private void BeArrayCancelEvent(object arg)
    {
        string fname = (string)arg;
        if (!string.IsNullOrEmpty(fname))
        {
            TeamDataProvider.AgreeOrRefuseArray(fname, 0);
        }
    }

    /// <summary>
    /// Records questID as executing, last executed and last not-switched; in the normal scene and
    /// base areas it is also kept for scene changes. It then rebuilds the list and attaches the
    /// execute and round effects to that quest's cell.
    /// </summary>
    private void ExcuteTaskEffect(object arg)
    {
        long questID = (long)arg;

        QuestManager.currentExcuteTaskID = questID;
        QuestManager.lastExcuteTaskID = questID;

        QuestManager.lastExcuteTaskNotSwitch = questID;

        if (mSceneType == SceneMode.NormalScene
            || mSceneType == SceneMode.NorthBaseArea
            || mSceneType == SceneMode.SouthBaseArea)
        {
            QuestManager.changeSceneExcuteTaskID = questID;
        }

        QuestItem data = QuestData.GetQuestItem(questID);
        if (data == null)
        {
            return;
        }

        // The rebuild runs before the cell lookup because the quest may not have a row yet.
        RefreshShortCutTaskList(mTaskTabIndex);

        CustomCellRenderer cell = mCList.GetCellByDataID(questID);
        // A quest without a visible row closes the effect instead, which also clears the executing
        // id.
        if(cell == null)
        {
            ClientEventManager.Instance.DispatchEvent("CloseExcuteTaskEffect", null);
            return;
        }
        //刷新这个cell的effect
        GameTools.SafeActive(mExcuteTaskEffect.gameObject, true);
        // The effect goes under the cell's BG child, sized to the whole cell;
        // RefreshShortCutTaskList relies on that BG parent in chapter and clone scenes.
        Transform bg = cell.transform.Find("BG");
        mExcuteTaskEffect.transform.SetParent(bg);
        mExcuteTaskEffect.gameObject.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        Vector2 vec2 = mExcuteTaskEffect.gameObject.GetComponent<RectTransform>().sizeDelta;
        vec2 = cell.gameObject.GetComponent<RectTransform>().sizeDelta;
        mExcuteTaskEffect.gameObject.GetComponent<RectTransform>().sizeDelta = vec2;

        // Round effect placement uses the same height scaling as in RefreshShortCutTaskList.
        CustomCellRenderer clickQuestData = mCList.GetCellByDataID(questID);
        if (clickQuestData != null && mTaskClickRoundEffect != null)
        {
            RectTransform rectQuestEffect = mTaskClickRoundEffect.gameObject.GetComponent<RectTransform>();
            RectTransform rectQuestButton = clickQuestData.GetComponent<RectTransform>();
            mTaskClickRoundEffect.transform.SetParent(clickQuestData.transform);
            GameTools.SafeActive(mTaskClickRoundEffect, true);
            rectQuestEffect.anchoredPosition = Vector2.zero;
            if(rectQuestEffect.sizeDelta.y != 0)
            {
                rectQuestEffect.localScale = new Vector3(1, rectQuestButton.sizeDelta.y / rectQuestEffect.sizeDelta.y, 1);
            }
        }
    }


    /// <summary>
    /// Parks the execute effect under mSCRightIma, hides it and clears the static executing id.
    /// </summary>
    private void CloseExcuteTaskEffect(object arg)
    {
        if (mExcuteTaskEffect != null)
        {
            mExcuteTaskEffect.transform.SetParent(mSCRightIma.transform);
            GameTools.SafeActive(mExcuteTaskEffect.gameObject, false);
        }
        QuestManager.currentExcuteTaskID = 0;
    }

    /// <summary>
    /// Cancels following with needStopFollow set, so the follow update does not repath while the
    /// quest path runs.
    /// </summary>
    private void onClickTaskCancelFollow(object arg)
    {
        if (mRguid > 0)
        {
            TeamDataProvider.CancelFollow();
            needStopFollow = true;
        }
    }

    /// <summary>
    /// Shows the aggro mark on grid rows with data whose name text equals the given name and clears
    /// it on every other row; a missing grid or an empty name changes nothing.
    /// </summary>
    private void updateAggroArrow(object arg)
    {
        string name = (string)arg;
        if (gridIns == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        for (int i = 0; i < gridIns.getRenderers().Count; i++)
        {
            if (gridIns.getRenderers()[i].getData() != null && gridIns.getRenderers()[i].name.text == name)
            {
                gridIns.getRenderers()[i].setAggroImg(true);
            }
            else
            {
                gridIns.getRenderers()[i].setAggroImg(false);
            }
        }
    }

    /// <summary>
    /// Expects "PanelName:state". Only the names in StorageActName are handled, with state "Show"
    /// storing the panel and any other value releasing it; any arg that splits into two parts also
    /// refreshes team data.
    /// </summary>
    private void OnStorage(object o)
    {
        if (o == null)
            return;

        string[] strArray = o.ToString().Split(':');
        if (strArray.Length != 2)
            return;

        switch (strArray[0])
        {
            case StorageActName.KillStarPanel:
            case StorageActName.NarutoBattlePanel:
            case StorageActName.GuildPartyPanel:
            case StorageActName.ConvoyTipPanel:
            case StorageActName.WorldBossDamageRankPanel:
            case StorageActName.ShinobidoSportPanel:
            case StorageActName.GuildPVXCombatInfoPanel:
            case StorageActName.PracticingMagicSportPanel:
            case StorageActName.ChumpDamagePanel:
            case StorageActName.TeamPVPSportPanel:
            case StorageActName.JailScenePanel:
                UICtrlLogic(strArray[0], strArray[1] == "Show");
                break;
        }

        updateTeamData();
    }

    /// <summary>
    /// After a guided quest start the list is rebuilt and scrolled to the top. The ScrollRect is
    /// stopped and disabled while content is reset, so leftover inertia does not move it away
    /// again.
    /// </summary>
    private void OnGuideDoTask(object o)
    {
        RefreshShortCutTaskList(mTaskTabIndex);

        //动画中断，列表会重新赋值，修改列表坐标
        mTaskViewScr.StopMovement();
        mTaskViewScr.enabled = false;
        mCList.transform.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        mTaskViewScr.enabled = true;
    }

    /// <summary>
    /// 面板显示隐藏，逻辑处理
    /// </summary>
    private void UICtrlLogic(string panelName, bool showUI)
    {
        if (showUI)
        {
            tabIndex = 3;
            SetTabButtonStatus(true);
            foreach (KeyValuePair<string, bool> obj in CurrPanelSequence)
            {
                IView view = GUIManager.Instance.GetView(obj.Key);
                if (view)
                {
                    view.gameObject.SetActive(false);
                }
            }
            if (CurrPanelSequence.ContainsKey(panelName))
                CurrPanelSequence.Remove(panelName);
            CurrPanelSequence.Add(panelName, showUI);
            if (QuestMainLeftCheck.MainLeftHide)
            {
                // While an animation runs, this returns before SetCurrentPanelVisble and
                // DynamicCtrlCurrentBtn at the end, so the new panel is stored but not yet shown.
                if (bRotate || bMove)
                    return;
                UGUIEventListener.Get(mHideIma.gameObject).onClick = null;
                TimerManager.Instance.AddOnceTimer("showCurrentLeftPanel", 1, delegate (object[] function)
                {
                    QuestMainLeftCheck.MainLeftHide = false;
                    mShortCurTras.anchoredPosition = new Vector2(startShortCutPos.x - moveXDis, startShortCutPos.y);
                    TweenManager.Instance.DOAnchorPos(mShortCurTras, startShortCutPos.x, mShortCurTras.anchoredPosition.y, 0.5f, moveEnd, Ease.Linear);
                    bRotate = true;
                    bForward = false;
                    bMove = true;
                    currRotate = 180;
                    bShowAni = true;
                    TimerManager.Instance.RemoveTimer("showCurrentLeftPanel");
                    UGUIEventListener.Get(mHideIma.gameObject).onClick = onClickHideHandler;
                }, null);
            }
        }
        else
        {
            // Releasing the last stored panel returns to the quest tab.
            if (CurrPanelSequence.ContainsKey(panelName))
                CurrPanelSequence.Remove(panelName);
            if (CurrPanelSequence.Count == 0)
            {
                tabIndex = 1;
                SetTabButtonStatus(true);
            }
        }
        // Shows the most recently stored panel and shows the activity tab only while any panel is
        // stored.
        SetCurrentPanelVisble(true);
        DynamicCtrlCurrentBtn(CurrPanelSequence.Count > 0);
    }

    /// <summary>
    /// Activity tab click: shows the top stored panel and restyles the tabs.
    /// </summary>
    private void onClickCurrentActHandler(GameObject go = null)
    {
        tabIndex = 3;
        mCurrentActivityImaSelect.gameObject.SetActive(true);
        SetCurrentPanelVisble(true);
        SetTabButtonStatus(true);
        updateTeamData();
    }

    /// <summary>
    /// Sets the visibility of the top stored panel only; with no stored panels it does nothing.
    /// </summary>
    private void SetCurrentPanelVisble(bool vis)
    {
        if (CurrPanelSequence.Count > 0)
        {
            IView view = GUIManager.Instance.GetView(CurrPanelSequence.Keys.Last());
            if (view)
            {
                view.gameObject.SetActive(vis);
            }
        }
    }

    /// <summary>
    /// Shows or hides the activity tab, then lays out by the number of visible left tabs: three
    /// moves the hide button to y -432 with a 336-high list, two to -324.6 with a 229-high list.
    /// Other counts leave the layout as it was.
    /// </summary>
    private void DynamicCtrlCurrentBtn(bool vis)
    {
        if (!GUIManager.Instance.HasView("MainLeftPanel"))
            return;
        if (mCurrentActivityIma && mHideIma)
        {
            mCurrentActivityIma.gameObject.SetActive(vis);
            int activeCount = 0;
            for (int i = 0; i < mSCLeftIma.transform.childCount; i++)
            {
                if (mSCLeftIma.transform.GetChild(i).gameObject.activeSelf)
                {
                    activeCount++;
                }
            }
            if(activeCount == 3)
            {
                mHideIma.rectTransform.anchoredPosition = new Vector2(-19, -432);
                mHideIma.GetComponent<PanelHideTween>().propPos = new Vector2(-19, -432);
                mTaskViewRect.sizeDelta = new Vector2(270.6f, 336f);
            }
            else if(activeCount == 2)
            {
                mHideIma.rectTransform.anchoredPosition = new Vector2(-19, -324.6f);
                mHideIma.GetComponent<PanelHideTween>().propPos = new Vector2(-19, -324.6f);
                mTaskViewRect.sizeDelta = new Vector2(270.6f, 229f);
            }
        }
    }

    /// <summary>
    /// Member stat message: the member id, prop name, value and maximum sit at indices 2 to 5. "Hp"
    /// updates HP and any other name is treated as MP.
    /// </summary>
    private void OnTeamMemberPropChange(SysUtils.VarList varlist)
    {
        long rguid = varlist.GetInt64(2);
        string propName = varlist.GetString(3);
        long value = varlist.GetInt64(4);
        long maxHP = varlist.GetInt64(5);
        if (propName == "Hp")
        {
            onUpdatePlayerHP(rguid, value, maxHP);
        }
        else
        {
            onUpdatePlayerMP(rguid, value, maxHP);
        }
    }

    /// <summary>
    /// Passes init, cancel and cancel-all position sync messages to teamPosSync; other types are
    /// ignored.
    /// </summary>
    private void OnSyncPosition(SysUtils.VarList varlist)
    {
        int type = varlist.GetInt(2);
        if (type == (int)TeamDataProvider.SyncPositionType.Init)
        {
            DataProviderManager.Instance.teamPosSync.SyncPosition(varlist);
        }
        else if (type == (int)TeamDataProvider.SyncPositionType.Cancel)
        {
            DataProviderManager.Instance.teamPosSync.CancelSyncPosition(varlist);
        }
        else if (type == (int)TeamDataProvider.SyncPositionType.CancelAll)
        {
            DataProviderManager.Instance.teamPosSync.CancelAllSysncPosition(varlist);
        }
    }

    private void onUpdatePlayerHP(long rguid, long value, long max_value)
    {
        updateProperties(1, rguid, value, max_value);
    }

    private void onUpdatePlayerMP(long rguid, long value, long max_value)
    {
        updateProperties(2, rguid, value, max_value);
    }

    /// <summary>
    /// Finds the first grid row whose member id matches and updates its HP for style 1 or MP for
    /// style 2; a missing grid or member changes nothing.
    /// </summary>
    private void updateProperties(int style, long ruid, long cur_value, long max_value)
    {
        if (gridIns == null)
        {
            return;
        }
        TeamItemRenderer render = null;
        for (int i = 0; i < gridIns.getRenderers().Count; i++)
        {
            if (gridIns.getRenderers()[i].getData() != null && ((TeamDataInfo)gridIns.getRenderers()[i].getData()).rguid == ruid)
            {
                render = gridIns.getRenderers()[i];
                break;
            }
        }
        if (render != null)
        {
            if (style == 1)
            {
                render.updateHP(cur_value, max_value);
            }
            else if (style == 2)
            {
                render.updateMP(cur_value, max_value);
            }
        }
    }

    /// <summary>
    /// TeamID change. In a team of fewer than two members the quest tab is kept and the method
    /// returns; with two or more it switches to the team tab. If the team tab is already active,
    /// that call takes its repeat-click branch and opens JoinGroupPanel.
    /// </summary>
    private void onTeamChanged(IGameSceneObj dataObj)
    {
        if ((object)CurrPanelSequence == null)
        {
            return;
        }

        int teamID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("TeamID");
        hasTeam = teamID > 0;
        if (hasTeam)
        {
            // Left raised so a later updateTeamData can switch tabs once more members arrive.
            needSwitchArmyTab = true;
            int num = TeamDataProvider.GetTeamNum();
            if (num < 2)
            {
                if (tabIndex != 1)
                {
                    onClickTaskButtonHandler();
                }
                return;
            }
            else
            {
                onClickTeamButtonHandler();
            }
        }
        if (tabIndex == 2)
        {
            mTeamMemberIma.gameObject.SetActive(hasTeam);
            mCreateTeamIma.gameObject.SetActive(!hasTeam);
        }
    }

    private void onTeamLeaderChanged(IGameSceneObj dataObj)
    {
        updateTeamData();
    }

    /// <summary>
    /// Matching changes update the no-team indicator only on the team tab, and the member-list
    /// indicator in every case.
    /// </summary>
    private void onTeamMatchChanged(IGameSceneObj dataObj)
    {
        if (tabIndex == 2)
        {
            updateTeamMatch();
        }
        updateTeamMathTimer();
    }

    /// <summary>
    /// Refreshes mRguid. Following sets the follow camera and behaviour and marks the follow as
    /// automatic; stopping clears the follow text and, unless a quest took over, stops auto
    /// movement.
    /// </summary>
    private void onFollowChanged(IGameSceneObj dataObj)
    {
        mRguid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("TeamFollowRGUID");
        if (mRguid != 0)
        {
            CameraManager.Instance.CameraAct = CameraAction.CameraAction_Follow;
            TeamDataProvider.LastFollowStatus.Manul = false;
            PlayerBehaviourManager.Instance.SetAction(ActionBehaviour.TEAM_FOLLOW);
        }
        else
        {
            mFollowTex.text = string.Empty;
            if (!needStopFollow)
            {
                QuestManager.Instance.LuaStopAutoMove();
            }
            mRguid = 0;
        }
    }

    /// <summary>
    /// Death handling. The ShizhuangPanel is closed on death in every scene; in arena-type scenes,
    /// trial groups and world PK the method returns before the revive panel is touched.
    /// </summary>
    private void OnDeadChanged(IGameSceneObj dataObj)
    {
        SceneMode scene = GameSceneManager.Instance.SceneModel();
        int dead = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Dead");
        if (dead == 1)
        {
            GUIManager.Instance.DestroyView("ShizhuangPanel");
        }

        if (scene == SceneMode.ArenaScene || scene == SceneMode.TeamPVPScene || scene == SceneMode.KillStartScene)
        {
            return;
        }

        //疾风兽个体战副本不弹窗
        int tsunadeGroupId = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("TsunadeTrialGroupID");
        if(tsunadeGroupId > 0)
        {
            return;
        }

        //陆战凯旋
        if(UnitObjectManager.Instance.mRoleObject.mWorldPkFlag == 1)
        {
            return;
        }

        // Death opens the revive panel and ends any follow as manual, so it is not resumed
        // automatically; revival plays the stored sound and closes the panel.
        if (dead == 1)
        {
            GUIManager.Instance.CreateView("RevivePanel", true);
            TeamDataProvider.LastFollowStatus.IsFollow = false;
            TeamDataProvider.LastFollowStatus.Manul = true;
            TeamDataProvider.CancelFollow();
            QuestManager.Instance.LuaStopAutoMove();
            ClientEventManager.Instance.DispatchEvent("RoleDeadEvent", null);
        }
        else
        {
            UGUITool.PlaySound(mRevListen.clip, mRevListen.volume, mRevListen.pitch);
            GUIManager.Instance.DestroyView("RevivePanel");
        }
    }

    /// <summary>
    /// Updates the request badge, then raises a dialog for the newest array request, the last in
    /// the list. When the leader is in a different multi-scene, the dialog data is set and the
    /// leader check runs, but the view is not created.
    /// </summary>
    private void updateTeamRequest()
    {
        int size = TeamDataProvider.GetRequestNum();
        if (size > 0)
        {
            msgTipIma.gameObject.SetActive(true);
            msgTipNum.text = GameTools.Int2String(size);

        }
        else
        {
            msgTipIma.gameObject.SetActive(false);
        }

        RequestDataInfo info = null;
        List<RequestDataInfo> list = TeamDataProvider.GetArrayRequest();
        size = list.Count;

        if (size > 0)
        {
            info = list[size - 1];

            JoinGroupMessagePanelInfo tmpInfo;
            int captainSceneId = 0;

            foreach(TeamDataInfo member in teamList)
            {
                if(true == member.isLeader)
                {
                    captainSceneId = member.sceneId;
                    break;
                }
            }

            GameDefine.SceneInfo scene_data = GameData.GetSceneInfo(captainSceneId);
            if (scene_data != null && scene_data.SceneType == (int)SceneMode.MultiScene && !GameTools.IsSameScene(GameSceneManager.Instance.SceneId, captainSceneId))
            {
                TeamDataProvider.CheckLeaderCanBeFollow(0);
                JoinGroupMessagePanelInfo _tmpInfo;
                _tmpInfo = new JoinGroupMessagePanelInfo(JoinGroupMessagePanel.RequestType.Array, TextData.GetText("Team_Tips_05"), info.fname, "BeArrayOkEvent", "BeArrayCancelEvent", info.time, TextData.GetText("UI_Team_30"), true, true);
                IView.SetUIData("JoinGroupMessagePanel", _tmpInfo);
                return;
            }

            tmpInfo = new JoinGroupMessagePanelInfo(JoinGroupMessagePanel.RequestType.Array, TextData.GetText("Team_Tips_05"), info.fname, "BeArrayOkEvent", "BeArrayCancelEvent", info.time, TextData.GetText("UI_Team_30"), true, true);
            IView.SetUIData("JoinGroupMessagePanel", tmpInfo);
            GUIManager.Instance.CreateView("JoinGroupMessagePanel", true);
        }
    }

    /// <summary>
    /// Asks for member HP and MP only when the role has a team, so the grid shows current values.
    /// </summary>
    private void syncTeamProp()
    {
        int teamID = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("TeamID");
        if (teamID > 0)
        {
            TeamDataProvider.sendSyncTeamHPMP();
        }
    }

    /// <summary>
    /// Opens the revive panel on show when the role is already dead, except in world PK.
    /// </summary>
    private void CheckDead()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }
        int dead = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Dead");
       
        if (dead == 1 && UnitObjectManager.Instance.mRoleObject.mWorldPkFlag != 1)
        {
            GUIManager.Instance.CreateView("RevivePanel", true);
        }
    }

    /// <summary>
    /// Follow text animation on the shared idx, shown only while the follow button is active.
    /// </summary>
    private void updataFollowRGU()
    {
        if (!mFollowIma.gameObject.activeSelf)
        {
            return;
        }
        if (idx > 5)
        {
            idx = 0;
        }
        mFollowTex.text = arr[idx];

        idx = idx + 1;
    }

    /// <summary>
    /// Whether the team leader's unit is in view; pos is its position, zero when it is not.
    /// </summary>
    private bool CheckCaptainVisible(out Vector3 pos)
    {
        pos = Vector3.zero;
        if (UnitObjectManager.Instance.mRoleObject == null || UnitObjectManager.Instance.mRoleObject.DataObject == null)
        {
            return false;
        }
        long leader_guid = UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt64("LeaderID");
        if (leader_guid == 0)
        {
            return false;
        }
        // Finds the leader only when its unit is loaded locally; pos receives its position.
        return UnitObjectManager.Instance.FindUnitObjectPositionByRGuid(leader_guid, out pos);
    }

    /// <summary>
    /// True when the role is more than 10 units from the leader position stored in mTempPos by the
    /// preceding CheckCaptainVisible call.
    /// </summary>
    private bool CheckCaptainOverDistance()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return false;
        }
        Vector3 tempVector = UnitObjectManager.Instance.mRoleObject.Position - mTempPos;
        float num = tempVector.magnitude;
        if (num > 10f)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Moves the role toward the leader. A leader that is not loaded triggers a re-follow;
    /// otherwise, outside conveying and auto-fight, the role paths to an offset spot beyond 2 units
    /// and stops within 2.
    /// </summary>
    private void upateFollowCaptain()
    {
        if (needStopFollow)
            return;

        Vector3 tempPos = Vector3.zero;

        bool canCheck = CheckCaptainVisible(out tempPos);

        if (!canCheck)
        {
            TeamDataProvider.AgainFollowCaptain();
            QuestManager.Instance.LuaStopAutoMove();
        }
        else if (!TeamDataProvider.Convying && !UnitObjectManager.Instance.mRoleObject.AutoFightComponent.AutoFight)
        {
            if (Vector3.Distance(tempPos, UnitObjectManager.Instance.mRoleObject.Position) > 2)
            {
                tempPos = GetWalkPosition(tempPos);

                int now_sceneid = GameSceneManager.Instance.SceneId;
                // When the path is not valid, the role's position is compared with the previous
                // check; under 0.001 of movement since then counts as stuck, and auto movement
                // stops instead of requesting a path again.
                if (!NavMeshDataManager.Instance.ValidPointForAutoFight(UnitObjectManager.Instance.mRoleObject.Position, tempPos))
                {
                    if (!lastPosition.HasValue)
                    {
                        lastPosition = UnitObjectManager.Instance.mRoleObject.Position;
                    }
                    else
                    {
                        if (Vector3.Distance(lastPosition.Value, UnitObjectManager.Instance.mRoleObject.Position) < 0.001f)
                        {
                            lastPosition = UnitObjectManager.Instance.mRoleObject.Position;
                            QuestManager.Instance.LuaStopAutoMove();
                            return;
                        }
                        lastPosition = UnitObjectManager.Instance.mRoleObject.Position;
                    }
                }

                // A deliberately broken follow keeps the checks above but sends no path request.
                if (!realBreakFollow)
                    QuestManager.Instance.FindPathByLua(3, 0, tempPos, 0);
            }
            else
            {
                QuestManager.Instance.LuaStopAutoMove();
            }
        }
    }

    /// <summary>
    /// Picks a standing spot near the leader from pair standIndex of aroundCoord. For standIndex 1
    /// the first try adds aroundCoord[2].x of 0.5 to x; a spot that is unreachable or whose ground
    /// height differs by more than 0.5 is rejected. An out-of-range standIndex is reset to 0.
    /// </summary>
    private Vector3 GetWalkPosition(Vector3 pos)
    {
        if (standIndex < 0 || standIndex >= aroundCoord.Length)
        {
            standIndex = 0;
        }
        Vector3 temp = aroundCoord[standIndex * 2];

        Vector3 walkPosition = pos;
        walkPosition.x = walkPosition.x + temp.x;
        walkPosition.z = walkPosition.z + temp.z;
        walkPosition.y = NavMeshDataManager.Instance.GetGroundHeight(walkPosition, 0.5f);
        bool flag = NavMeshDataManager.Instance.ValidPoint(UnitObjectManager.Instance.mRoleObject.Position, walkPosition);
        if (Mathf.Abs(walkPosition.y - pos.y) > 0.5)
        {
            flag = false;
        }
        if (flag)
        {
            return walkPosition;
        }
        // The second offset is added on top of the first try rather than the leader position; for
        // pair 1, x moves by -0.5 again and ends at the leader's x. If this also fails, the leader
        // position is returned.
        temp = aroundCoord[standIndex * 2 + 1];
        walkPosition.x = walkPosition.x + temp.x;
        walkPosition.z = walkPosition.z + temp.z;
        walkPosition.y = NavMeshDataManager.Instance.GetGroundHeight(walkPosition, 0.5f);
        flag = NavMeshDataManager.Instance.ValidPoint(UnitObjectManager.Instance.mRoleObject.Position, walkPosition);
        if (Mathf.Abs(walkPosition.y - pos.y) > 0.5)
        {
            flag = false;
        }
        if (flag)
        {
            return walkPosition;
        }
        return pos;
    }

    //任务表记录发生变化
    private void updateRecordChanged(string strRecordName, bool isFixed = false, long quest_id = 0)
    {
        if (strRecordName == "team_rec")
        {
            updateTeamData();
        }
        else if (strRecordName == "BeRequestRecord")
        {
            updateTeamRequest();
        }
        else if (strRecordName == "QuestRecord" ||
            strRecordName == "QuestCriteriaRecord" ||
            strRecordName == "QuestAcceptRecord" ||
            strRecordName == "AdventureBookProxyRec"
        )
        {
            UnitObjectManager.Instance.CheckAllViewNpcCanGather();
            RefreshShortCutTaskList(mTaskTabIndex, isFixed, quest_id);
        }
        else if (strRecordName == "KillLordSceneRec")
        {
        }
        else if (strRecordName == "QuestRandomTORFNpcRec")
        {
        }
        else if (strRecordName == "LoopQuestRecord")
        {
            updateLoopQuestStep(quest_id);
        }
        else
        {
            RefreshShortCutTaskList(mTaskTabIndex, isFixed, quest_id);
        }
    }

    //修改循环任务步数
    private void updateLoopQuestStep(long quest_id)
    {
        QuestDataItem server_data = QuestData.GetOneServerData(quest_id);
        if (server_data == null)
        {
            return;
        }
        CustomCellRenderer cell = mCList.GetCellByDataID(quest_id);
        if (cell == null)
        {
            return;
        }
        CustomListData data = cell.Data;
        data.Data = server_data;
        cell.Data = data;
    }

    /// <summary>
    /// Flashes a quest row when it is added or changed. Nothing plays unless this view is shown and
    /// neither screen clearing nor the hidden state is active; the prefab is loaded asynchronously
    /// and shown one second later.
    /// </summary>
    private void showUpdateEffect(string strRecordName, int nRow)
    {
        if (strRecordName != "QuestRecord" && strRecordName != "QuestAcceptRecord")
        {
            return;
        }

        if (!GUIManager.Instance.GetView(name).InShow || isBeHide || QuestMainLeftCheck.mMainLeftHide)
        {
            return;
        }

        string effect_path = GameTools.StringBuilder(ResourcesDefine.mUIEffectPath, "UI_RW_newcharacter");

        IResManager.Instance.LoadUIAsset(effect_path, delegate (UnityEngine.Object o, System.Object obj)
        {
            if (o == null)
            {
                return;
            }
            TimerManager.Instance.AddOnceTimer("RenwuUpdateEffect", 1.0f, DelayShowUpdateEffect, new object[] { strRecordName, o, nRow });
        }, null, ".prefab");
    }

    /// <summary>
    /// Resolves the row again after the delay, because the list may have been rebuilt. The flash is
    /// sized to the cell with a y scale of cell height over 75, so a 150-high cell gives 2, and is
    /// destroyed 1.5 seconds later.
    /// </summary>
    private void DelayShowUpdateEffect(object[] args)
    {
        if (args == null || args.Length != 3)
        {
            return;
        }

        UnityEngine.Object o = args[1] as UnityEngine.Object;
        int nRow = (int)args[2];
        QuestDataItem item = null;
        string strRecordName = (string)args[0];
        if (strRecordName == "QuestAcceptRecord")
        {
            item = QuestData.GetOneCanAcceptByRow(nRow);
        }
        else
        {
            item = QuestData.GetOneTaskByRow(nRow);
        }

        if (item == null)
        {
            return;
        }

        long quest_id = item.taskId;

        CustomCellRenderer cell = mCList.GetCellByDataID(quest_id);
        if (o == null || cell == null)
        {
            return;
        }
        GameObject goTmp = (GameObject)UnityEngine.Object.Instantiate(o, cell.gameObject.transform, false);
        goTmp.SetActive(true);
        goTmp.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
        goTmp.GetComponent<RectTransform>().sizeDelta = cell.gameObject.GetComponent<RectTransform>().sizeDelta;
        goTmp.GetComponent<RectTransform>().localScale = new Vector3(1, cell.gameObject.GetComponent<RectTransform>().sizeDelta.y / 75, 1);
        // The timer key includes the instance id, so overlapping flashes each get their own delete
        // timer.
        TimerManager.Instance.AddOnceTimer("RenwuDeleteEffect" + goTmp.GetInstanceID(), 1.5f, OnTimerDeleteEffect, new object[] { goTmp });
        GameTools.SetRendererOrder(goTmp, SortOrder + 2);
    }

    /// <summary>
    /// Destroys the flash passed as the first timer argument; a missing or already destroyed object
    /// is ignored.
    /// </summary>
    private void OnTimerDeleteEffect(object[] args)
    {
        if (args == null || args.Length <= 0)
        {
            return;
        }
        GameObject go = args[0] as GameObject;
        if (go == null)
        {
            return;
        }
        UnityEngine.Object.Destroy(go);
        go = null;
    }

    /// <summary>
    /// 初始化标签页
    /// </summary>
    private void ShowTaskTab()
    {
        GameObject[] tabBTNS = new GameObject[]
        {
            mTaskTab,
            mAdventureTab
        };
        List<Dictionary<string, GameObject>> groups = Allocator.CreateList<Dictionary<string, GameObject>>();

        Dictionary<string, GameObject> task = Allocator.CreateDictionary<string, GameObject>();
        task.Add("down", mTaskTabDi);
        groups.Add(task);
        Dictionary<string, GameObject> adv = Allocator.CreateDictionary<string, GameObject>();
        adv.Add("down", mAdventureTabDi);
        groups.Add(adv);

        mTaskTabController = TabButtonGroupController.create(tabBTNS, mTaskTabIndex, SelectTaskTab, groups);
    }

    /// <summary>
    /// 任务分页选择
    /// </summary>
    private void SelectTaskTab(int index)
    {
        mTaskTabIndex = index;
        RefreshShortCutTaskList(mTaskTabIndex);
    }

    #endregion

    /// <summary>
    /// Names of the activity panels that OnStorage accepts as its case labels; a name missing here
    /// is ignored by OnStorage.
    /// </summary>
    [LuaCallCSharp]
    [Hotfix]
    #region StorageActName
    public class StorageActName
    {
        public const string KillStarPanel = "KillStarPanel";
        public const string NarutoBattlePanel = "NarutoBattlePanel";
        public const string ConvoyTipPanel = "ConvoyTipPanel";
        public const string GuildPVXCombatInfoPanel = "GuildPVXCombatInfoPanel";
        public const string GuildPartyPanel = "GuildPartyPanel";
        public const string ShinobidoSportPanel = "ShinobidoSportPanel";
        public const string WorldBossDamageRankPanel = "WorldBossDamageRankPanel";
        public const string PracticingMagicSportPanel = "PracticingMagicSportPanel";
        public const string ChumpDamagePanel = "ChumpDamagePanel";
        public const string TeamPVPSportPanel = "TeamPVPSportPanel";
        public const string JailScenePanel = "JailScenePanel";

        public StorageActName()
        {
        }
    }
    #endregion
}
