using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps loaded objects by path for reuse. An object not asked for within CacheTime seconds is
/// destroyed, unless it was added as a UI object (kept until Clear); asking for it again
/// (ChangeCacheTime) restarts its time. Clear on a level change destroys everything.
/// </summary>
public class CacheManager : MonoBehaviour
{
    private static CacheManager _Instance;
    public static CacheManager Instance
    {
        get { return _Instance; }
    }

    /// <summary>
    /// Seconds an unused object stays cached.
    /// </summary>
    const float CacheTime = 60f;

    public Dictionary<string, CacheObjectData> mCacheObjectDic = new Dictionary<string, CacheObjectData>();
    private List<string> mExpired = new List<string>();

    void Awake()
    {
        _Instance = this;
    }

    void OnDestroy()
    {
        if (_Instance == this)
            _Instance = null;
    }

    void Update()
    {
        float now = Time.realtimeSinceStartup;
        foreach (KeyValuePair<string, CacheObjectData> pair in mCacheObjectDic)
        {
            if (!pair.Value.dontDestroy && now - pair.Value.time > CacheTime)
                mExpired.Add(pair.Key);
        }
        for (int i = 0; i < mExpired.Count; i++)
        {
            DestroyObject(mCacheObjectDic[mExpired[i]]);
            mCacheObjectDic.Remove(mExpired[i]);
        }
        mExpired.Clear();
    }

    public void AddUICacheObject(string path, Object obj)
    {
        Add(path, obj, true);
    }

    public void AddCacheObject(string path, Object obj)
    {
        Add(path, obj, false);
    }

    void Add(string path, Object obj, bool dontDestroy)
    {
        if (string.IsNullOrEmpty(path) || obj == null)
            return;
        CacheObjectData data;
        if (!mCacheObjectDic.TryGetValue(path, out data))
        {
            data = new CacheObjectData();
            data.path = path;
            mCacheObjectDic[path] = data;
        }
        data.obj = obj;
        data.dontDestroy = dontDestroy;
        data.time = Time.realtimeSinceStartup;
    }

    public bool InUICache(string path)
    {
        CacheObjectData data;
        return path != null && mCacheObjectDic.TryGetValue(path, out data) && data.dontDestroy && data.obj != null;
    }

    public bool InCache(string path)
    {
        CacheObjectData data;
        return path != null && mCacheObjectDic.TryGetValue(path, out data) && !data.dontDestroy && data.obj != null;
    }

    public Object GetUICacheObject(string path)
    {
        return InUICache(path) ? Touch(path) : null;
    }

    public Object GetCacheObject(string path)
    {
        return InCache(path) ? Touch(path) : null;
    }

    Object Touch(string path)
    {
        CacheObjectData data = mCacheObjectDic[path];
        data.time = Time.realtimeSinceStartup;
        return data.obj;
    }

    public void ChangeCacheTime(string path)
    {
        CacheObjectData data;
        if (path != null && mCacheObjectDic.TryGetValue(path, out data))
            data.time = Time.realtimeSinceStartup;
    }

    public void Clear()
    {
        foreach (CacheObjectData data in mCacheObjectDic.Values)
            DestroyObject(data);
        mCacheObjectDic.Clear();
    }

    static void DestroyObject(CacheObjectData data)
    {
        // The cached objects are instances; other assets are left to the loader.
        GameObject go = data.obj as GameObject;
        if (go != null)
            Destroy(go);
    }
}
