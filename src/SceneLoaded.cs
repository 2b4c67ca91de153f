/*
 * Sets up a gameplay scene once it loads. It frees unused assets, turns on NavMesh gravity, resets
 * time sync and enables sync heartbeats three seconds later, then hands the scene's DayNight
 * component to WeatherManager. At the end of the frame it applies per-scene auto-render and effect
 * settings, and it dispatches SceneLoadComplete. The loading panel is closed at once on
 * StartPlayCG, or on SceneLoaded through a 0.01-second one-shot timer. Both paths then show
 * delayed views and remove that named timer.
 */
using BrilaNo.Interface;
using System.Collections;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SceneLoaded : MonoBehaviour
{
    private void Awake()
    {
        Resources.UnloadUnusedAssets();
        // Registered in Awake, so both listeners are in place before this object's Start runs.
        ClientEventManager.Instance.AddEventListener("StartPlayCG", OnStartPlayCG);
        ClientEventManager.Instance.AddEventListener("SceneLoaded", OnSceneLoaded);
    }

    private void Start()
    {
        NavMeshDataManager.Instance.ApplyGravity = true;

        TimeSyncManager.Instance.ResetSyncTime();
        StartCoroutine(Delay());

        var dayNight = gameObject.GetComponent<DayNight>();
        if (dayNight != null)
        {
            WeatherManager.Instance.DayNight = dayNight;
        }
        else
        {
            LogManager.Instance.LogError(GameTools.StringBuilder("Current Scene doesn't have DayNight Component!!! SceneID: ", GameSceneManager.Instance.SceneId));
        }

        StartCoroutine(CheckAutoRender());
        ClientEventManager.Instance.DispatchEvent("SceneLoadComplete", null);
        FacebookManager.Instance.EnableGameObject(true);
    }

    IEnumerator CheckAutoRender()
    {
        // Runs after the current frame renders. Without a scene info entry, auto-render is turned
        // off and OtherPlayerEffectLow is left unchanged.
        yield return new WaitForEndOfFrame();
        var info = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
        if (info != null)
        {
            if (info.mAutoRender)
            {
                PlayerPrefsManager.Instance.SetAutoRender(true);
            }
            else
            {
                PlayerPrefsManager.Instance.SetAutoRender(false);
            }

            GameSceneManager.Instance.OtherPlayerEffectLow = info.mEffectLow;
        }
        else
        {
            PlayerPrefsManager.Instance.SetAutoRender(false);
        }
    }

    IEnumerator Delay()
    {
        // Heartbeats begin only three seconds after ResetSyncTime in Start.
        yield return new WaitForSeconds(3);
        TimeSyncManager.Instance.SendSysnHeart = true;
    }

    /// <summary>
    /// 通知关闭loadingpanel
    /// </summary>
    /// <param name="args"></param>
    private void OnDestroyLoadingPanel(params object[] args)
    {
        // While a level is still loading, this returns before any view is closed and without
        // removing the timer.
        if (LoadingManager.Instance.IsLoadingLevel)
        {
            return;
        }

        if (NetManager.Instance != null && NetManager.Instance.GameClient != null)
        {
            IGameScene scene = NetManager.Instance.GameClient.GetCurrentScene();
            if (scene != null)
            {
                // Arena scenes keep the loading panel. Any other scene type, or a missing scene,
                // client or NetManager, closes it.
                int scenetype = scene.QueryPropInt("SceneType");
                if (scenetype != (int)ESceneType.Arena)
                {
                    GUIManager.Instance.DestroyView("LoadingPanel");
                }
            }
            else
            {
                GUIManager.Instance.DestroyView("LoadingPanel");
            }
        }
        else
        {
            GUIManager.Instance.DestroyView("LoadingPanel");
        }

        // Scene 998 keeps its MaskPanel; other scenes destroy it only when it exists.
        if (GameSceneManager.Instance.SceneId != 998)
        {
            if (GUIManager.Instance.HasView("MaskPanel"))
            {
                GUIManager.Instance.DestroyView("MaskPanel");
            }
        }

        GUIManager.Instance.ShowDelayViews();
        TimerManager.Instance.RemoveTimer("SceneLoadedDestroyLoadingPanel");
    }

    /// <summary>
    /// 当场景开始播放CG时，通知关闭loadingpanel
    /// </summary>
    /// <param name="obj"></param>
    private void OnStartPlayCG(object obj)
    {
        GUIManager.Instance.DestroyView("LoadingPanel");
        GUIManager.Instance.ShowDelayViews();
        // Removes any pending SceneLoadedDestroyLoadingPanel timer that OnSceneLoaded added, since
        // the panel is already closed here.
        TimerManager.Instance.RemoveTimer("SceneLoadedDestroyLoadingPanel");
    }

    /// <summary>
    /// 当场景加载完成时，通知关闭loadingpanel
    /// </summary>
    /// <param name="obj"></param>
    private void OnSceneLoaded(object obj)
    {
        // The close is deferred by 0.01 seconds through a named timer instead of running inside
        // the event dispatch.
        TimerManager.Instance.AddOnceTimer("SceneLoadedDestroyLoadingPanel", 0.01f, OnDestroyLoadingPanel, null);
    }

    private void OnDestroy()
    {
        ClientEventManager.Instance.RemoveEventListener("StartPlayCG", OnStartPlayCG);
        ClientEventManager.Instance.RemoveEventListener("SceneLoaded", OnSceneLoaded);
    }
}
