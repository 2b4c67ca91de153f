using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Finds and loads the game's assets. A path such as "Config/level" is looked for, in order, in
/// the persistent folder (resources downloaded by the updaters), in StreamingAssets (resources
/// shipped with the app), each as a plain file (text assets) or as an asset bundle named
/// "path.ab", and last in Resources. Asynchronous requests are answered by OnUpdate, one frame
/// after they are made.
/// </summary>
public class AssetDataManager
{
    /// <summary>
    /// The extensions a text asset may carry when it is a plain file.
    /// </summary>
    static readonly string[] TextExtensions = { ".bytes", ".txt", ".xml", ".json", ".lua", ".lua.txt" };
    const string BundleExtension = ".ab";
    const string LuaFolder = "Lua";
    const string VideoFolder = "Video";

    class LoadRequest
    {
        public string path;
        public LoadComplete onComplete;
        public object obj;
        public string extension;
        public bool is_meta;
    }

    class TaskRequest
    {
        public List<string> paths;
        public int next;
        public LoadTaskComplete onComplete;
        public LoadTaskProgress onProgress;
    }

    // Requests made during a frame; OnUpdate answers them on the next one.
    private List<LoadRequest> mRequests = new List<LoadRequest>();
    private List<LoadRequest> mAnswering = new List<LoadRequest>();
    private List<TaskRequest> mTasks = new List<TaskRequest>();
    private List<KeyValuePair<AsyncOperation, LoadSceneComplete>> mSceneLoads = new List<KeyValuePair<AsyncOperation, LoadSceneComplete>>();
    private Dictionary<string, UnityEngine.Object> mCache = new Dictionary<string, UnityEngine.Object>();
    private Dictionary<string, AssetsBundleData> mBundles = new Dictionary<string, AssetsBundleData>();
    private Dictionary<string, string> mConfigFiles = new Dictionary<string, string>();
    private Dictionary<string, string> mLuaFiles = new Dictionary<string, string>();

    private PrepareComplete mPrepareComplete;
    private PrepareError mPrepareError;
    private bool mPreparing;

    #region roots

    static string ResourcesFolder
    {
        get { return Path.Combine(Application.dataPath, "Resources"); }
    }

    /// <summary>
    /// The folders searched for plain files and bundles, the downloaded ones first.
    /// </summary>
    static string[] FileRoots
    {
        get { return new string[] { Application.persistentDataPath, Application.streamingAssetsPath }; }
    }
    #endregion

    #region prepare and indexes

    public void Prepare(PrepareComplete onComplete, PrepareError onError)
    {
        mPrepareComplete = onComplete;
        mPrepareError = onError;
        mPreparing = true;
    }

    /// <summary>
    /// The boot needs the Lua entry script and the config tables folder.
    /// </summary>
    void CheckPrepare()
    {
        mPreparing = false;
        PrepareComplete complete = mPrepareComplete;
        PrepareError error = mPrepareError;
        mPrepareComplete = null;
        mPrepareError = null;

        string missing = null;
        if (FindTextFile("Lua/main") == null && Resources.Load("Lua/main") == null)
            missing = "Lua/main";
        else if (!HasConfigFolder())
            missing = ResourcesDefine.mConfigPath;

        if (missing != null)
        {
            Debug.LogError("IResManager.Prepare missing:" + missing);
            if (error != null)
                error();
            return;
        }
        if (complete != null)
            complete();
    }

