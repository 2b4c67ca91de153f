/*
 * Runs the login scene's lifecycle for a singleton manager. Init loads LoadScene asynchronously
 * and, once the load completes, lets it activate and clears the loader callback. UnLoad schedules
 * a coroutine that releases the background bundle, unloads resources, clears configs and the
 * FairyGUI stage, and then reloads LoadScene unless QuitGameFlag is set. openRoleLogin keeps its
 * value in Lua globals.
 */
using FairyGUI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;

public partial class LoginSceneManager : Singleton<LoginSceneManager>
{
    AssetBundleLoader BackGroundLoader;
    public bool ResLoaded()
    {
        return true;
    }

    public float PreLoadProgress()
    {
        return 0;
    }

    public void PreLoadRes()
    {
    }
    public void Init()
    {
        SceneManager.Instance.LoadSceneAsync("LoadScene", false, () => {
            SceneManager.Instance.CurSceneLoader.allowSceneActivation = true;
            SceneManager.Instance.asyncOperationDelegate = null;
            open = false;
        });
    }

    public static bool QuitGameFlag = false;

    public void UnLoad()
    {
        IEnumerator IIn()
        {
            if (BackGroundLoader != null)
                BackGroundLoader.Release();
            BackGroundLoader = null;

            

            //清理资源
            ResourceLoadManager.UnLoad();

            
            ConfigManager.Instance.Clear();
            FairyGUI.Stage.inst.Clear();

            // When quitting, the coroutine stops after cleanup so that no scene is loaded.
            if (QuitGameFlag)
                yield break;
            SceneManager.Instance.LoadScene("LoadScene");
        }

        // Because the coroutine runs on GameManager, UnLoad returns before the cleanup is done.
        GameManager.Instance.StartCoroutine(IIn(), "LoadingViewMaster.UnLoad");
    }

    public static bool openRoleLogin
    {
        get
        {
            return LuaManager.Instance.Get<bool>("GlobalSettings.RoleLogin");
        }
        set
        {
            LuaManager.Instance.Set("GlobalSettings.RoleLogin", value);
        }
    }
}
