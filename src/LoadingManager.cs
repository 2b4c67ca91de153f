/*
 * Drives scene changes in stages: LoadLevel tears down the current scene's systems, shows the
 * loading panel and switches to the empty loading scene. OnUpdate, which must be called each frame
 * from outside, runs a loading step chosen by the next scene name until it completes. It then
 * loads the target scene through IResManager and polls the returned operation until done, when the
 * matching scene manager is initialized and IsLoading clears.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class LoadingManager : MonoBehaviour
{

    /// <summary>
    /// Set by the LoadSceneComplete callback and null until then, so polling before the callback
    /// returns early.
    /// </summary>
    private AsyncOperation mAsyncOperation = null;

    private static LoadingManager _Instance = null;
    public static LoadingManager Instance
    {
        get { return _Instance; }
    }

    /// <summary>
    /// While true, a finished loading step is held back and keeps ticking instead of starting the
    /// scene load.
    /// </summary>
    public bool DisposingAB
    {
        get; set;
    }

    public bool IsLoading { get; set; }

    private ILoadingBase mLoadBase;

    /// <summary>
    /// mLoading spans LoadLevel until LoadSceneComplete, and mCheckAsyncOperation spans the wait on
    /// the scene AsyncOperation.
    /// </summary>
    private bool mLoading;
    private bool mCheckAsyncOperation; 

    void Awake()
    {
        _Instance = this;
    }

    void CheckAsyncOperation()
    {
        if (mAsyncOperation == null) { return; }

        if (mAsyncOperation.isDone)
        {
            Progress = 1.00f;

            // Login is matched exactly and first; its name also begins with the Other prefix, so
            // this order gives it the login manager.
            if (NextSceneName == SceneDefine.Scene_Login)
            {
                LoginSceneManager.Instance.Init();
            }
            else if (NextSceneName.StartsWith(SceneDefine.Scene_Main) || NextSceneName.StartsWith(SceneDefine.Scene_FB)|| NextSceneName.StartsWith(SceneDefine.Scene_Function) || NextSceneName.StartsWith(SceneDefine.Scene_Other))
            {
                ConnectResServerManager.Instance.Unload();
                GameSceneManager.Instance.Init();
            }

            // Clearing both fields ends polling, so the Init above runs once per load.
            mAsyncOperation = null;
            mCheckAsyncOperation = false;
            IsLoading = false;
        }

    }

    public void OnUpdate()
    {
        if (this.mCheckAsyncOperation)
        {
            this.CheckAsyncOperation();
        }

        if (!mLoading) { return; }

        // Created on the first update after LoadLevel; a name matching no branch leaves it null,
        // and the load then never proceeds.
        if (mLoadBase == null)
        {
            if (NextSceneName == SceneDefine.Scene_Login)
            {
                mLoadBase = new LoadingLogin();
                mLoadBase.Init();
            }
            else if (NextSceneName.StartsWith(SceneDefine.Scene_Main) || NextSceneName.StartsWith(SceneDefine.Scene_FB) || NextSceneName.StartsWith(SceneDefine.Scene_Function) || NextSceneName.StartsWith(SceneDefine.Scene_Other))
            {
                mLoadBase = new LoadingGame();
                mLoadBase.Init();
            }
        }

        if (mLoadBase != null && mLoadBase.LoadComplete && !DisposingAB)
        {
            // CurrentSceneName advances before the scene is actually loaded, while LastSceneName
            // still holds the scene left in LoadLevel.
            CurrentSceneName = NextSceneName;
            mLoadBase.Destroy();
            mLoadBase = null;
            // Set before the callback arrives; CheckAsyncOperation waits until mAsyncOperation is
            // assigned.
            mCheckAsyncOperation = true;
            GameTools.TimeScale = 1;

            // Empty on the very first load, when there is no previous scene to unload.
            if (!string.IsNullOrEmpty(LastSceneName)) {
                IResManager.Instance.UnLoadScene(LastSceneName);
            }

            IResManager.Instance.LoadScene(NextSceneName, LoadSceneComplete);
        }
        else if (mLoadBase != null)
        {
            mLoadBase.OnUpdate();
        }
    }

    private void LoadSceneComplete(AsyncOperation asyncOp)
    {
        // Ends the loading-step stage, so OnUpdate only polls the operation from now on.
        mLoading = false;
        this.mAsyncOperation = asyncOp;
    }

    public float Progress { get; set; }
    public string LastSceneName { get; set; }
    public string CurrentSceneName { get; set; }
    public string NextSceneName { get; set; }
    public bool IsLoadingLevel { get; set; }

    //加载完场景后需初始化的地方,LoadComplete事件里
    public void LoadLevel(string nextName)
    {
        //强制某个界面消失
        FacebookManager.Instance.EnableGameObject(false);
        IsLoading = true;
        NextSceneName = nextName;

        if (!string.IsNullOrEmpty(CurrentSceneName))
        {
            if (CurrentSceneName == SceneDefine.Scene_Login)
            {
                    IView.SetUIData("LoadingPanel2", true);//设置加载中的样式
                    GUIManager.Instance.CreateView("LoadingPanel");
                    LoginSceneManager.Instance.UnLoad();
                    TimerManager.Instance.ClearTimers();
            }
            else if (CurrentSceneName.StartsWith(SceneDefine.Scene_Main) || CurrentSceneName.StartsWith(SceneDefine.Scene_FB) || CurrentSceneName.StartsWith(SceneDefine.Scene_Function) || CurrentSceneName.StartsWith(SceneDefine.Scene_Other))
            {
                GUIManager.Instance.CreateView("LoadingPanel");
                //强制停止下载加载
                ConnectResServerManager.Instance.Unload();
                OcclusionNpcGroup.Clear();
                GameSceneManager.Instance.UnLoad();
                TimerManager.Instance.ClearTimers();
                GameSoundManager.Instance.Clear();
                StoryPlayManager.Instance.Clear();
            }
        }
        else
        {
            // First load: nothing to tear down, only the loading panel to show.
            GUIManager.Instance.CreateView("LoadingPanel");
        }

        if (ShadowOcclusion.Instance != null)
        {
            ShadowOcclusion.Instance.Destroy();
        }

        TimeSyncManager.Instance.SendSysnHeart = false;

        CameraManager.Instance.IsCameraAnimation = false;// 强制拉近视野
        GameSoundManager.Instance.UpdateMuteAudio = false;// 强制静音时刷新声音         
        EffectManager.Instance.UnLoad();
        UGUIImageLoader.UnLoad();
        GameCommand.Clear();
        
        NavMeshDataManager.Instance.ApplyGravity = false;

        IsLoadingLevel = true;
        // Captured here so OnUpdate can unload this scene once the next one is ready.
        LastSceneName = CurrentSceneName;

        UnityEngine.SceneManagement.SceneManager.LoadScene(SceneDefine.Scene_Loading);
        this.mLoading = true;

        ClientEventManager.Instance.DispatchEvent("SceneStartLoading", null);

        PoolManager.Instance.Clear();
        UIEffectPool.Instance.Clear();
        CacheManager.Instance.Clear();
        Resources.UnloadUnusedAssets();

    }
}
