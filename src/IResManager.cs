using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's resource service, added by Updater on the launch object. Everything the game loads
/// (config tables, prefabs, textures, materials, sounds, scenes and Lua text) goes through it;
/// the work is done by an AssetDataManager, which this component ticks every frame so that
/// asynchronous loads answer on a later frame.
/// </summary>
public class IResManager : MonoBehaviour
{
    private static IResManager _Instance;
    public static IResManager Instance
    {
        get { return _Instance; }
    }

    private AssetDataManager mAssetData = new AssetDataManager();

    void Awake()
    {
        _Instance = this;
    }

    void Update()
    {
        mAssetData.OnUpdate();
    }

    void OnDestroy()
    {
        if (_Instance == this)
            _Instance = null;
    }

    /// <summary>
    /// Checks that the resources the boot needs are present, then calls onComplete, or onError
    /// when one is missing; either on a later frame.
    /// </summary>
    public void Prepare(PrepareComplete onComplete, PrepareError onError)
    {
        mAssetData.Prepare(onComplete, onError);
    }

    /// <summary>
    /// Indexes the config tables that the data classes load by name.
    /// </summary>
    public void SetConfigData()
    {
        mAssetData.SetConfigData();
    }

    /// <summary>
    /// Indexes the Lua scripts by file name, for LoadLua.
    /// </summary>
    public void SetLuaData()
    {
        mAssetData.SetLuaData();
    }

    /// <summary>
    /// Loads on a later frame, or at once when the web config's LoadSync is on, and calls
    /// onComplete(asset, obj); the asset is null when nothing is found under path. is_meta keeps
    /// the loaded original in the cache for later requests.
    /// </summary>
    public void LoadAsset(string path, LoadComplete onComplete, object obj = null, string extension = ".prefab", bool is_meta = true)
    {
        if (GlobalData.LoadSync)
            mAssetData.LoadAssetSync(path, onComplete, obj, extension, is_meta);
        else
            mAssetData.LoadAsset(path, onComplete, obj, extension, is_meta);
    }

    /// <summary>
    /// As LoadAsset, but onComplete runs before this returns.
    /// </summary>
    public void LoadAssetSync(string path, LoadComplete onComplete, object obj = null, string extension = ".prefab", bool is_meta = true)
    {
        mAssetData.LoadAssetSync(path, onComplete, obj, extension, is_meta);
    }

    public void LoadUIAsset(string path, LoadComplete onComplete, object obj = null, string extension = ".prefab")
    {
        if (GlobalData.LoadSync)
            mAssetData.LoadAssetSync(path, onComplete, obj, extension, true);
        else
            mAssetData.LoadUIAsset(path, onComplete, obj, extension);
    }

    /// <summary>
    /// Starts loading the scene and hands its operation to onStarted at once.
    /// </summary>
    public void LoadScene(string sceneName, System.Action<AsyncOperation> onStarted)
    {
        mAssetData.LoadScene(sceneName, onStarted);
    }

    public void UnLoadScene(string sceneName)
    {
        mAssetData.UnLoadScene(sceneName);
    }

    public void LoadTask(List<string> paths, LoadTaskComplete onComplete, LoadTaskProgress onProgress)
    {
        mAssetData.LoadTask(paths, onComplete, onProgress);
    }

    public void UnLoad(string path)
    {
        mAssetData.UnLoad(path);
    }

    public void UnLoad(List<string> paths)
    {
        mAssetData.UnLoad(paths);
    }

    /// <summary>
    /// The text of the Lua script with this file name (folders are not part of the name), or null.
    /// </summary>
    public string LoadLua(string name)
    {
        return mAssetData.LoadLua(name);
    }

    public string GetVideoPath(string videoName)
    {
        return mAssetData.GetVideoPath(videoName);
    }

    /// <summary>
    /// Takes in the resources that the online updater has just downloaded.
    /// </summary>
    public void CombineOnlineManifest()
    {
        mAssetData.CombineOnlineManifest();
    }
}
