/*
 * Brings the app's resource files up to date in its persistent data folder, in two stages driven
 * by Unity coroutines and shared fields. PrepareResource seeds the stored resource version, builds
 * `list` from the package's files.xml, and has MoveResources copy those files out of
 * StreamingAssets, ending with MoveResFinishedEvent. CheckUpdater then fetches the server's
 * ResVersion.xml and compares its first two version numbers with the stored ones to choose a value
 * of `updateStep`. DownloadAllResources, StartUpdate, LoadNextRes, Load and UpdateResNext download
 * queued files, at most three at a time. When the count of finished files reaches the total,
 * `updateStep` decides which follow-up coroutine runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using UnityEngine;
using System.Xml;
using RVL;
using UnityEngine.Networking;

/// <summary>
/// The updater that raises the event and its progress, 0 to 1. (Declared here with the updater, the
/// only raiser, rather than in DelegateBridge.cs, whose form took no arguments.)
/// </summary>
public delegate void UpdateStateDelegate(ResourcesUpdater updater, float progress);

/// <summary>
/// Resources updater.负责核对远端服务器和本地的文件列表，下载需要更新的文件。 
/// 工具会生成一个本地文件列表记录本地文件。
/// </summary>
public partial class ResourcesUpdater : MonoBehaviour
{
    #region  public vars
    /// <summary>
    /// 连接无效的响应
    /// </summary>
    public  ConnectResServerDelegate OnConnectResServerErrorEvent;
    /// <summary>
    /// 移动资源 the on moving res event 
    /// </summary>
    public  UpdateStateDelegate OnMovingResEvent;
    /// <summary>
    /// The move res finished event.
    /// </summary>
    public UpdateStateDelegate MoveResFinishedEvent;
    /// <summary>
    /// The check update event.
    /// </summary>
    public CheckUpdateDelegate CheckUpdateEvent;
    /// <summary>
    /// Raises the updating event.
    /// </summary>
    public UpdateStateDelegate OnUpdatingEvent;
    /// <summary>
    /// The update error event.
    /// </summary>
    public UpdateErrorDelegate UpdateErrorEvent;

    /// <summary>
    /// The updated size. 已经下载大小
    /// </summary>
    public int UpdatedSize { get; private set; }
    /// <summary>
    /// The update total size. 总计需要下载大小
    /// </summary>
    public int UpdateTotalSize { get; private set; }
    /// <summary>
    /// The update total number. 总计需要下载文件数目
    /// </summary>
    public int UpdateTotalNumber { get; private set; }
    /// <summary>
    /// The updated number. 已经下载文件数目
    /// </summary>
    public int UpdatedNumber { get; private set; }

    #endregion

    #region  private vars

    /// <summary>
    /// Log tag that Load passes to LogUtils.Log with each file URL.
    /// </summary>
    private  string Tag = "UPDATER";
    /// <summary>
    /// The server RV.  服务器版本文件名
    /// </summary>
    public const string ServerRVL = "ResVersion.xml";

    /// <summary>
    /// 获取服务器版本url
    /// </summary>
    private string serverRVLUrl = ServerRVL;

    /// <summary>
    /// Load sets this to the full URL of the file it is fetching, for its log line. With several
    /// downloads running, it holds the most recent one.
    /// </summary>
    private  string remoteFilesUrl;

    /// <summary>
    /// The current download rate.
    /// </summary>
    private  readonly Queue<int> currentDownloadRate = new Queue<int>();
    /// <summary>
    /// The PREVIOU s_ updated size.
    /// </summary>
    private long previousUpdatedSize = 0;
    /// <summary>
    /// The update step.
    /// </summary>
    private int updateStep = 0;
    /// <summary>
    /// The total download times.
    /// </summary>
    private int totalDownloadTimes = 0;
    /// <summary>
    /// The wait file list.
    /// </summary>
    private List<RVLXmlFile> waitFileList;
    /// <summary>
    /// The resource files found: those of the package's files.xml, or the .rvl/.manifest files under
    /// the download folder.
    /// </summary>
    private List<RVLXmlFile> list = new List<RVLXmlFile>();
    /// <summary>
    /// Resource path to whether it is in use: true for files of the package or of an update, false
    /// for files only found in the download folder.
    /// </summary>
    private Dictionary<string, bool> resourcesDic = new Dictionary<string, bool>();
    /// <summary>
    /// The running downloads: { download id, file path, request }.
    /// </summary>
    private List<object[]> wwws = new List<object[]>();

    /// <summary>
    /// URL of the package's StreamingAssets: on Android the path is already a jar: URL, elsewhere it
    /// is a folder and gets the file:// scheme.
    /// </summary>
    private string StreamingAssetPath
    {
        get
        {
            // On Android the streaming assets path is already a URL inside the APK, so it is
            // returned unchanged.
            if (Application.platform == RuntimePlatform.Android)
                return Application.streamingAssetsPath;
            return "file://" + Application.streamingAssetsPath;
        }
    }

    #endregion

    /// <summary>
    /// Gets the Version. 
    /// </summary>
    public string Version
    {
        get
        {
            // Falls back to "0.0.0" until CleanOldFiles stores a version under this key. Each read
            // refreshes `_version` from PlayerPrefs.
            if (PlayerPrefs.HasKey("Version"))
            {
                _version = PlayerPrefs.GetString("Version");
            }
            else
            {
                _version = "0.0.0";
            } 
            return _version;
        }
    }
    /// <summary>
    /// The _version.
    /// </summary>
    string _version;


    public string GetRVL()
    {
        // An empty or missing value is replaced by "0.0.1", and that value is saved so later reads
        // agree.
        string ResVersion = PlayerPrefs.GetString("ResVersion");
        if (string.IsNullOrEmpty(ResVersion))
        {
            ResVersion = "0.0.1";
            PlayerPrefs.SetString("ResVersion", ResVersion);
        }
        return ResVersion;
    }



    /// <summary>
    /// Set the resource server.
    /// </summary>
    /// <param name="url">URL.</param>
    public void SetResServerUrl(string url)
    {
        // For example, the base "res" becomes "res/ResVersion.xml". A URL set here replaces the
        // bare file name that StartCheckUpdate would otherwise request.
        serverRVLUrl = url + "/" + ServerRVL;
    }

    #region Stage1 Move Resources  移动资源

    /// <summary>
    /// Moves the resources. 准备资源，将包里的资源移动到下载目录
    /// </summary>
    public void PrepareResource()
    {
        // Every call adds another handler. On an update error, each handler copies the current
        // ResVersion.xml to ResVersionbak.xml, overwriting any older backup.
        UpdateErrorEvent += delegate (int err)
        {
            if (File.Exists(Application.persistentDataPath + "/ResVersion.xml"))
                File.Copy(Application.persistentDataPath + "/ResVersion.xml", Application.persistentDataPath + "/ResVersionbak.xml", true);
        };

        LogUtils.Log("Version localRV" + Version);
        XmlDocument xmlDoc_copy = new XmlDocument();
        XmlDocument xmlDoc_current = new XmlDocument();
        // The stored ResVersion is seeded only while PlayerPrefs has none. The source is either
        // the saved ResVersion.xml or the copy bundled in Resources.
        if (File.Exists(Application.persistentDataPath + "/ResVersion.xml"))
        {
            xmlDoc_current.Load(Application.persistentDataPath + "/ResVersion.xml");
            string a = xmlDoc_current.SelectSingleNode("root/Version").InnerText;
            string oldRes = PlayerPrefs.GetString("ResVersion");
            if (string.IsNullOrEmpty(oldRes))
            {
                PlayerPrefs.SetString("ResVersion", a);
                LogUtils.Log("ResVersion" + a);
            }
        }
        else
        {
            // First run without a saved ResVersion.xml: the bundled text asset is parsed. It is
            // saved to the persistent folder at 217, so later runs take the branch above.
            xmlDoc_copy.LoadXml(Resources.Load<TextAsset>("ResVersion").text);
            string b = xmlDoc_copy.SelectSingleNode("root/Version").InnerText;
            string oldRes = PlayerPrefs.GetString("ResVersion");
            if (string.IsNullOrEmpty(oldRes))
            {
                PlayerPrefs.SetString("ResVersion", b);
                LogUtils.Log("oldRes" + oldRes);
            }
            xmlDoc_copy.Save(Application.persistentDataPath + "/ResVersion.xml");
        }


        // If details.rvl is already in the persistent folder, the move stage is treated as done
        // and reported finished without copying anything.
        if (File.Exists(Application.persistentDataPath + "/details.rvl")) {
            LogUtils.Log("details");
            MoveResFinishedEvent(this, 1f);
            return;
        }

        LogUtils.Log("move resource");
        // remove cache bundle if
        // BUG-1136
        if (Directory.Exists(Application.persistentDataPath + "/AssetBundles"))
        {
            // Earlier cached AssetBundles are removed before resources are copied again.
            DeleteDircetory(Application.persistentDataPath + "/AssetBundles");
        }

        list.Clear();

        if (Application.platform == RuntimePlatform.Android)
        {
            LogUtils.Log("platform is android detail or res");
            // Files already in the persistent folder are listed first and marked unused in
            // `resourcesDic`. The files.xml entries below then overwrite their marks with true.
            GetResourceList("", false);
            try
            {
                if (OnMovingResEvent != null)
                    OnMovingResEvent(this, 0.1f);
                // The request is polled in a loop until it completes. Progress is reported between
                // 0.1 and 0.2, for example 0.15 at half loaded.
                WWW loader = new WWW(StreamingAssetPath + "/" + "files.xml");
                while (!loader.isDone)
                {
                    if (OnMovingResEvent != null)
                        OnMovingResEvent(this, .1f + loader.progress * 0.10f);
                }

                XmlDocument filexml = new XmlDocument();
                // An empty files.xml ends the stage as finished. No files are moved.
                if (string.IsNullOrEmpty(loader.text))
                {
                    LogUtils.LogWarning("get files.xml failed:");
                    GameConfig.logRemote("files.xml" + StreamingAssetPath + "/" + "files.xml");
                    MoveResFinishedEvent(this, 1f);
                    return;
                }
                else
                {
                    filexml.LoadXml(loader.text);
                    XmlNodeList nodes = filexml.SelectNodes("root");
                    foreach (XmlNode root in nodes)
                    {
                        foreach (XmlNode part in root)
                        {
                            // Comment nodes under root are skipped. Every other child must have a
                            // Name element holding a path relative to StreamingAssets.
                            if (part.NodeType == XmlNodeType.Comment)
                            {
                            }
                            else
                            {
                                string path = part.SelectSingleNode("Name").InnerText;
                                // The list files themselves are not moved.
                                if(path.EndsWith("files.xml") || path.EndsWith("ResVersion.xml")) 
                                {
                                    continue;
                                }
                                // The indexer is used rather than Add, so a path that
                                // GetResourceList already recorded is overwritten rather than
                                // throwing.
                                list.Add(new RVLXmlFile(path));
                                // used to check resources with Dictionary list
                                resourcesDic[path] = true;
                            } 
                        }
                    }
                } 
                GameConfig.logRemote("files.xml 成功!" + list.Count + StreamingAssetPath + "/" + "files.xml");
            }
            catch 
            {
                LogUtils.LogWarning("get files.xml failed:");
                MoveResFinishedEvent(this, 1f);
                return;
            }
        }
        else
        {
            try
            {
                LogUtils.Log("platform is ios");
                // Outside Android, files.xml is still loaded and parsed, so a bad file falls into
                // the catch below. However, the move list gets only res/resources0.rvl.
                WWW loaderio = new WWW(StreamingAssetPath + "/" + "files.xml");
                while (!loaderio.isDone) { }
                if (OnMovingResEvent != null)
                {
                    OnMovingResEvent(this,  0.8f);
                }

                XmlDocument filexml = new XmlDocument();
                LogUtils.Log("被动");
                try
                {
                    // The exception is swallowed, so a missing handler does not stop the move.
                    OnConnectResServerErrorEvent(0);
                }
                catch
                {
                }

                filexml.LoadXml(loaderio.text);
                list.Add(new RVLXmlFile("res/resources0.rvl"));
            }
            catch
            {
                MoveResFinishedEvent(this, 1f);
                return; 
            }
        }

        // The copying runs as a coroutine, one file per frame, after this method has returned.
        StartCoroutine(MoveResources());
    }

    /// <summary>
    /// Moves the resources.
    /// </summary>
    /// <returns>The resources.</returns>
    IEnumerator MoveResources()
    {
        if (OnMovingResEvent != null)
            OnMovingResEvent(this, 0F);

        yield return new WaitForEndOfFrame();

        // In the Editor nothing is copied; progress 1 and the finished event are raised right
        // away.
        if (Application.isEditor)
        {
            if (OnMovingResEvent != null)
                OnMovingResEvent(this, 1F);

            if (MoveResFinishedEvent != null)
                MoveResFinishedEvent(this, 1F);
            yield break;
        }
       
        int i = 0;
        foreach (var file in list)
        {
            yield return new WaitForEndOfFrame();

            // Creates the file's folder under the persistent data folder before the file is
            // written there.
            CreateSubDir(file.FilePath);

            LogUtils.Log("StreamingAssetPath + '/' + file.FilePath" + (StreamingAssetPath + "/" + file.FilePath).Replace("//", "/"));

            // Doubled slashes from joining paths are collapsed to single ones before the request
            // is made.
            string movePath = (StreamingAssetPath + "/" + file.FilePath).Replace("//", "/");
            UnityWebRequest www = UnityWebRequest.Get(movePath);

            yield return www.SendWebRequest();

            // A network error stops the loop and still raises MoveResFinishedEvent, so files after
            // the failed one are not copied.
            if (www.isNetworkError)
            {
                LogUtils.LogWarning("MoveResFinishedEvent:"+ movePath+ www.error);
                GameConfig.logRemote("Move Res Failed::" + www.error + ":" + movePath);
                MoveResFinishedEvent(this, 1F);
                yield break;
            }

            GameConfig.logRemote(file.FilePath);

            // FileMode.Create overwrites any existing copy with the packaged bytes.
            System.IO.FileStream resStream = new System.IO.FileStream((Application.persistentDataPath + "/" + file.FilePath).Replace("//", "/"), System.IO.FileMode.Create);
            resStream.Write(www.downloadHandler.data, 0, www.downloadHandler.data.Length);
            resStream.Close();
            resStream.Dispose();

            i++;
            // Progress is the share of files copied. For example, 3 of 12 files gives 0.25.
            if (OnMovingResEvent != null)
                OnMovingResEvent(this, i * 1.0F / list.Count);
        }

        if (OnMovingResEvent != null)
            OnMovingResEvent(this, 1F);

        if (MoveResFinishedEvent != null)
            MoveResFinishedEvent(this, 1F);

        GameConfig.logRemote("res complete"); 
    }

    #endregion

    #region UpdateCheck 检查更新

    /// <summary>
    /// Starts the check update.
    /// </summary>
    public void CheckUpdater()
    {
        // Step 0 makes BeginCheckUpdate go to StartCheckUpdate.
        updateStep = 0;
        StartCoroutine(BeginCheckUpdate());
    }

    /// <summary>
    /// Starts the update.
    /// </summary>
    public void StartUpdate()
    {
        // Step 1 makes LoadNextRes start RemoveDownloadedFiles once all queued files are done.
        // With nothing queued and the counters equal (for example both 0), that follow-up starts
        // at once.
        updateStep = 1;
        wwws.Clear();
        LoadNextRes();
    }

    #endregion

    #region stage1: get resource %0-10

    /// <summary>
    /// Recursively collects .rvl and .manifest files under the persistent folder into `list`, with
    /// paths relative to that folder and '/'-separated. Each path is recorded in `resourcesDic` as
    /// used when `update` is true and unused otherwise.
    /// </summary>
    void GetResourceList(string append, bool update)
    {
        // Only the top-level call clears `list`; recursive calls keep appending.
        if (append == "")
            list.Clear();

        if (Directory.Exists(Application.persistentDataPath + "/" + append))
        {
            DirectoryInfo dirinfo = new DirectoryInfo(Application.persistentDataPath + "/" + append);
            
            foreach (var file in dirinfo.GetFiles())
            {
                if (file.Extension != ".rvl" && file.Extension != ".manifest")
                    continue;

                var rvf = new RVLXmlFile(append + file.Name);
                list.Add(rvf);
                // Keys are added with Add, which throws for a path already present in
                // `resourcesDic`.
                if (!update)
                    resourcesDic.Add(append + file.Name, false);
                else
                    resourcesDic.Add(append + file.Name, true);
            }

            // Subfolder names get a trailing '/', so keys look like "res/a.rvl".
            foreach (var dir in dirinfo.GetDirectories())
            {
                GetResourceList(append + dir.Name + "/",update);
            }

            if (append != "" && update)
            {
                foreach (var file in dirinfo.GetFiles())
                {
                    if (file.Extension != ".rvl" && file.Extension != ".manifest")
                        continue;

                    var rvf = new RVLXmlFile(append + file.Name);
                    list.Add(rvf);
                }
            }
        }
    }

    IEnumerator DownloadAllResources()
    {
        if (OnUpdatingEvent != null)
            OnUpdatingEvent(this, 0F);

        yield return 0;

        // Every entry of `list` is queued, and the total number of downloads is taken from it
        // before LoadNextRes starts the first one.
        wwws.Clear();

        waitFileList = new List<RVLXmlFile>(list);
        totalDownloadTimes = waitFileList.Count;
        LoadNextRes();
    }

    #endregion

    #region stage2:移动资源：下载资源 %10到50
    /// <summary>
    /// Begins the check update.
    /// </summary>
    IEnumerator BeginCheckUpdate()
    {
        // In the Editor no update check happens, and no events are raised.
        if (Application.isEditor)
        {
            yield break;
        }
        yield return 0;
        // Step 3 is the value StartCheckUpdate sets when only the second version number differs.
        if (updateStep == 0)
        {
            StartCoroutine(StartCheckUpdate());
        }
        else if (updateStep == 3)
        {
            StartCoroutine(DownloadAllResources());
        }
    }
    #endregion

    /// <summary>
    /// The CS new RVL.
    /// </summary>
    static string CSNewRVL;
    /// <summary>
    /// The updating version.
    /// </summary>
    static string updatingVersion;
    /// <summary>
    /// Starts the check update.
    /// </summary>
    /// <returns>The check update.</returns>
    IEnumerator StartCheckUpdate()
    {  
        Debug.Log("StartCheckUpdate."+ serverRVLUrl);
        if (OnUpdatingEvent != null)
            OnUpdatingEvent(this, 0F);

        yield return null;
        XmlDocument xmlDoc = new XmlDocument();
        using (UnityWebRequest webRequest = UnityWebRequest.Get(serverRVLUrl))
        {
            webRequest.SendWebRequest();
            LogUtils.Log("StartCheckUpdate" + webRequest.uri);
            // Errors are checked only while the request is pending. A network or HTTP error there
            // goes straight to StartUpdate. A request that has already finished leaves the loop,
            // and its body is parsed below.
            while (!webRequest.isDone)
            {
                if (webRequest.isNetworkError || webRequest.isHttpError)
                {
                    LogUtils.LogWarning("Load file failed!" + webRequest.error);
                    GameConfig.logRemote("Load file failed!" + webRequest.error);
                    StartUpdate();
                    yield break;
                }
                yield return new WaitForSeconds(0.1f);
            }
            try
            {
                LogUtils.Log("CheckUpdater1");
                xmlDoc.LoadXml(webRequest.downloadHandler.text);
                LogUtils.Log("CheckUpdater2");
            }
            catch
            {
                // A response that is not valid XML reports "no update" and ends the check.
                if (CheckUpdateEvent != null)
                    CheckUpdateEvent(false);

                yield break;
            }
            // The wait delays the version comparison by two seconds after parsing.
            yield return new WaitForSeconds(2f);

            string remoteNewRV = xmlDoc.SelectSingleNode("root/Version").InnerText;
            if (!string.IsNullOrEmpty(remoteNewRV))
            {
                // serverPath is optional. When it is present, it replaces GameConfig.AppServer.
                var serverPath = xmlDoc.SelectSingleNode("root/serverPath");
                string oldRes = PlayerPrefs.GetString("ResVersion");

                //when update,use resources version first.
                string updateParent = remoteNewRV.Split('.')[0];
                // Only the first two dot-separated numbers are compared, so both versions need at
                // least one dot. For example, with local "1.2.0", a remote "2.0.0" takes the first
                // branch, "1.3.0" takes the second, and "1.2.5" takes the third.
                string localParent = oldRes.Split('.')[0];
                string updateChild = remoteNewRV.Split('.')[1];
                string localChild = oldRes.Split('.')[1];
                if(updateParent != localParent)
                {
                    LogUtils.Log("parent != : ", "oldRes = " + oldRes, "remoteNewRV = " + remoteNewRV);

                    if (serverPath != null)
                    {
                        GameConfig.AppServer = serverPath.InnerText;
                        PlayerPrefs.SetInt("checkUpdate", 1);
                    }

                    // The remote version is kept in a static so that CleanOldFiles can promote it
                    // later.
                    CSNewRVL = remoteNewRV;
                    yield return null;
                    if (OnUpdatingEvent != null)
                        OnUpdatingEvent(this, 1F);
                    // Step 2 makes LoadNextRes run CleanOldFiles after the downloads. The new
                    // ResVersion is stored at once in this branch.
                    updateStep = 2;
                    CheckUpdateEvent(false);
                    PlayerPrefs.SetString("ResVersion", remoteNewRV);
                }
                else if (updateChild != localChild)
                {
                    LogUtils.Log("child != : ", "oldRes = " + oldRes, "remoteNewRV = " + remoteNewRV);
                    // Records that a full update is pending. CleanOldFiles reads this flag, and
                    // PlayerPrefs keeps it across runs.
                    PlayerPrefs.SetString("UpdateAll", remoteNewRV);
                    if (serverPath != null)
                    {
                        GameConfig.AppServer = serverPath.InnerText;
                        PlayerPrefs.SetInt("checkUpdate", 1); 
                    }

                    CSNewRVL = remoteNewRV;
                    yield return null;
                    if (OnUpdatingEvent != null)
                        OnUpdatingEvent(this, 1F);

                    // Step 3 is handled by BeginCheckUpdate. In this branch ResVersion is not
                    // written.
                    updateStep = 3;
                    CheckUpdateEvent(false);
                }
                else
                {
                    LogUtils.Log("child == : ", "oldRes = " + oldRes, "remoteNewRV = " + remoteNewRV);
                    GameConfig.logRemote("局部:");
                    if (serverPath != null)
                        GameConfig.AppServer = serverPath.InnerText;

                    // With matching versions, every file in `list` is downloaded again from
                    // GameConfig.ServerRes.
                    StartCoroutine(DownloadAllResources());
                    yield break;
                }  
            }
            else
            {
                // An empty Version element reports "no update" and then runs StartUpdate with the
                // current wait list.
                LogUtils.LogWarning("get resversion Error,local version:",remoteNewRV);
                if (CheckUpdateEvent != null)
                    CheckUpdateEvent(false);

                StartUpdate();
            }
        }
    }

    /// <summary>
    /// Updates the final.
    /// </summary>
    /// <returns>The final.</returns>
    IEnumerator UpdateFinal()
    {
        LogUtils.Log("UpdateFinal");
     
        yield return 0;
    }

    /// <summary>
    /// Cleans the old files.
    /// </summary>
    /// <returns>The old files.</returns>
    IEnumerator CleanOldFiles()
    {
        // The persistent folder is rescanned with every file marked unused.
        GetResourceList("",false);

        yield return 0;
        string updateParent = PlayerPrefs.GetString("UpdateAll");
        LogUtils.Log("CleanOldFiles3"+ updateParent);

        GameConfig.logRemote("上次更新全部？" + updateParent);
        // The pending full-update flag is cleared, and the remembered remote version becomes the
        // stored Version. If CSNewRVL is empty, Version stays as it was.
        if (!string.IsNullOrEmpty(updateParent))
        {
            LogUtils.Log("UpdateAllTRue");
            PlayerPrefs.SetString("UpdateAll", "");

            updatingVersion = CSNewRVL;
            if (!string.IsNullOrEmpty(updatingVersion))
            {
                LogUtils.Log("Version" + updatingVersion);
                updatingVersion = CSNewRVL;
                PlayerPrefs.SetString("Version", updatingVersion);
            }
            updateStep = 0;
        }
        else
        {
            updateStep = 0;
            LogUtils.Log("Version0" + updatingVersion);
        }

        // Both paths reset the step to 0 before the final coroutine runs.
        updateStep = 0;
        StartCoroutine(UpdateFinal());
    }

    /// <summary>
    /// Removes the downloaded files.
    /// </summary>
    /// <returns>The downloaded files.</returns>
    IEnumerator RemoveDownloadedFiles()
    {
        yield return 0;
        // Resets the step and goes straight to UpdateFinal; nothing is deleted here.
        updateStep = 0;
        StartCoroutine(UpdateFinal());
        yield break;
    }

    #region 
     
    /// <summary>
    /// Loads the next res.
    /// </summary>
    void LoadNextRes()
    {
        // At most three downloads run at once; the cap is counted by `currentDownloadRate`. Each
        // Load call re-enters this method right after enqueueing, so one call here starts up to
        // three downloads in a chain.
        if (waitFileList != null && waitFileList.Count > 0 && currentDownloadRate.Count < 3)
        {
            RVLXmlFile file = waitFileList[0];
            waitFileList.RemoveAt(0);
            StartCoroutine(Load(file.FilePath));
            return;
        }

        // Progress is 0.5 + 0.9 times the share of finished files. For example, 2 of 4 finished
        // gives 0.95.
        if (OnUpdatingEvent != null)
            OnUpdatingEvent(this, 0.5F + 0.9F * UpdatedNumber / totalDownloadTimes);

        // The follow-up runs only when finished and total counts are equal. Which follow-up runs
        // depends on the current `updateStep`.
        if (UpdatedNumber == totalDownloadTimes)
        {
            if (OnUpdatingEvent != null)
                OnUpdatingEvent(this, 1F);

            // Step 0 reports "no update" through CheckUpdateEvent.
            if (updateStep == 0 && CheckUpdateEvent != null)
                CheckUpdateEvent(false);
            if (updateStep == 1)
                StartCoroutine(RemoveDownloadedFiles());
            if (updateStep == 2)
                StartCoroutine(CleanOldFiles());
            if (updateStep == 5)
            {
                LogUtils.Log("updateStep==5");
                StartUpdate();
            }
        }
    }

    string remoteFileName = "";

    /// <summary>
    /// Load the specified url.
    /// </summary>
    /// <param name="url">URL.</param>
    IEnumerator Load(string url)
    {
        // The path is normalised first, because it is both the key looked up in `list` and the
        // part appended to the server and local paths.
        url = Utils.RegulationPath(url);

        bool isMd5 = false;
        // For a .md5 file, the path as given and its copy under the persistent folder are deleted
        // when both exist. The first check resolves the relative path against the process's
        // current directory.
        if (url.EndsWith(".md5"))
        {
            isMd5 = true;
            string urlTagetMd5 = Application.persistentDataPath + "/" + url;

            remoteFileName = url;

            if(File.Exists(url) && File.Exists(urlTagetMd5))
            {
                GameConfig.logRemote("Delete:" + url);
                File.Delete(url);
                File.Delete(urlTagetMd5);
            }
        }
        else
        {
            remoteFileName = url;
        }

        remoteFilesUrl = GameConfig.ServerRes +  url;

        LogUtils.Log(Tag, "file url: " + remoteFilesUrl);

        // Only files present in `list` are downloaded. Any other path is counted as finished and
        // the next file is loaded.
        var rvlFile = list.Find(f => f.FilePath == url);

        if (rvlFile == null)
        {
            UpdatedNumber++;
            currentDownloadRate.Dequeue();
            LoadNextRes();
            yield break;
        }

        // The entry's hash code identifies the download in `wwws` and in the concurrency queue.
        int currentRate = rvlFile.GetHashCode();
        currentDownloadRate.Enqueue(currentRate);

        {
            // Starts further downloads before this one is sent, so the queue fills up to three.
            LoadNextRes();
        }

        using (UnityWebRequest webRequest = UnityWebRequest.Get(GameConfig.ServerRes + url))
        {
            // Each running download is recorded as { id, relative path, request }.
            wwws.Add(new object[] { currentRate, url, webRequest });

            webRequest.SendWebRequest();

            LogUtils.Log("Loading WWW::::::Start......" + webRequest.url);

            // The download is polled once per frame, with a progress line logged on each frame.
            while (!webRequest.isDone)
            {
                yield return null;

                LogUtils.Log("Loading WWW::::::"+ UpdatedNumber+ "/"+ totalDownloadTimes + " " + url + "   " + webRequest.downloadProgress);
            }

            // The file's listed size is added whether the download succeeded or not.
            previousUpdatedSize += rvlFile.FileSize;

            if (webRequest.error == null)
            {
                string basePath = Application.persistentDataPath + "/" + url;

                if ( updateStep == 2)
                {
                    basePath = Application.persistentDataPath + "/" + url;
                }
                else
                {
                    basePath = Application.persistentDataPath + "/" + url;
                }

                // Any old copy is deleted before writing.
                if (File.Exists(basePath))
                {
                    File.Delete(basePath);
                }

                CreateSubDir(basePath);

                // Before a downloaded .md5 file is written, files under the persistent folder that
                // `resourcesDic` marks unused are removed.
                if (isMd5)
                {
                    DelectUnusedRes(Application.persistentDataPath, true);
                }

                using (FileStream resStream = new FileStream(basePath, FileMode.Create))
                {
                    resStream.Write(webRequest.downloadHandler.data, 0, webRequest.downloadHandler.data.Length);
                    resStream.Close();
                }
            }
            else
            {
                // A failed file is only logged. It still counts as finished below, so the batch
                // can reach its total.
                LogUtils.LogWarning("Load file failed!" + webRequest.error);
            }
            webRequest.Dispose();
        }
        // Frees this download's slot and moves on to the next queued file.
        UpdateResNext();
        yield break;
    }

    /// <summary>
    /// Marks the current download finished and loads the next res.
    /// </summary>
    public void UpdateResNext()
    {
        // Counts the file as done and frees one slot in the concurrency queue before starting the
        // next file.
        UpdatedNumber++;
        currentDownloadRate.Dequeue();
        LoadNextRes();
        return;
    }

    #endregion

    /// <summary>
    /// Creates the folder that will hold the file; a relative path is taken under the download folder.
    /// </summary>
    private void CreateSubDir(string filePath)
    {
        // For example, "res/a.rvl" becomes "<persistentDataPath>/res/a.rvl", and its folder
        // "<persistentDataPath>/res" is created if missing.
        if (!Path.IsPathRooted(filePath))
            filePath = Application.persistentDataPath + "/" + filePath;
        string dir = Path.GetDirectoryName(filePath);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            Directory.CreateDirectory(dir);
    }

    /// <summary>
    /// Deletes the files under dir (and its subfolders when recursive) that resourcesDic marks unused;
    /// files it does not list are kept.
    /// </summary>
    private void DelectUnusedRes(string dir, bool recursive)
    {
        if (!Directory.Exists(dir))
            return;
        foreach (string file in Directory.GetFiles(dir, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
        {
            // The key is the path relative to the persistent folder with '/' separators. This
            // matches the keys GetResourceList builds, such as "res/a.rvl".
            string key = Path.GetRelativePath(Application.persistentDataPath, file).Replace('\\', '/');
            bool used;
            // Only files listed as unused are deleted, and their keys are removed.
            if (resourcesDic.TryGetValue(key, out used) && !used)
            {
                File.Delete(file);
                resourcesDic.Remove(key);
            }
        }
    }

    /// <summary>
    /// Deletes the files in dir except those ending in .meta, recurses into each subfolder, then
    /// deletes dir itself.
    /// </summary>
    private void DeleteDircetory(string dir)
    {
        string[] files = Directory.GetFiles(dir);
        string[] dirs = Directory.GetDirectories(dir);

        foreach (string item in files)
        {
            // The file name is taken after the last '/', and only its .meta ending is checked.
            string[] names = item.Split('/');
            string file = names[names.Length - 1];

            if (file.EndsWith(".meta"))
            {
                continue;
            }

            File.Delete(item);
        }

        foreach (string item in dirs)
        {
            DeleteDircetory(item);
        }

        // Directory.Delete without the recursive flag removes only an empty folder.
        Directory.Delete(dir);
    }
}
