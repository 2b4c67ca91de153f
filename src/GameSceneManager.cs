/*
 * Drives the client through entering and leaving a game scene. When the server reports a scene
 * entry, on_entry_scene either treats it as a reconnect to the current scene or records the new
 * scene's settings and starts loading its level and data. Once the transition finishes, Init sets
 * up panels and loads the scene's root prefab, which in turn loads the camera, main light and
 * colliders. Work that must happen only once per new scene, or once per component lifetime, is
 * guarded by mSceneReady and bFirstEnterScene. UnLoad and OnDestroy tear the per-scene state back
 * down.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using UnityEngine.SceneManagement;

using BrilaNo;
using BrilaNo.Interface;
using XLua;

/// <summary>
/// The xLua attributes let Lua scripts call this class and let Lua patches replace its methods.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class GameSceneManager : MonoBehaviour
{
    /// <summary>
    /// Set true only in on_entry_scene, for a same-scene entry while no level is loading. Init
    /// reads it to decide whether to skip the safe-callback reset, and nothing in this class sets
    /// it back to false.
    /// </summary>
    public static bool mIsReconnect = false;
    public GameObject mainLight;

    /// <summary>
    /// Stays null until Awake runs, and a later Awake on another instance replaces it.
    /// </summary>
    static GameSceneManager _Instance = null;
    

    /// <summary>
    /// Becomes true only when InstResList finishes its loop, and UnLoad sets it back to false.
    /// </summary>
    bool mResLoaded = false;
    List<string> mPreLoadList = null;
    float mPreLoadProgress = 0;
    /// <summary>
    /// Holds the server's "SceneType" property cast to SceneMode, recorded during the first Init
    /// after each new scene.
    /// </summary>
    public SceneMode mSceneModel;

    /// <summary>
    /// 当前场景是否已经加载完成
    /// </summary>
    private bool mSceneReady = false;
    /// <summary>
    /// 资源是否正在加载
    /// </summary>
    private bool mResLoading = false;

    // Use this for initialization
    void Awake()
    {
        _Instance = this;
    }

    public bool SceneReady()
    {
        return mSceneReady;
    }

    public bool ResLoaded()
    {
        return mResLoaded;
    }
    public float PreLoadProgress()
    {
        return mPreLoadProgress;
    }

    public SceneMode SceneModel()
    {
        return mSceneModel;
    }

    public static GameSceneManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    /// <summary>
    /// Refreshed from the scene table by PlaySceneBgMusic, which is why the setter is private.
    /// </summary>
    private bool mIsFightScene = false;

    public bool IsFightScene
    {
        get { return this.mIsFightScene; }
        private set { this.mIsFightScene = value; }
    }

    private bool mOtherPlayerEffectLow = false;

    public bool OtherPlayerEffectLow
    {
        get { return this.mOtherPlayerEffectLow; }
        set { this.mOtherPlayerEffectLow = value; }
    }

    /// <summary>
    /// Handles one list entry per frame. Paths the pool already holds are skipped. Every other path
    /// gets a load request whose callback instantiates the prefab and adds it to the pool.
    /// </summary>
    System.Collections.IEnumerator InstResList(List<string> list)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            string path = list[i];
            if (!PoolManager.Instance.InPool(path))
            {
                IResManager.Instance.LoadAsset(path, delegate (UnityEngine.Object o, object obj)
                {
                    if (o != null)
                    {
                        GameObject instance = UnityEngine.Object.Instantiate(o) as GameObject;
                        // The instance is named with the same path string that InPool checks, so
                        // later passes find it in the pool.
                        instance.name = path;
                        PoolManager.Instance.AddPool(instance);

                        o = null;
                    }
                }, null, ".prefab");
            }

            // A 20-entry list spans 20 frames. An empty list never yields, so StartCoroutine runs
            // the coroutine to the end at once and sets the flags immediately. A null list throws
            // on list.Count.
            yield return null;
        }

        mResLoading = false;
        mResLoaded = true;
    }

    void OnGameScenePreLoadProgress(float progress)
    {
        mPreLoadProgress = progress;
    }

    public void PreLoadRes()
    {
        // Stops a second coroutine from starting while one runs. When the loop ends mResLoading
        // goes back to false, so a later call preloads again. SceneId must already hold the scene
        // set by on_entry_scene.
        if (mResLoading)
            return;

        mResLoading = true;

        List<string> list = GlobalData.GetInstResList(SceneId);
        StartCoroutine(InstResList(list));
    }

    //场景过渡动画完成调用
    public void Init()
    {
        // Login-flow panels are destroyed before the game panels are created or queued.
        GUIManager.Instance.DestroyView("LoginPanel");
        GUIManager.Instance.DestroyView("ServerListPanel");
        GUIManager.Instance.DestroyView("LoginRolePanel");
        //登录界面打开本界面会销毁，放在这里，是为了解决网络延迟导致顶部图标从左上角飞入的情况
        GUIManager.Instance.AddDelayShowView("CapitalPanel");

        //暂时性解决新手引导开场白闪屏的问题
        if (LoadingManager.Instance.CurrentSceneName != "10610000")
        {
            // Every scene except "10610000" creates these four panels at once. That scene only
            // queues MainPanel for delayed display.
            GUIManager.Instance.CreateView("MainPanel",true);
            GUIManager.Instance.CreateView("ChatPanel",true);
            GUIManager.Instance.CreateView("MainLeftPanel",true);
            GUIManager.Instance.CreateView("MiniMapPanel",true);
        }
        else
        {
			GUIManager.Instance.AddDelayShowView("MainPanel");
        }
        GUIManager.Instance.AddDelayShowView("TalkBubblePanel");
        GUIManager.Instance.AddDelayShowView("ItemPromptPanel");
        GUIManager.Instance.AddDelayShowView("FightingPanel");
        GUIManager.Instance.AddDelayShowView("JoyStickPanel");



        HUDManager.Instance.PreloadHUD();

        // Starts the chain root prefab, then camera, then main light, then colliders. It needs
        // SceneRes, which on_entry_scene has already set.
        LoadGameRoot();

        // 第一次进入游戏场景
        if (!mSceneReady)
        {
            // on_entry_scene clears this only for a new scene, so this block runs once per scene
            // load. A reconnect to the same scene leaves it true, and the block is skipped.
            mSceneReady = true;

            //暂时性解决新手引导开场白闪屏的问题
            if (LoadingManager.Instance.CurrentSceneName == "10610000")
            {
                Color c = Color.white;
                c.r = 0f;
                c.g = 0f;
                c.b = 0f;
                c.a = 1f;
                // The opaque black colour is stored as MaskPanel's data before the panel is
                // created.
                IView.SetUIData("MaskPanel", c);
                GUIManager.Instance.CreateView("MaskPanel",true);
            }

            // Sent here once per new scene. The reconnect branch of on_entry_scene sends its own
            // ClientReady.
            NetManager.Instance.GameSender.ClientReady();

			//检查地图需要下载资源进度
			CheckOnlineResReady();
			DropManager.Instance.Init();
			ItemPickUpManager.Instance.Init (); 
			CameraPickManager.Clear();
            SceneFuncChecker.Instance.StartCheck();
            
            // Because mIsReconnect is never reset in this class, every scene entry after the first
            // reconnect also skips this reset.
            if (!mIsReconnect)
            {
                RoleSafeCallbackManager.Instance.SafeReset();
            }
			if (NetManager.Instance != null && GameSceneManager.Instance != null && NetManager.Instance.GameClient != null)
			{
				IGameScene scene = NetManager.Instance.GameClient.GetCurrentScene();
				int type = scene.QueryPropInt("SceneType");

				// The server's integer SceneType is cast to SceneMode. It is used both to switch
				// the scene mode and to fill mSceneModel.
				SwitchSceneManager.SwitchScene((SceneMode)type);
                mSceneModel = (SceneMode)type;
			}

			// This block runs once per component lifetime. It passes the role's Account and RGuid
			// to the plugin layer, supplements orders and sends the login tracking event.
			if(bFirstEnterScene)
			{
				IGameSceneObj iObj = UnitObjectManager.Instance.mRoleObject.DataObject;
				if(iObj != null)
					PluginsManager.Instance.SetUserInfo(iObj.QueryPropString("Account"), GlobalData.ServerId, iObj.QueryPropInt64("RGuid").ToString());
				
				PluginsManager.Instance.SupplementOrder();

                GatherRoleEnterData();

                bFirstEnterScene = false;
            }
        }

        // 第二次，切换场景时

        if (UnitObjectManager.Instance.mRoleObject != null &&
            UnitObjectManager.Instance.mRoleObject.BuffComponent != null)
        {
            // Buff effects are re-shown on every Init, both on first entry and on later scene
            // switches.
            UnitObjectManager.Instance.mRoleObject.BuffComponent.ShowAllBuffEffect();
        }

        UnitObjectManager.Instance.mRoleObject.OnRoleTitleChange(null);


        // 在服务器数据存储在此
        QuestFlowNpcManager.Instance.RecoverNpcDataFromServer();

        // Spawns the client-created NPCs configured for the scene now held in SceneId.
        ClientCreateNpcManager.Instance.CreateSceneClientCreateNpc(SceneId);
    }

    /// <summary>
    /// 数数进入游戏数据
    /// 上报顺序为：账号，serverid，区服名，
    /// rolename，rguid，jobid，sex，level，sceneid
    /// </summary>
    public void GatherRoleEnterData()
    {
        // 获取
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        // When there is no role object, no tracking event is sent.
        if (role == null)
        {
            return;
        }

        // Numeric fields are converted to strings with GameTools.StringBuilder, so the event
        // payload is a plain string array.
        string[] info =
          {
              PlayerPrefsManager.Instance.TempAccount,
              GameTools.StringBuilder(PlayerPrefsManager.Instance.Server.server_id),
              PlayerPrefsManager.Instance.Server.server_name,
              role.Name,
              GameTools.StringBuilder(role.RGuid),
              GameTools.StringBuilder(role.Job),
              GameTools.StringBuilder(role.Sex),
              GameTools.StringBuilder(role.Level),
              GameTools.StringBuilder(SceneId)
        };
        ClientEventManager.Instance.DispatchEvent("AppTrack_Login", info);
    }
    /// <summary>
    /// 数数退出游戏数据
    /// 上报顺序为：账号，serverid，区服名，
    /// rolename，rguid，jobid，sex，level，sceneid
    /// </summary>
    public void GatherRoleLogoutData()
    {
        // 获取
        RoleObject role = UnitObjectManager.Instance.mRoleObject;
        if (role == null)
        {
            return;
        }
       
        string[] info =
        {
              PlayerPrefsManager.Instance.TempAccount,
              GameTools.StringBuilder(PlayerPrefsManager.Instance.Server.server_id),
              PlayerPrefsManager.Instance.Server.server_name,
              role.Name,
              GameTools.StringBuilder(role.RGuid),
              GameTools.StringBuilder(role.Job),
              GameTools.StringBuilder(role.Sex),
              GameTools.StringBuilder(role.Level),
              GameTools.StringBuilder(SceneId)
        };
        // Uses the same nine-field layout as the login event, so listeners can read both events
        // the same way.
        ClientEventManager.Instance.DispatchEvent("AppTrack_Logout", info);
    }
    /// <summary>
    /// 播放场景背景音乐
    /// </summary>
    public void PlaySceneBgMusic()
    {
        // Besides choosing music, this call is the only place IsFightScene gets updated. A missing
        // scene entry leaves that flag unchanged.
        var _info = GameData.GetSceneInfo(SceneId);
        if (_info != null)
        {
            IsFightScene = _info.mIsFightScene;
            //新手引导姜饼人场景不播放背景音乐
            if (_info.mBgm != 0 && LoadingManager.Instance.CurrentSceneName != "10610000")
                GameSoundManager.Instance.PlaySceneBGM(_info.mBgm);
        }
    }

    /// <summary>
    /// 遮罩面板销毁后播放场景背景音乐
    /// </summary>
    public void DelayDestroyMaskPanel()
    {
        var _info = GameData.GetSceneInfo(SceneId);
        if (_info != null)
        {
            // Unlike PlaySceneBgMusic, this plays whatever mBgm holds, including in the scene
            // "10610000".
            GameSoundManager.Instance.PlaySceneBGM(_info.mBgm);
        }
    }

    public void UnLoad()
    {
        if (mPreLoadList != null)
            mPreLoadList = null;
        // ResLoaded reports false until the next PreLoadRes loop completes. mResLoading is left
        // unchanged.
        this.mResLoaded = false;

        WalkableDataManager.Instance.Destroy();
        DynamicWalkableManager.Instance.Clear();
        DecDataManager.Instance.Destroy();
		DropManager.Instance.UnInit();
		ItemPickUpManager.Instance.UnInit();
        ItemPickUpManager.Instance.DestroyAll();
        SceneFuncChecker.Instance.StopCheck();

        HUDManager.Instance.CleanCache();
        StoryPlayManager.Instance.PlayCGing = false;
    }

    /// <summary>
    /// Set from the server scene's "ID" in on_entry_scene. It is read by preloading, music, NPC
    /// creation and tracking, and OnDestroy zeroes it.
    /// </summary>
    public int SceneId { get; set; }
    //自动战斗范围
    public float SceneAutoFightDistance { get; set; }
    public float SceneFindEnemyDistance { get; set; }
    public string SceneName { get; set; }
    public string SceneRes { get; set; }
    /// <summary>
    /// Filled from the scene table's mMapPath. It names the colliders folder, which can differ from
    /// SceneRes.
    /// </summary>
    public string SceneColliders { get; set; }
    public string MiniMap { get; set; }

    public void RegisterCallback(IGameReceiver iRecv)
    {
        // Both handlers are bound to socket events here. UnregisterCallback removes them by the
        // same event keys.
        iRecv.RegisterCallBack(SocketEvent.E_ON_ENTRY_SCENE, on_entry_scene);
        iRecv.RegisterCallBack(SocketEvent.E_ON_EXIT_SCENE, on_exit_scene);
    }

    public void UnregisterCallback(IGameReceiver iRecv)
    {
        iRecv.RemoveCallBack(SocketEvent.E_ON_ENTRY_SCENE);
        iRecv.RemoveCallBack(SocketEvent.E_ON_EXIT_SCENE);
    }

    void on_entry_scene(SysUtils.VarList args)
    {
        GUIManager.Instance.DestroyView("LoginRolePanel");

        IGameScene scene = NetManager.Instance.GameClient.GetCurrentScene();
        // BeatDuration is reset at every scene entry, including a reconnect.
        NetManager.Instance.BeatDuration = 0;
        int id = scene.QueryPropInt("ID");

        //检测任务相关NPC是否需要清除
        QuestFlowNpcManager.Instance.CheckSceneFlowNpcClear(id);

        // All units are cleared on every entry, so a reconnect also rebuilds them from server
        // data.
        UnitObjectManager.Instance.ClearAllUnit();

        UIEffectPlayManager.Instance.ClearEffect();

        if (TimerManager.Instance.HasTimer("OnReconnectTimer"))
        {
            TimerManager.Instance.RemoveTimer("OnReconnectTimer");
        }
        GUIManager.Instance.DestroyView("ReconnectionWaitPanel");
        // Example: SceneId is 1001 and the server reports 1001 while nothing is loading, so this
        // is a reconnect and no level is loaded. A different ID, or any entry during loading,
        // takes the full load path below.
        if (id == SceneId && !LoadingManager.Instance.IsLoading)
        {
            mIsReconnect = true;
            GUIManager.Instance.DestroyViewWhenDisConnect();
            NetManager.Instance.GameSender.ClientReady();

            //检查地图需要下载资源进度
            CheckOnlineResReady();

            ClientEventManager.Instance.DispatchEvent("RestoreScreenPanel", null);
            ClientEventManager.Instance.DispatchEvent("Reconnect", null);
        }
        else
        {
            // Clearing this lets the next Init run its first-entry block for the new scene.
            mSceneReady = false;

            SceneId = scene.QueryPropInt("ID");

            GameDefine.SceneInfo _info = GameData.GetSceneInfo(SceneId);
            if (_info == null)
            {
                // For an ID missing from the scene table, SceneId is already updated but SceneRes
                // and the other fields keep the old scene's values, and no level load starts.
                return;
            }
            else
            {
                SceneAutoFightDistance = _info.AutoFightDistance;
                SceneFindEnemyDistance = _info.FindEnemyDistance;
                SceneName = _info.mName;
                MiniMap = _info.mMiniMap;
                SceneColliders = _info.mMapPath;
            }

            // The resource name comes from the server scene property, not from the scene table.
            SceneRes = scene.QueryPropString("Resource");
            if (SceneRes == "10610000")
                GUIManager.Instance.DestroyView("GuideVideoPanel");
            if (GUIManager.Instance.HasView("LoginPanel"))
                GUIManager.Instance.DestroyView("LoginPanel");

			LoadingManager.Instance.LoadLevel(SceneRes);

            LoadSceneWalkableData();
        
        
        }
    }

	void CheckOnlineResReady()
	{
		if (LoadingManager.Instance.CurrentSceneName == "DefaultScene")
			return;
	}

    public void on_exit_scene(SysUtils.VarList args)
    {
    }

    void LoadSceneWalkableData()
    {
        // The path is built as scene path + SceneRes + "/SceneDecData" and loaded as an .asset.
        // The result goes to DecDataManager.Init.
        string path = GameTools.StringBuilder(ResourcesDefine.mScenePath, SceneRes, "/SceneDecData");
        IResManager.Instance.LoadAsset(path, LoadSceneDecDataComplete, null, ".asset",false);
    }

    void LoadSceneWalkableDataComplete(UnityEngine.Object o, object obj)
    {
        WalkableDataManager.Instance.Init(o);

        string path = GameTools.StringBuilder(ResourcesDefine.mScenePath, SceneRes, "/SceneDecData");
        IResManager.Instance.LoadAsset(path, LoadSceneDecDataComplete, null, ".asset",false);
    }

    void LoadSceneDecDataComplete(UnityEngine.Object o, object obj)
    {
        DecDataManager.Instance.Init(o);
    }

    void LoadGameRoot()
    {
        string path = GameTools.StringBuilder(ResourcesDefine.mScenePath, SceneRes, "/root");
        IResManager.Instance.LoadAsset(path, LoadGameRootComplete, null, ".prefab",false);
    }

    void LoadGameRootComplete(UnityEngine.Object o, object obj)
    {
        // A null root ends the chain, so no camera, main light or colliders are loaded.
        if (o == null)
            return;
        GameObject go = Instantiate(o) as GameObject;
        LoadGameSceneCamera();
        // The light is looked up only after the root has been instantiated. GameObject.Find
        // returns null when no active object is named "MainLight".
        GetSceneMainlight();
        LoadSceneColliders();
        if (DayNight.Instance != null)
            DayNight.Instance.rootGo = go;
    }

    public void GetSceneMainlight()
    {
        mainLight = GameObject.Find("MainLight");
    }

    void LoadSceneColliders()
    {
        // The path is built from SceneColliders (the table's mMapPath) rather than SceneRes.
        string path = GameTools.StringBuilder(ResourcesDefine.mScenePath, SceneColliders, "/colliders");
        IResManager.Instance.LoadAsset(path, LoadSceneCollidersComplete, null, ".prefab",false);
    }

    void LoadSceneCollidersComplete(UnityEngine.Object o, object obj)
    {
        if (o != null)
            Instantiate(o);
    }

    void LoadGameSceneCamera()
    {
        string path = GameTools.StringBuilder(ResourcesDefine.mScenePath, SceneRes, "/GameSceneCamera");
        IResManager.Instance.LoadAsset(path, LoadGameSceneCameraComplete, null, ".prefab",false);
    }

    void LoadGameSceneCameraComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
            return;
        GameObject go = Instantiate(o) as GameObject;

        if (go == null)
            return;

        // A missing Camera is logged and then added, so the setup below always has one.
        Camera camera = go.GetComponent<Camera>();
        if (camera == null)
        {
            LogManager.Instance.LogError("LoadGameSceneCameraComplete camera is null");
            camera = go.AddComponent<Camera>();
        }

        // The CelShadingLight is looked for on the root first, then on its children, and is added
        // only if neither has one.
        CelShadingLight clight = go.GetComponent<CelShadingLight>();
        if (clight == null)
        {
            clight = go.GetComponentInChildren<CelShadingLight>();
            if (clight == null)
            {
                clight = go.AddComponent<CelShadingLight>();
            }
        }

        CelShadingLight.RegisterActiveLight(clight);

        camera.allowHDR = false;
        camera.allowMSAA = true;

        // Attaches the hidden trigger cube that follows the camera.
        AddCameraCollision(go.transform);

        // A ViewAngle of 1 gives CameraMode_25DLock and 2 gives CameraMode_25. Any other value,
        // including 0, falls back to CameraMode_3D.
        if (PlayerPrefsManager.Instance.ViewAngle == 1)
        {
            CameraManager.Instance.Init(UnitObjectManager.Instance.mRoleObject, camera,
                                               CameraMode.CameraMode_25DLock);
        }
        else if (PlayerPrefsManager.Instance.ViewAngle == 2)
        {
            CameraManager.Instance.Init(UnitObjectManager.Instance.mRoleObject, camera,
                                               CameraMode.CameraMode_25);
        }
        else
        {
            CameraManager.Instance.Init(UnitObjectManager.Instance.mRoleObject, camera,
                                            CameraMode.CameraMode_3D);
        }
        PlayerPrefsManager.Instance.SetViewAngle();


        QualityManager.Instance.SetDeviceQuality();

        // If the role's "Dead" property is 1 when the camera loads, the gray effect starts at once
        // with int.MaxValue as its argument.
        if (UnitObjectManager.Instance.mRoleObject != null
            && UnitObjectManager.Instance.mRoleObject.DataObject != null
            && UnitObjectManager.Instance.mRoleObject.DataObject.QueryPropInt("Dead") == 1)
        {
            CameraManager.Instance.StartColorGray(int.MaxValue);
        }
    }

    void AddCameraCollision(Transform cameraTransform)
    {
        // cameraTransform is passed as the user data and comes back as obj in LoadModelComplete.
        IResManager.Instance.LoadAssetSync(ResourcesDefine.mCollisionCubePath, LoadModelComplete, cameraTransform, ".prefab");
    }

    void LoadModelComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
            return;

        Transform tran = obj as Transform;
        GameObject go = UnityEngine.Object.Instantiate(o as GameObject) as GameObject;
        // The cube is invisible, and its collider only reports triggers for the CameraCollision
        // component.
        go.GetComponent<Renderer>().enabled = false;
        
        go.AddComponent<CameraCollision>();
        go.GetComponent<BoxCollider>().isTrigger = true;

        // With zero local position, identity rotation and unit scale, the cube sits exactly on the
        // camera and moves with it.
        go.transform.SetParent(tran);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = LayerMask.NameToLayer("NPC");
        // Unity reports trigger contacts only when one of the two colliders has a Rigidbody.
        // Gravity is off so the body is not pulled downward.
        Rigidbody rb = go.AddComponent<Rigidbody>();
        rb.useGravity = false;
    }

    /// <summary>
    /// 是否为第一次进入场景
    /// 第一次进入场景后将设置为false
    /// </summary>
    private bool bFirstEnterScene = true;

    public void Clear()
    {
        // Runs the same reset as destruction without destroying the component.
        OnDestroy();
    }

    void OnDestroy()
    {
        // Scene fields are reset and units cleared, but _Instance is not cleared here.
        SceneId = 0;
        SceneName = string.Empty;
        SceneRes = string.Empty;
        mainLight = null;

        UnitObjectManager.Instance.Clear();
    }
}
