/// <summary>
/// Applies the UI, camera and event side effects of entering a scene mode, with SwitchScene as the
/// single entry point. It runs shared teardown first, then one per-mode branch that opens panels
/// and fires ShowControlByScene and HideLoading, then cleanup that undoes state left by the
/// previous mode. Two GlobalData flags and sLastInLingdangScene carry state from one call to the
/// next, so what happens on entry can depend on earlier modes. The SwitchScene event goes out only
/// after all panel work, and the auto-fight path index is reset last.
/// </summary>
[XLua.Hotfix]
[XLua.LuaCallCSharp]
public static class SwitchSceneManager
{
    /// <summary>
    /// Assigned before any view or event work, so handlers of the events dispatched below see the
    /// new mode if they read it.
    /// </summary>
    public static SceneMode sCurrentMode;

    /// <summary>
    /// True after SmallBattPre or SmallBattReal, meaning MainLeftPanel and ChatPanel were
    /// repositioned and must be restored when another mode is entered.
    /// </summary>
    private static bool sLastInLingdangScene = false;

    public static void SwitchScene(SceneMode mode)
    {
        sCurrentMode = mode;
        GUIManager.Instance.DestroyViewWhenSwitchScene();
        CameraManager.Instance.SetCopySceneDistanceAdd(mode);
        ClientEventManager.Instance.DispatchEvent("MapAggroSwapBtnEvent");

        if (mode == SceneMode.NormalScene)
        {
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            ClientEventManager.Instance.DispatchEvent("HideLoading");

            // Set on entering ArenaScene and consumed only here, so NinjaSportsPanel opens on the
            // next NormalScene even if other modes came in between.
            if (GlobalData.MaskNinjaSports)
            {
                GlobalData.MaskNinjaSports = false;
                GUIManager.Instance.CreateView("NinjaSportsPanel");
            }
            // Set by TowerScene and consumed the same way, once per return to NormalScene.
            if (GlobalData.MaskTowerScene)
            {
                GlobalData.MaskTowerScene = false;
                ClientEventManager.Instance.DispatchEvent("AutoRecommendFriendEvent");
            }
        }
        else if (mode == SceneMode.ChapterScene || mode == SceneMode.TreasureScene)
        {
            GUIManager.Instance.CreateView("CopySceneMainPanel");
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);

            // ChapterScene leaves the loading screen up; only TreasureScene hides it in this
            // branch.
            if (mode == SceneMode.TreasureScene)
                ClientEventManager.Instance.DispatchEvent("HideLoading");
        }
        else if (mode == SceneMode.ArenaScene)
        {
            GUIManager.Instance.DestoryArenaView();

            if (IView.GetUIData("NinjaSportsStartTweenPanel") != null)
            {
                GUIManager.Instance.CreateView("NinjaSportsStartTweenPanel");
            }

            GlobalData.MaskNinjaSports = true;
            GUIManager.Instance.CreateView("NinjaSportsSceneTimePanel");
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            ClientEventManager.Instance.DispatchEvent("HideLoading");
        }
        else if (mode == SceneMode.MarryScene)
        {
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            ClientEventManager.Instance.DispatchEvent("HideLoading");
        }
        else if (mode == SceneMode.MultiScene || mode == SceneMode.LoveScene
            || mode == SceneMode.KillStartScene || mode == SceneMode.PartnerBattleScene)
        {
            GUIManager.Instance.CreateView("CopySceneMainPanel");

            if (mode == SceneMode.KillStartScene)
            {
                GUIManager.Instance.CreateView("KillStarPanel");
            }

            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            ClientEventManager.Instance.DispatchEvent("HideLoading");
        }
        else if (mode == SceneMode.TowerScene)
        {
            GUIManager.Instance.CreateView("CopySceneMainPanel");
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            ClientEventManager.Instance.DispatchEvent("HideLoading");
            GlobalData.MaskTowerScene = true;
        }
        else if (mode == SceneMode.AdventureGroupScene)
        {
            GUIManager.Instance.CreateView("CopySceneMainPanel");
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            ClientEventManager.Instance.DispatchEvent("HideLoading");
            ClientEventManager.Instance.DispatchEvent("OnIntoAdventureGroupPanel");
        }
        else if (mode == SceneMode.SmallBattReal)
        {
            ClientEventManager.Instance.DispatchEvent("ShowControlByScene", 1);
            GUIManager.Instance.SetViewPosition("MainLeftPanel", true);
            GUIManager.Instance.SetViewPosition("ChatPanel", true);
            sLastInLingdangScene = true;
        }
        else if (mode == SceneMode.SmallBattPre)
        {
            GUIManager.Instance.SetViewPosition("MainLeftPanel", true);
            GUIManager.Instance.SetViewPosition("ChatPanel", true);
            sLastInLingdangScene = true;
        }
        else if (mode == SceneMode.NarutoBattleScene)
        {
            GUIManager.Instance.CreateView("NarutoBattlePanel");
            ClientEventManager.Instance.DispatchEvent("MainTopBtnUnitOperator", false);
        }
        else
        {
            ClientEventManager.Instance.DispatchEvent("HideLoading");
        }

        // Every mode except ArenaScene tears down the arena timer panel, so it cannot carry into
        // the next scene.
        if (mode != SceneMode.ArenaScene)
        {
            IView view = GUIManager.Instance.GetView("NinjaSportsSceneTimePanel");
            if (null != view)
            {
                GUIManager.Instance.DestroyView("NinjaSportsSceneTimePanel");
            }
        }

        // Moving between SmallBattPre and SmallBattReal keeps the panels shifted; any other mode
        // restores them once and clears the flag.
        if (mode != SceneMode.SmallBattPre && mode != SceneMode.SmallBattReal && sLastInLingdangScene)
        {
            GUIManager.Instance.SetViewPosition("MainLeftPanel", false);
            GUIManager.Instance.SetViewPosition("ChatPanel", false);
            sLastInLingdangScene = false;
        }

        // JailScene matches none of the branches above, so the final else has already hidden the
        // loading screen before this panel opens.
        if (mode == SceneMode.JailScene)
        {
            GUIManager.Instance.CreateView("JailScenePanel");
        }
        ClientEventManager.Instance.DispatchEvent("SwitchScene", mode);

        // Restarts auto-pathing at index 0 in the new scene; skipped when the role or its
        // auto-fight component does not exist yet.
        if (UnitObjectManager.Instance.mRoleObject!=null && UnitObjectManager.Instance.mRoleObject.AutoFightComponent!=null)
        {
            UnitObjectManager.Instance.mRoleObject.AutoFightComponent.mAutoPathIndex = 0;
        }
    }

}
