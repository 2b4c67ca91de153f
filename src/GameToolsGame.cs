using UnityEngine;

/// <summary>
/// The GameTools helpers that read the game's own state (views, scenes, global table, navigation
/// mesh); apart from the core helpers so those build without these managers.
/// </summary>
public static partial class GameTools
{
    public static void OpenView(string viewName, bool show)
    {
        GUIManager.Instance.CreateView(viewName, show);
    }

    #region scene

    public static bool IsSameScene(int sceneId, int otherSceneId)
    {
        return sceneId == otherSceneId;
    }

    /// <summary>
    /// The open world is the normal scene type; copies, arenas and the rest are not.
    /// </summary>
    public static bool IsBigWorldScene()
    {
        GameDefine.SceneInfo info = GameData.GetSceneInfo(GameSceneManager.Instance.SceneId);
        return info != null && info.SceneType == (int)SceneMode.NormalScene;
    }

    /// <summary>
    /// The role level at which the difficult copies open, from the global table.
    /// </summary>
    public static int DiffCopyOpenLevel()
    {
        return IntParse(GameData.GetGameData("DiffCopyOpenLevel"));
    }

    /// <summary>
    /// The ground height under the point.
    /// </summary>
    public static float GetHeight(Vector3 pos)
    {
        return NavMeshDataManager.Instance.GetGroundHeight(pos, 0.5f);
    }
    #endregion

}
