using UnityEngine;

/// <summary>
/// The game's root. Updater adds it once resources are prepared; it creates the managers that nothing
/// else creates, in the order their Awake methods depend on, starts Lua and the online resource check,
/// loads the HUD prefabs, initialises the network, loads the login scene, and drives the managers'
/// per-frame updates.
/// </summary>
public class Main : MonoBehaviour
{
    static Main _Instance = null;
    public static Main Instance
    {
        get { return _Instance; }
    }

    void Awake()
    {
        _Instance = this;
        // The managers on this object and the UIRoot they hold (panels, HUD, resource prompts) live
        // for the whole game; LoadLevel's switch to the Empty scene would otherwise destroy them.
        DontDestroyOnLoad(gameObject);
        GameObject uiRoot = GameObject.Find("UIRoot");
        if (uiRoot != null)
            DontDestroyOnLoad(uiRoot);

        gameObject.AddComponent<TimerManager>();
        //Lua要在网络和界面之前启动
        gameObject.AddComponent<LuaManager>();
        LuaManager.Instance.LuaStart();
        Debug.Log("Main: Lua started");
        gameObject.AddComponent<ConfigManager>();
        gameObject.AddComponent<DataManager>();
        gameObject.AddComponent<RoleSafeCallbackManager>();

        //对象池
        gameObject.AddComponent<PoolManager>();
        gameObject.AddComponent<VisualObjectManager>();
        gameObject.AddComponent<CacheManager>();

        //界面
        gameObject.AddComponent<GUIManager>();
        gameObject.AddComponent<HUDManager>();
        gameObject.AddComponent<UIEffectPlayManager>();
        gameObject.AddComponent<TweenManager>();

        //网络
        gameObject.AddComponent<TimeSyncManager>();
        gameObject.AddComponent<NetManager>();
        gameObject.AddComponent<LoginManager>();
        gameObject.AddComponent<ServerCustomMsgManager>();
        gameObject.AddComponent<WeatherManager>();
        gameObject.AddComponent<ViewPortManager>();

        //场景
        gameObject.AddComponent<UnitObjectManager>();
        gameObject.AddComponent<EffectManager>();
        gameObject.AddComponent<CameraManager>();
        gameObject.AddComponent<GameSoundManager>();
        gameObject.AddComponent<GameSceneManager>();
        gameObject.AddComponent<LoginSceneManager>();
        gameObject.AddComponent<LoadingManager>();
        gameObject.AddComponent<SceneFuncChecker>();
        gameObject.AddComponent<QuestManager>();
        gameObject.AddComponent<QuestFlowNpcManager>();
        gameObject.AddComponent<TaskNpcManager>();
        gameObject.AddComponent<ItemPickUpManager>();
        gameObject.AddComponent<ClientCreateNpcManager>();
        gameObject.AddComponent<RoleControlManager>();
        gameObject.AddComponent<InputManager>();
        gameObject.AddComponent<NavMeshDataManager>();
        gameObject.AddComponent<StoryPlayManager>();
        gameObject.AddComponent<CutsceneManager>();
        gameObject.AddComponent<NoneDisplayUpdaterManager>();

        //SDK
        gameObject.AddComponent<VoiceManager>();
        // On its own object: LoadingManager.LoadLevel hides it with EnableGameObject(false), which
        // deactivates the object it is on.
        GameObject facebook = new GameObject("FacebookManager");
        DontDestroyOnLoad(facebook);
        facebook.AddComponent<FacebookManager>();
        gameObject.AddComponent<BuglyManager>();
        BuglyManager.Instance.Init();
        gameObject.AddComponent<NotificationManager>();
        gameObject.AddComponent<OnlineUpdaterManager>();
        OnlineUpdaterManager.Instance.PrepareResource(GlobalData.mOnlineResServer);
    }

    void Start()
    {
        // The player's frame rate setting; movement and camera steps divide by it.
        Application.targetFrameRate = PlayerPrefsManager.Instance.TargetFrameRate;
        // The HUD templates that every unit's name plate and the floating numbers are copied from.
        HUDManager.Instance.LoadHUDPrefabs(OnHUDPrefabsLoaded);
        NetManager.Instance.InitNetWork();
        Debug.Log("Main: network initialised");
        LoadingManager.Instance.LoadLevel(SceneDefine.Scene_Login);
        Debug.Log("Main: loading the login scene");
    }

    void OnHUDPrefabsLoaded()
    {
        Debug.Log("Main: HUD prefabs loaded");
    }

    void Update()
    {
        TimerManager.Instance.OnUpdate();
        NetManager.Instance.OnUpdate();
        LuaManager.Instance.OnUpdate();
        LoadingManager.Instance.OnUpdate();
        UnitObjectManager.Instance.OnUpdate();
        EffectManager.Instance.OnUpdate();
        QuestManager.Instance.OnUpdate();
        QuestFlowNpcManager.Instance.OnUpdate();
        TaskNpcManager.Instance.OnUpdate();
        GameSoundManager.Instance.OnUpdate();
        VoiceManager.Instance.OnUpdate();
        WeatherManager.Instance.OnUpdate();
        RoleControlManager.Instance.OnUpdate();
        SceneFuncChecker.Instance.OnUpdate();
        NoneDisplayUpdaterManager.Instance.OnUpdate();
    }

    void LateUpdate()
    {
        CameraManager.Instance.OnLateUpdate();
    }
}