    bool HasConfigFolder()
    {
        string folder = ResourcesDefine.mConfigPath.TrimEnd('/');
        if (Directory.Exists(Path.Combine(ResourcesFolder, folder)))
            return true;
        string[] roots = FileRoots;
        for (int i = 0; i < roots.Length; i++)
        {
            if (!string.IsNullOrEmpty(roots[i]) && Directory.Exists(Path.Combine(roots[i], folder)))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Indexes the plain config files by their path without extension: first the files of the
    /// online list (OnlineUpdaterManager stores each under its path and md5), then the roots; the
    /// later roots do not replace what an earlier (downloaded) root holds.
    /// </summary>
    public void SetConfigData()
    {
        mConfigFiles.Clear();
        string online = Path.Combine(Application.persistentDataPath, OnlineUpdaterManager.ServerOnlineRVL);
        if (File.Exists(online))
        {
            string version = null;
            foreach (OnlineAssetData data in OnlineUpdaterManager.ParserResVersionList(File.ReadAllText(online), ref version).Values)
                mConfigFiles[StripExtension(data.name)] = Path.Combine(Application.persistentDataPath, OnlineUpdaterManager.GetLoadFileName(data));
        }
        string folder = ResourcesDefine.mConfigPath.TrimEnd('/');
        string[] roots = FileRoots;
        for (int i = 0; i < roots.Length; i++)
            IndexFiles(roots[i], folder, mConfigFiles, true);
    }

    /// <summary>
    /// Indexes every Lua script by its file name alone, from the downloaded, shipped and
    /// Resources folders in that order; a name already indexed is kept.
    /// </summary>
    public void SetLuaData()
    {
        mLuaFiles.Clear();
        string[] roots = FileRoots;
        for (int i = 0; i < roots.Length; i++)
            IndexFiles(roots[i], LuaFolder, mLuaFiles, false);
        IndexFiles(ResourcesFolder, LuaFolder, mLuaFiles, false);
    }

    static void IndexFiles(string root, string folder, Dictionary<string, string> index, bool keyByPath)
    {
        if (string.IsNullOrEmpty(root))
            return;
        string dir = Path.Combine(root, folder);
        if (!Directory.Exists(dir))
            return;
        foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
        {
            string key;
            if (keyByPath)
                key = StripExtension(file.Substring(root.Length + 1).Replace('\\', '/'));
            else
                key = StripExtension(Path.GetFileName(file));
            if (!index.ContainsKey(key))
                index[key] = file;
        }
    }

    /// <summary>
    /// "main.lua.txt" and "main.lua" are both "main".
    /// </summary>
    static string StripExtension(string name)
    {
        for (int i = TextExtensions.Length - 1; i >= 0; i--)
        {
            if (name.EndsWith(TextExtensions[i]))
                return name.Substring(0, name.Length - TextExtensions[i].Length);
        }
        int slash = name.LastIndexOf('/');
        int dot = name.LastIndexOf('.');
        return dot > slash ? name.Substring(0, dot) : name;
    }
    #endregion

    #region assets

    public void LoadAsset(string path, LoadComplete onComplete, object obj, string extension, bool is_meta)
    {
        LoadRequest request = new LoadRequest();
        request.path = path;
        request.onComplete = onComplete;
        request.obj = obj;
        request.extension = extension;
        request.is_meta = is_meta;
        mRequests.Add(request);
    }

    public void LoadAssetSync(string path, LoadComplete onComplete, object obj, string extension, bool is_meta)
    {
        UnityEngine.Object asset = Load(path, extension, is_meta);
        if (onComplete != null)
            onComplete(asset, obj);
    }

    /// <summary>
    /// UI prefabs are shared by every panel that shows them, so they stay cached.
    /// </summary>
    public void LoadUIAsset(string path, LoadComplete onComplete, object obj, string extension)
    {
        LoadAsset(path, onComplete, obj, extension, true);
    }

    /// <summary>
    /// Loads the asset now, from the cache when an earlier load kept it.
    /// </summary>
    UnityEngine.Object Load(string path, string extension, bool is_meta)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        UnityEngine.Object asset;
        if (mCache.TryGetValue(path, out asset) && asset != null)
            return asset;

        asset = LoadFromFiles(path, extension);
        if (asset == null)
            asset = Resources.Load(path, AssetType(extension));
        if (asset == null)
        {
            Debug.LogError("IResManager load failed:" + path + extension);
            return null;
        }
        if (is_meta)
            mCache[path] = asset;
        return asset;
    }

    /// <summary>
    /// A .png is loaded as its sprite, which is what its callers take.
    /// </summary>
    static System.Type AssetType(string extension)
    {
        return extension == ".png" ? typeof(Sprite) : typeof(UnityEngine.Object);
    }

    UnityEngine.Object LoadFromFiles(string path, string extension)
    {
        string file = FindTextFile(path);
        if (file != null)
            return new TextAsset(File.ReadAllBytes(file));

        string[] roots = FileRoots;
        for (int i = 0; i < roots.Length; i++)
        {
            if (string.IsNullOrEmpty(roots[i]))
                continue;
            string bundleFile = Path.Combine(roots[i], path.ToLowerInvariant() + BundleExtension);
            if (File.Exists(bundleFile))
            {
                AssetBundle ab = GetBundle(bundleFile);
                if (ab != null)
                    return ab.LoadAsset(Path.GetFileName(path), AssetType(extension));
            }
        }
        return null;
    }

    /// <summary>
    /// A plain text file for path in the downloaded or shipped folders, or null.
    /// </summary>
    string FindTextFile(string path)
    {
        string indexed;
        if (mConfigFiles.TryGetValue(path, out indexed) && File.Exists(indexed))
            return indexed;
        string[] roots = FileRoots;
        for (int i = 0; i < roots.Length; i++)
        {
            if (string.IsNullOrEmpty(roots[i]))
                continue;
            for (int j = 0; j < TextExtensions.Length; j++)
            {
                string file = Path.Combine(roots[i], path + TextExtensions[j]);
                if (File.Exists(file))
                    return file;
            }
        }
        return null;
    }

    AssetBundle GetBundle(string bundleFile)
    {
        AssetsBundleData data;
        if (mBundles.TryGetValue(bundleFile, out data))
            return data.ab;
        data = new AssetsBundleData();
        data.name = bundleFile;
        data.depIndex = mBundles.Count;
        data.ab = AssetBundle.LoadFromFile(bundleFile);
        mBundles[bundleFile] = data;
        return data.ab;
    }

    /// <summary>
    /// Drops the cached asset, so the next request loads it again.
    /// </summary>
    public void UnLoad(string path)
    {
        if (path != null)
            mCache.Remove(path);
    }

    public void UnLoad(List<string> paths)
    {
        if (paths == null)
            return;
        for (int i = 0; i < paths.Count; i++)
            UnLoad(paths[i]);
    }

    /// <summary>
    /// Loads the assets one per frame into the cache, reporting progress from 0 to 1.
    /// </summary>
    public void LoadTask(List<string> paths, LoadTaskComplete onComplete, LoadTaskProgress onProgress)
    {
        TaskRequest task = new TaskRequest();
        task.paths = paths != null ? new List<string>(paths) : new List<string>();
        task.onComplete = onComplete;
        task.onProgress = onProgress;
        mTasks.Add(task);
    }
    #endregion

    #region scenes

    /// <summary>
    /// Starts loading the scene and hands the operation to onStarted at once; the caller waits
    /// for isDone.
    /// </summary>
    public AsyncOperation LoadScene(string sceneName, System.Action<AsyncOperation> onStarted)
    {
        AsyncOperation op = SceneManager.LoadSceneAsync(sceneName);
        if (onStarted != null)
            onStarted(op);
        return op;
    }

    /// <summary>
    /// Starts loading the scene and calls onComplete once it has loaded.
    /// </summary>
    public void LoadScene(string sceneName, LoadSceneComplete onComplete)
    {
        AsyncOperation op = LoadScene(sceneName, (System.Action<AsyncOperation>)null);
        if (onComplete == null)
            return;
        if (op == null || op.isDone)
        {
            onComplete();
            return;
        }
        mSceneLoads.Add(new KeyValuePair<AsyncOperation, LoadSceneComplete>(op, onComplete));
    }

    /// <summary>
    /// Releases the scene's bundle when it came from one.
    /// </summary>
    public void UnLoadScene(string sceneName)
    {
        if (string.IsNullOrEmpty(sceneName))
            return;
        string[] roots = FileRoots;
        for (int i = 0; i < roots.Length; i++)
        {
            if (string.IsNullOrEmpty(roots[i]))
                continue;
            string bundleFile = Path.Combine(roots[i], (ResourcesDefine.mScenePath + sceneName).ToLowerInvariant() + BundleExtension);
            AssetsBundleData data;
            if (mBundles.TryGetValue(bundleFile, out data))
            {
                if (data.ab != null)
                    data.ab.Unload(false);
                mBundles.Remove(bundleFile);
            }
        }
    }
    #endregion

    #region lua and video

    public string LoadLua(string name)
    {
        if (string.IsNullOrEmpty(name))
            return null;
        string key = name;
        int slash = key.LastIndexOf('/');
        if (slash >= 0)
            key = key.Substring(slash + 1);
        string file;
        if (mLuaFiles.TryGetValue(key, out file) && File.Exists(file))
            return File.ReadAllText(file);
        TextAsset text = Resources.Load(LuaFolder + "/" + name) as TextAsset;
        if (text != null)
            return text.text;
        Debug.LogError("LoadLua failed:" + name);
        return null;
    }

    /// <summary>
    /// Videos play from a file: the downloaded copy when there is one, else the shipped one.
    /// </summary>
    public string GetVideoPath(string videoName)
    {
        string name = videoName.EndsWith(".mp4") ? videoName : videoName + ".mp4";
        string downloaded = Path.Combine(Path.Combine(Application.persistentDataPath, VideoFolder), name);
        if (File.Exists(downloaded))
            return downloaded;
        return Path.Combine(Path.Combine(Application.streamingAssetsPath, VideoFolder), name);
    }
    #endregion

    /// <summary>
    /// Downloaded files replace shipped ones: the cached assets and bundles are dropped and the
    /// indexes rebuilt, so the next loads read the new files.
    /// </summary>
    public void CombineOnlineManifest()
    {
        mCache.Clear();
        foreach (AssetsBundleData data in mBundles.Values)
        {
            if (data.ab != null)
                data.ab.Unload(false);
        }
        mBundles.Clear();
        SetConfigData();
        SetLuaData();
    }

    /// <summary>
    /// Answers the requests of the previous frame, reports the scenes that have loaded, moves
    /// each load task one asset on, and finishes a pending Prepare.
    /// </summary>
    public void OnUpdate()
    {
        if (mPreparing)
            CheckPrepare();

        if (mRequests.Count > 0)
        {
            List<LoadRequest> swap = mAnswering;
            mAnswering = mRequests;
            mRequests = swap;
            for (int i = 0; i < mAnswering.Count; i++)
            {
                LoadRequest request = mAnswering[i];
                UnityEngine.Object asset = Load(request.path, request.extension, request.is_meta);
                if (request.onComplete == null)
                    continue;
                // As with the engine's own callbacks, a failing receiver is logged and the other
                // requests of the frame are still answered.
                try
                {
                    request.onComplete(asset, request.obj);
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
            mAnswering.Clear();
        }

        for (int i = mSceneLoads.Count - 1; i >= 0; i--)
        {
            KeyValuePair<AsyncOperation, LoadSceneComplete> load = mSceneLoads[i];
            if (load.Key.isDone)
            {
                mSceneLoads.RemoveAt(i);
                load.Value();
            }
        }

        for (int i = mTasks.Count - 1; i >= 0; i--)
        {
            TaskRequest task = mTasks[i];
            if (task.next < task.paths.Count)
            {
                Load(task.paths[task.next], ".prefab", true);
                task.next++;
                if (task.onProgress != null)
                    task.onProgress(task.next / (float)task.paths.Count);
            }
            if (task.next >= task.paths.Count)
            {
                mTasks.RemoveAt(i);
                if (task.onComplete != null)
                    task.onComplete();
            }
        }
    }
}
