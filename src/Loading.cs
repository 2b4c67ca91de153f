/*
 * Two loading steps, one before login and one before entering the game, drive the shared
 * LoadingManager progress value through the same sequence. Init resets progress, registers config
 * tables with DataManager if that group has not finished loading, and starts loading them. Each
 * OnUpdate call does nothing until Excute is true, then waits for the config group to report
 * complete. It then asks the scene manager to preload resources until ResLoaded is true. Finally
 * it schedules a one-shot timer whose callback sets LoadComplete and clears IsLoadingLevel.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class LoadingLogin : ILoadingBase
{
    /// <summary>
    /// Set from ResLoaded on each update; once true, OnUpdate stops calling PreLoadRes and switches
    /// to the completion branch. Nothing here resets it.
    /// </summary>
    bool mResReady = false;

    // Use this for initialization
    public override void Init()
    {
        base.Init();

        // Progress is shared across loading steps, and the completion branch only schedules its
        // timer while Progress is below 1. Without this reset, a value of 1.0 left by an earlier
        // step would skip the timer, and LoadComplete would never be set.
        LoadingManager.Instance.Progress = 0.0f;

        // Tables are registered only while the base group is incomplete, so running this step
        // again after a finished load neither re-adds tables nor reloads them.
        if (!DataManager.Instance.CheckBaseLoadComplete())
        {
            DataManager.Instance.AddBaseConfig(new GameData());
            DataManager.Instance.AddBaseConfig(new CampData());
            DataManager.Instance.AddBaseConfig(new FuncNpcOptionData());
            DataManager.Instance.AddBaseConfig(new TextData());
            DataManager.Instance.AddBaseConfig(new AchievementData());
            DataManager.Instance.AddBaseConfig(new ModelViewerData());
            DataManager.Instance.AddBaseConfig(new TalkData());
            DataManager.Instance.AddBaseConfig(new SkillPointData());
            DataManager.Instance.AddBaseConfig(new MapData());
            DataManager.Instance.AddBaseConfig(new CameraParamData());
            DataManager.Instance.AddBaseConfig(new SocialactionsData());
            DataManager.Instance.AddBaseConfig(new SkillInfoData());
            DataManager.Instance.AddBaseConfig(new SkillData());
            DataManager.Instance.AddBaseConfig(new NameData());
            DataManager.Instance.AddBaseConfig(new CraftGuideData());
            DataManager.Instance.AddBaseConfig(new NotificationData());
            DataManager.Instance.AddBaseConfig(new FuncMessageData());
            DataManager.Instance.AddBaseConfig(new SettingData());

            // Loading runs after every table is registered; OnUpdate polls CheckBaseLoadComplete
            // instead of assuming the load is finished when this returns.
            DataManager.Instance.LoadBaseConfig();
        }
    }

    /// <summary>
    /// Timer callback. It is scheduled with null arguments, so args is ignored.
    /// </summary>
    void OnLoadingLoginComplete(params object[] args)
    {
        LoadComplete = true;

        LoadingManager.Instance.IsLoadingLevel = false;
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // While Excute is false no polling, preloading or progress change happens.
        if (Excute == false)
            return;

        if (DataManager.Instance.CheckBaseLoadComplete())
        {
            if (!mResReady)
            {
                // PreLoadRes is called again on every update until ResLoaded reports true.
                LoginSceneManager.Instance.PreLoadRes();

                mResReady = LoginSceneManager.Instance.ResLoaded();

                // Progress stays at a fixed 0.75 while resources load; it is not scaled by preload
                // progress.
                LoadingManager.Instance.Progress = 0.75f;
            }
            else
            {
                // Together with the assignment below, this guard adds the timer only once. On the
                // first ready update Progress is 0.75, so the timer is added and Progress becomes
                // 1.0. Later updates see 1.0 and skip it.
                if (LoadingManager.Instance.Progress < 1.0f)
                    TimerManager.Instance.AddOnceTimer("LoadingLoginComplete", 0.1f, OnLoadingLoginComplete, null);

                LoadingManager.Instance.Progress = 1.0f;
            }
        }
    }

    public override void Destroy()
    {
        base.Destroy();
    }
}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LoadingGame : ILoadingBase
{
    /// <summary>
    /// Same role as in the login step: once true, the update switches from preloading to
    /// completion.
    /// </summary>
    bool mResReady = false;
    /// <summary>
    /// Minimum time in seconds the game loading step runs before completion can be scheduled.
    /// </summary>
    float mTotalTime = 1.0f;
    /// <summary>
    /// Seconds accumulated from Time.deltaTime, counted only on updates where Excute is true.
    /// </summary>
    float mTotalIndex = 0;

    // Use this for initialization
    public override void Init()
    {
        base.Init();

        LoadingManager.Instance.Progress = 0.0f;

        // Extend tables are registered and loaded only when the extend group is not already
        // complete, so an earlier finished load is reused.
        if (!DataManager.Instance.CheckExtendLoadComplete())
        {
            DataManager.Instance.AddExtendConfig(new LevelData());
            DataManager.Instance.AddExtendConfig(new GuideData());
            DataManager.Instance.AddExtendConfig(new TreasureData());
            DataManager.Instance.AddExtendConfig(new QuestData());
            DataManager.Instance.AddExtendConfig(new QuestAnswerData());
            DataManager.Instance.AddExtendConfig(new QuestStepData());
            DataManager.Instance.AddExtendConfig(new QuestCriteriaData());
            DataManager.Instance.AddExtendConfig(new LoopQuestData());
            DataManager.Instance.AddExtendConfig(new FuncNpcData());
            DataManager.Instance.AddExtendConfig(new MagatamaData());
            DataManager.Instance.AddExtendConfig(new ChatLimitData());
            DataManager.Instance.AddExtendConfig(new PlayerTextData());
            DataManager.Instance.AddExtendConfig(new PlayerInfoData());
            DataManager.Instance.AddExtendConfig(new ChapterData());
            DataManager.Instance.AddExtendConfig(new MainChapterData());
            DataManager.Instance.AddExtendConfig(new PartnerData());
            DataManager.Instance.AddExtendConfig(new PartnerSkillData());
            DataManager.Instance.AddExtendConfig(new StaticData());
            DataManager.Instance.AddExtendConfig(new EquipmentData());
            DataManager.Instance.AddExtendConfig(new SmokePreviewData());
            DataManager.Instance.AddExtendConfig(new GuildPVXData());
            DataManager.Instance.AddExtendConfig(new MarryData());
            DataManager.Instance.AddExtendConfig(new StoreMoneyData());
            DataManager.Instance.AddExtendConfig(new WorldBossData());
            DataManager.Instance.AddExtendConfig(new ShopEffectData());
            DataManager.Instance.AddExtendConfig(new LinkData());
            DataManager.Instance.AddExtendConfig(new NpcData());
            DataManager.Instance.AddExtendConfig(new PackagePropData());
            DataManager.Instance.AddExtendConfig(new VipRightData());
            DataManager.Instance.AddExtendConfig(new VipRuleData());
            DataManager.Instance.AddExtendConfig(new NinjaDelegaData());
            DataManager.Instance.AddExtendConfig(new StoryData());
            DataManager.Instance.AddExtendConfig(new RewardData());
            DataManager.Instance.AddExtendConfig(new LoseJumpData());
            DataManager.Instance.AddExtendConfig(new TeamData());
            DataManager.Instance.AddExtendConfig(new MultiSceneData());
            DataManager.Instance.AddExtendConfig(new TowerData());
            DataManager.Instance.AddExtendConfig(new GameQuestionData());
            DataManager.Instance.AddExtendConfig(new GameQuestionDynamic());
            DataManager.Instance.AddExtendConfig(new TowerHelpData());
            DataManager.Instance.AddExtendConfig(new TeammateData());
            DataManager.Instance.AddExtendConfig(new UnLockData());
            DataManager.Instance.AddExtendConfig(new ApprenticeData());
            DataManager.Instance.AddExtendConfig(new ItemButtonData());
            DataManager.Instance.AddExtendConfig(new ShenqiData());
            DataManager.Instance.AddExtendConfig(new GuildData());
            DataManager.Instance.AddExtendConfig(new AuctionData());
            DataManager.Instance.AddExtendConfig(new BigWorldData());
            DataManager.Instance.AddExtendConfig(new PKModeData());
            DataManager.Instance.AddExtendConfig(new AdventureManualData());
            DataManager.Instance.AddExtendConfig(new QteData());
            DataManager.Instance.AddExtendConfig(new AstrolabeData());
            DataManager.Instance.AddExtendConfig(new ActivityAnnouncementData());
            DataManager.Instance.AddExtendConfig(new ShinobidoData());
            DataManager.Instance.AddExtendConfig(new ActivityData());
            DataManager.Instance.AddExtendConfig(new ConvoyLordData());
            DataManager.Instance.AddExtendConfig(new BackRewardData());
            DataManager.Instance.AddExtendConfig(new StrongData());
            DataManager.Instance.AddExtendConfig(new RankBtnData());
            DataManager.Instance.AddExtendConfig(new GoldDropPackData());
            DataManager.Instance.AddExtendConfig(new QuestAdventureData());
            DataManager.Instance.AddExtendConfig(new EndureWorldWarData());
            DataManager.Instance.AddExtendConfig(new NewActivityData());
            DataManager.Instance.AddExtendConfig(new TeamSceneData());
            DataManager.Instance.AddExtendConfig(new LevelAwardData());
            DataManager.Instance.AddExtendConfig(new BaseAreaDataManager());
            DataManager.Instance.AddExtendConfig(new NarutoWarData());
            DataManager.Instance.AddExtendConfig(new ExternRewardTimesData());
            DataManager.Instance.AddExtendConfig(new WhiteEyeData());
            DataManager.Instance.AddExtendConfig(new LivingSkillLvData());
            DataManager.Instance.AddExtendConfig(new LivingMakePlanData());
            DataManager.Instance.AddExtendConfig(new NoShadowNpcData());
            DataManager.Instance.AddExtendConfig(new WorldRefreshLocationData());
            DataManager.Instance.AddExtendConfig(new ClientCreateNpcData());
            DataManager.Instance.AddExtendConfig(new BellBornEventsData());

            // OnUpdate polls CheckExtendLoadComplete; this call only starts the load.
            DataManager.Instance.LoadExtendConfig();
        }
    }

    /// <summary>
    /// Besides marking the step complete, this resets shared progress to 0 for the next loading
    /// step. It then preloads UI views and registers notifications, both after the game configs and
    /// scene resources are ready.
    /// </summary>
    void OnLoadingGameComplete(params object[] args)
    {
        LoadComplete = true;
        LoadingManager.Instance.Progress = 0;
        LoadingManager.Instance.IsLoadingLevel = false;

        GUIManager.Instance.PreloadUIView();
        NotificationManager.Instance.RegisterAllNotification();

    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        if (Excute == false)
            return;
        // Time counts from the first executing update, not from Init.
        mTotalIndex += Time.deltaTime;

        if (DataManager.Instance.CheckExtendLoadComplete())
        {
            if (!mResReady)
            {
                GameSceneManager.Instance.PreLoadRes();
                mResReady = GameSceneManager.Instance.ResLoaded();

                // Maps preload progress onto the top of the bar. For example, 0.3 gives 0.9 + 0.03
                // = 0.93, and 0.6 gives 0.96, which is clamped to 0.95. Progress therefore stays
                // below 1.0 here, which keeps the completion guard open.
                float progress = 0.9f + 0.1f * GameSceneManager.Instance.PreLoadProgress();
                progress = Mathf.Min(progress, 0.95f);
                LoadingManager.Instance.Progress = progress;
            }
            else
            {
                // Enforces the minimum duration. If resources are ready after 0.4 seconds, updates
                // return here until mTotalIndex reaches 1.0, and only then is completion
                // scheduled.
                if (mTotalIndex < mTotalTime)
                    return;

                // Progress below 1.0 means the timer has not been added yet. Setting Progress to
                // 1.0 right after keeps later updates from adding it again before the 0.3 second
                // delay fires.
                if (LoadingManager.Instance.Progress < 1.0f)
                    TimerManager.Instance.AddOnceTimer("LoadingGameComplete", 0.3f, OnLoadingGameComplete, null);

                LoadingManager.Instance.Progress = 1.0f;
            }
        }
    }

    public override void Destroy()
    {
        base.Destroy();
    }
}
