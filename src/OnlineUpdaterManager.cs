/*
 * Keeps the persistent-data copy of an online resource list in step with a server copy of the same
 * XML file, downloading changed files one at a time on worker threads run by MutiThreadManager.
 * PrepareResource starts a coroutine chain that reads the local list, fetches the server list,
 * queues every entry whose md5 differs or is absent locally, and hooks the loader callbacks.
 * Update then starts loading once the queued list is non-empty, Wi-Fi is up and a set scene is
 * current, and stops it on disconnect. Each finished download is recorded in the local list, which
 * is rewritten to disk; that write's completion removes the head entry and starts the next one.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using UnityEngine.Networking;


/// <summary>
/// One entry of a resource version list, read from an "as" element: n, m, s and p attributes become
/// name, md5, size and path.
/// </summary>
public class OnlineAssetData
{
    public string name;
    public string md5;
    public int size;
    public string path;
}


[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class OnlineUpdaterManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it stays null until a component has awoken, and the most recently awoken
    /// component wins.
    /// </summary>
    public static OnlineUpdaterManager Instance
    {
        get
        {
            return _Instance;
        }
    }
    private static OnlineUpdaterManager _Instance = null;

    public VoidDelegate OnConnectResServerErrorEvent;
    public VoidDelegate OnConnectResServerSuccessEvent;

    private string m_LocalResRootPath;
    private string m_ServerResRootPath;
    public const string ServerOnlineRVL = "OnlineResVersion.xml";

    /// <summary>
    /// Sum of the size attributes of all queued entries, added up in GetOnlineResVersion after the
    /// comparison.
    /// </summary>
    private int m_CurrentUpdateSize;
    /// <summary>
    /// Sum of the sizes of entries whose write completion has been handled; progress reports are
    /// added on top of this.
    /// </summary>
    private int m_UpdatedSize;
    private int m_UpdatedResNumber;
    private int m_UpdateTotalNumber;

    Dictionary<string, OnlineAssetData> m_LocalRVLDic;
    Dictionary<string, OnlineAssetData> m_ServerRVLDic;

    List<OnlineAssetData> m_UpdateResList;

    string m_LocalVersion = string.Empty;
    string m_ServerVersion = string.Empty;

    private int mProgress = 0;
    private bool mNeedOnlineLoad = false;

    /// <summary>
    /// The entry being downloaded; it stays at the head of m_UpdateResList until
    /// OnWriteCompleteCallBack removes it.
    /// </summary>
    private OnlineAssetData mCurrentData = null;
	
    /// <summary>
    /// 获得RVL
    /// </summary>
    /// <returns></returns>
    public string GetOnlineRVL()
    {
        return ServerOnlineRVL;
    }
    /// <summary>
    /// 版本号
    /// </summary>
    public string Version
    {
        get { return m_LocalVersion; }
    }
    /// <summary>
    /// 已经下载量
    /// </summary>
    public int UpdatedSize
    {
        get { return mProgress; }
    }
    /// <summary>
    /// 总下载量
    /// </summary>
    public int UpdateTotalSize
    {
        get{ return m_CurrentUpdateSize; }
    }
    /// <summary>
    /// 总下载个数
    /// </summary>
    public int UpdateTotalNumber
    {
        get { return m_UpdateTotalNumber; }
    }
    /// <summary>
    /// 已经下载个数
    /// </summary>
    public int UpdatedNumber
    {
        get { return m_UpdatedResNumber; }
    }

    /// <summary>
    /// 是否需要在线下载
    /// </summary>
    public bool NeedOnlineLoad
    {
        get { return mNeedOnlineLoad; }
    }

    /// <summary>
    /// 下载标志
    /// </summary>
    public bool IsLoading
    {
        get;set;
    }

    /// <summary>
    /// Adds the MutiThreadManager that every later Load, Write and status check goes through, and
    /// fixes the local root used for all paths.
    /// </summary>
    void Awake()
    {
        _Instance = this;

        gameObject.AddComponent<MutiThreadManager>();
        m_LocalResRootPath = Application.persistentDataPath;
    }

    /// <summary>
    /// Counters are reset before the chain starts because GetOnlineResVersion adds to
    /// m_CurrentUpdateSize rather than assigning it.
    /// </summary>
    public void PrepareResource( string url )
    {    
        m_ServerResRootPath = url;

        m_UpdatedSize = 0;
        m_CurrentUpdateSize = 0;
        m_UpdatedResNumber = 0;
        m_UpdateTotalNumber = 0;
        StartCoroutine(CheckNeedLoadOnline());
    }

    IEnumerator CheckNeedLoadOnline()
    {
        yield return StartCoroutine(GetLocalResVersion());
    }

    IEnumerator GetLocalResVersion()
    {
        yield return StartCoroutine(ParserLocalRVL());//load & parser local res

        // When no local list file exists, the dictionary stays null, and the empty one made here
        // makes every server entry count as new.
        if( m_LocalRVLDic == null){         
            m_LocalRVLDic = new Dictionary<string, OnlineAssetData>();
        }
        
        yield return StartCoroutine(GetOnlineResVersion());
    }



    /// <summary>
    /// Starts a download only when both the load and write workers report DONE, so at most one file
    /// and one list write are in flight at any time.
    /// </summary>
    private void CheckLoad()
    {
        if (m_UpdateResList != null && m_UpdateResList.Count > 0
            && MutiThreadManager.Instance.LoadStatus == TreadStatus.DONE
            && MutiThreadManager.Instance.WriteStatus == TreadStatus.DONE)
        {
            this.mCurrentData = m_UpdateResList[0];

            string filename = GetLoadFileName(mCurrentData);
            
            this.StartLoad(filename);
        }
    }

    /// <summary>
    /// For example, path "UI/Atlas" and md5 "abc" give "UI/Atlas/abc", while any path containing
    /// "Video/" uses the entry's own name instead.
    /// </summary>
    public static string GetLoadFileName(OnlineAssetData data)
    {
        if (data.path.Contains("Video/"))
        {
            return data.name;
        }
        return data.path + "/" + data.md5;
    }

    /// <summary>
    /// For example, with root "/data/files" and filename "../x", the full path is "/data/x", which
    /// lacks the "/data/files/" prefix and gives false; any path exception also gives false.
    /// </summary>
    private bool IsInsideLocalRoot(string filename)
    {
        try
        {
            string root = Path.GetFullPath(m_LocalResRootPath).TrimEnd('/', '\\');
            string full = Path.GetFullPath(m_LocalResRootPath + "/" + filename);
            return full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The reported amount is added to the total of already finished entries, so the progress shown
    /// covers the whole update rather than the current file alone.
    /// </summary>
    void OnLoadProgressCallBack(int p)
    {
        this.mProgress = this.m_UpdatedSize + p;
    }

    /// <summary>
    /// Records the finished file in the local list before the head entry is removed, which starts
    /// the list write that in turn drives OnWriteCompleteCallBack.
    /// </summary>
    void OnLoadCompleteCallBack()
    {
        m_UpdatedResNumber++;
        
        this.UpdateLocalRVL(this.mCurrentData);
    }

    /// <summary>
    /// ThreadDownload also reports write completion after a failed download, so a failed entry is
    /// still dropped from the queue and its size counted.
    /// </summary>
    void OnWriteCompleteCallBack()
    {
        m_UpdatedSize += this.mCurrentData.size;

        m_UpdateResList.RemoveAt(0);

        // If Update cleared IsLoading after a disconnect, the queue is not advanced here; Update
        // restarts it through StartLoadOnline once the conditions hold again.
        if (this.IsLoading)
        {
            if (m_UpdateResList.Count == 0)
            {
                mNeedOnlineLoad = false;
                // Runs once, when the last queued entry has been handled: it signals state 1 and
                // rebuilds the manifests from the online files.
                GameCommand.SendOnlineResloadState(1);
                //开始更新所有自动装配表
                IResManager.Instance.CombineOnlineManifest();
            }
            else
            {
                this.CheckLoad();
            }
        }
       
    }

    public void StartLoadOnline()
    {
        Debug.LogError("StartLoadOnline+++++++++++++++++");
        //加载差异化列表中的文件
        CheckLoad();
    }

    //ThreadDownload---Thread
    void StartLoad(string filename)
    {
        IsLoading = true;
        MutiThreadManager.Instance.Load(m_ServerResRootPath, filename, m_LocalResRootPath);
    }

    //WriteData---Thread
    void StartWrite(byte[] bytes)
    {
        // Rewrites the whole local list file each time, so it always matches the entries recorded
        // so far.
        MutiThreadManager.Instance.Write(m_LocalResRootPath + "/" + GetOnlineRVL(), bytes);
    }


    IEnumerator GetOnlineResVersion()
    {
        string path = m_ServerResRootPath + "/" + ServerOnlineRVL;

        // Uses a 3-second timeout; a network or HTTP error raises the error event, while a non-200
        // response without an error raises neither event.
        UnityWebRequest request = UnityWebRequest.Get(ComTool.FormatTickUrl(path));
        request.timeout = 3;
        yield return request.SendWebRequest();
        if (request.isNetworkError || request.isHttpError)
        {
            if (OnConnectResServerErrorEvent != null)
            {
                OnConnectResServerErrorEvent();
            }
            Debug.LogError("GetOnlineResVersion error");
        }
        else
        {
            if (request.responseCode == 200)
            {
                m_ServerRVLDic = ParserResVersionList( request.downloadHandler.text, ref m_ServerVersion);
            

                yield return StartCoroutine( CompareWithRVL()); //contrast with RVL,get Update list

                // The callbacks are assigned only after a successful fetch and comparison, so no
                // loader callback is wired before the update list exists.
                MutiThreadManager.Instance.OnLoadComplete = OnLoadCompleteCallBack;
                MutiThreadManager.Instance.OnWriteComplete = OnWriteCompleteCallBack;
                MutiThreadManager.Instance.OnLoadProgress = OnLoadProgressCallBack;

                if (m_UpdateResList.Count > 0)
                {
                    for (int i = 0; i < m_UpdateResList.Count; i++)
                    {
                        m_CurrentUpdateSize += m_UpdateResList[i].size;
                    }
                }

                
                if (OnConnectResServerSuccessEvent != null)
                {
                    OnConnectResServerSuccessEvent();
                }
            }    
        }
        request.Dispose();
    }
    
    //parser local res version
    IEnumerator ParserLocalRVL()
    {
        // Waits one frame before reading; a missing file only logs an error and leaves
        // m_LocalRVLDic unchanged.
        yield return null;

        string localPath = m_LocalResRootPath + "/" + GetOnlineRVL();
        Debug.LogError("localPath : "+ localPath);
        if (File.Exists(localPath) == false)
        {
            Debug.LogError("file not exist:"+localPath);
        }
        else
        {
            
            FileStream fs = new FileStream(localPath, FileMode.Open);
            int length = (int)fs.Length;
            byte[] bs = new byte[length];
            fs.Read(bs, 0, bs.Length);
            string xmlcontent = (string)UTF8Encoding.UTF8.GetString(bs);

            m_LocalRVLDic = ParserResVersionList(xmlcontent, ref m_LocalVersion);
            fs.Close();
        }
    }

    /// <summary>
    /// For example, if key "a" has md5 "1" locally and "2" on the server, it is queued; a key
    /// absent locally is queued as new; matching md5s are skipped. Entries whose load path would
    /// leave the local root are logged and never queued.
    /// </summary>
    IEnumerator CompareWithRVL()
    {
        yield return null;

        m_UpdateResList = new List<OnlineAssetData>();

        foreach( string key in m_ServerRVLDic.Keys)
        {
            if (!IsInsideLocalRoot(GetLoadFileName(m_ServerRVLDic[key])))
            {
                Debug.LogError("invalid res path:" + key);
                continue;
            }
            if (m_LocalRVLDic != null && m_LocalRVLDic.ContainsKey(key))
            {
                if (m_LocalRVLDic[key].md5 != m_ServerRVLDic[key].md5)
                {
                    m_UpdateResList.Add(m_ServerRVLDic[key]);
                }
            }
            else //new
            {
                m_UpdateResList.Add(m_ServerRVLDic[key]);
            }
        }

        m_UpdateTotalNumber = m_UpdateResList.Count;
        if (m_UpdateTotalNumber > 0)
        {
            mNeedOnlineLoad = true;
        }
    }
	
    static string GetAssetName(string name)
    {
        name.ToLower();
        name.Replace(" ", string.Empty);
        return name;
    }

    /// <summary>
    /// Returns the directory part including its trailing slash, for example "UI/a.png" gives "UI/",
    /// and a name without a slash gives an empty string.
    /// </summary>
    string GetAssetPath(string name)
    {
        int index = name.LastIndexOf("/");
        if (index == -1)
        {
            return string.Empty;
        }
        return name.Substring(0, index + 1);
    }

    string GetAssetServerPath(VersionAssetData data, string md5)
    {
        string dir = string.Empty;
        string assetpath = GetAssetPath(data.name);
        if (assetpath != string.Empty)
        {
            dir = GameTools.StringBuilder("/", assetpath);
        }

        if( assetpath.Contains( "Video/" ) )
        {
            return m_ServerResRootPath + "/" + data.name;
        }

        string path = m_ServerResRootPath + dir + "/" + md5;
        path.ToLower();
        path.Replace(" ", string.Empty);
        return path;
    }


    /// <summary>
    /// Video entries keep their name under the local root; an entry without a directory is stored
    /// directly as root/md5.
    /// </summary>
    string GetAssetLocalPath(VersionAssetData data, string md5)
    {
        string assetPath = GetAssetPath(data.name);
        if (!string.IsNullOrEmpty(assetPath) && assetPath.Contains("Video/") )
        {
            return m_LocalResRootPath + "/" + data.name;
        }

        string path = m_LocalResRootPath + "/" + assetPath + "/" + md5;
        if (string.IsNullOrEmpty(assetPath))
        {
            path = GameTools.StringBuilder(m_LocalResRootPath, "/", md5);
        }
        path.ToLower();
        path.Replace(" ", string.Empty);
        return path;
    }

    /// <summary>
    /// After this, CheckLoad sees a null list and starts nothing until PrepareResource builds new
    /// lists.
    /// </summary>
    void RemoveUpdater()
    {
        if (m_LocalRVLDic != null)
        {
            m_LocalRVLDic.Clear();
            m_LocalRVLDic = null;
        }

        if (m_UpdateResList != null)
        {
            m_UpdateResList.Clear();
            m_UpdateResList = null;
        }

        if (m_ServerRVLDic != null)
        {
            m_ServerRVLDic.Clear();
            m_ServerRVLDic = null;
        }
    }


    /// <summary>
    /// 解析资源版本文件
    /// </summary>
    /// <param name="xml"></param>
    /// <returns></returns>
    public static Dictionary<string, OnlineAssetData> ParserResVersionList(string xml, ref string version)
    {
        // With XmlResolver set to null, no external resource referenced by the document is fetched
        // during loading.
        XmlDocument root = new XmlDocument();
        root.XmlResolver = null;
        root.LoadXml(xml);

        Dictionary<string, OnlineAssetData> dic = new Dictionary<string, OnlineAssetData>();
        XmlNode nodeRoot = root.SelectSingleNode("root");
        XmlElement eleRoot = nodeRoot as XmlElement;
        if (eleRoot != null)
        {
            // The version comes from the "version" attribute of the root element; only child
            // elements named "as" become entries.
            version = eleRoot.GetAttribute("version");
        }

        foreach (XmlNode node in nodeRoot.ChildNodes)
        {
            XmlElement ele = node as XmlElement;
            if (ele != null)
            {
                if (ele.Name == "as")
                {
                    OnlineAssetData data = new OnlineAssetData();
                    data.name = ele.GetAttribute("n");
                    data.md5 = ele.GetAttribute("m");
                    data.size = Convert.ToInt32(ele.GetAttribute("s"));
                    data.path = ele.GetAttribute("p");
                    string name = GetAssetName(data.name);
                    // With duplicate keys, the first entry in document order is kept and later
                    // ones are ignored.
                    if (!dic.ContainsKey(name))
                    {
                        dic.Add(name, data);
                    }
                }
            }
        }

        return dic;
    }

    /// <summary>
    /// Replaces or adds the entry under the same key that ParserResVersionList uses, so the next
    /// launch compares against the new md5.
    /// </summary>
    void UpdateLocalRVL(OnlineAssetData data)
    {
        if (m_LocalRVLDic == null)
        {
            m_LocalRVLDic = new Dictionary<string, OnlineAssetData>();
        }
        string key = GetAssetName(data.name);
        if (m_LocalRVLDic.ContainsKey(key))
        {
            m_LocalRVLDic[key] = data;
        }
        else
        {
            m_LocalRVLDic.Add(key, data);
        }
        WriteLocalRVL();
    }

    void WriteLocalRVL()
    {
        // An empty or null list is never written, so the file on disk keeps its previous contents
        // in that case.
        if (m_LocalRVLDic == null || m_LocalRVLDic.Count == 0) return;
        XmlDocument doc = new XmlDocument();
        doc.CreateXmlDeclaration("1.0", "uft-8", "yes");
        XmlElement nodeRoot = doc.CreateElement("root");
        // The stored version is the local one, not the server version read by GetOnlineResVersion.
        nodeRoot.SetAttribute("version", this.m_LocalVersion);
        foreach (OnlineAssetData data in m_LocalRVLDic.Values)
        {
            XmlElement ele = doc.CreateElement("as");
            ele.SetAttribute("n", data.name);
            ele.SetAttribute("m", data.md5);
            ele.SetAttribute("s", data.size.ToString());
            ele.SetAttribute("p", data.path);
            nodeRoot.AppendChild(ele);
        }
        doc.AppendChild(nodeRoot);

        byte[] lb = UTF8Encoding.Default.GetBytes(doc.InnerXml);
        this.StartWrite(lb);
    }

    /// <summary>
    /// While loading, a disconnect stops the worker; while idle, loading starts each frame the
    /// conditions hold, and CheckLoad itself waits until both workers are DONE.
    /// </summary>
    void Update()
    {
        if (this.IsLoading)
        {
            if (PluginsManager.Instance.IsUnConnect)
            {
                this.IsLoading = false;
                MutiThreadManager.Instance.Close();
            }
        }
        else
        {
            if (this.NeedOnlineLoad && PluginsManager.Instance != null && LoadingManager.Instance != null
                && PluginsManager.Instance.IsWifiConnect && LoadingManager.Instance.CurrentSceneName == "10600001")
            {
                this.StartLoadOnline();
            }
        }
    }
}
