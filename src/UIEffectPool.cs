/*
 * Keeps one shared, lazily created pool of inactive UI effect GameObjects, keyed by object name.
 * GetPool looks up mUIEffectPath plus the given path. It hands back a pooled object at once, or it
 * loads the prefab and names the new instance with that full path, so AddPool later files it under
 * the same key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class UIEffectPool
{
    private static UIEffectPool sInstance;

    public static UIEffectPool Instance {
        get
        {
            if (sInstance == null)
            {
                sInstance = new UIEffectPool();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Once a path's list holds this many objects, AddPool destroys its oldest entry.
    /// </summary>
    private int COUNT_MAX = 30;
    Dictionary<string, List<GameObject>> mPool = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Looks up path exactly as given, while GetPool prepends mUIEffectPath. When the first entry
    /// has been destroyed, it is removed and false is returned, even if later entries remain.
    /// </summary>
    public bool InPool(string path)
    {
        bool result = false;
        if (mPool.ContainsKey(path) && mPool[path] != null && mPool[path].Count > 0)
        {
            if (mPool[path][0] != null)
            {
                result = true;
            }
            else
            {
                mPool[path].RemoveAt(0);
            }
        }
        return result;
    }

    public void GetPool(string path, GameObjectDelegate cb)
    {
        GameObject go = null;

        string strFullPath = ResourcesDefine.mUIEffectPath + path;

        if (mPool.ContainsKey(strFullPath))
        {
            List<GameObject> pool = mPool[strFullPath];
            if (pool.Count > 0)
            {
                go = pool[0];
                pool.RemoveAt(0);
            }
        }

        // A reused object gets its scale reset and cb runs right away. A newly loaded object
        // reaches cb only after the load completes, and never if the asset comes back null.
        if (go != null)
        {
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            cb(go);
        }
        else
        {
            // The full path and the callback travel as load user data and are read back by index
            // in LoadUIEffectComplete.
            ArrayList list = new ArrayList();
            list.Add(ResourcesDefine.mUIEffectPath + path);
            list.Add(cb);
            IResManager.Instance.LoadUIAsset(strFullPath, LoadUIEffectComplete, list, ".prefab");
        }
    }

    void LoadUIEffectComplete(UnityEngine.Object o, object obj)
    {
        if (o == null)
        {
            LogManager.Instance.LogError("GetPool Asset Is Null");
        }
        else
        {
            ArrayList list = obj as ArrayList;
            string path = (string)list[0];
            GameObjectDelegate cb = list[1] as GameObjectDelegate;

            GameObject go = UnityEngine.Object.Instantiate(o, Vector3.zero, Quaternion.identity) as GameObject;
            go.name = path;
            go.SetActive(true);
            cb(go);
        }
    }

    public void AddPool(GameObject go)
    {
        if (mPool == null)
        {
            return;
        }
        if (go == null)
        {
            return;
        }
        go.SetActive(false);
        // The object's name is the key, which matches GetPool's lookup only when the name is the
        // full path set at load time.
        string path = go.name;
        List<GameObject> list = null;
        if (mPool.ContainsKey(path))
        {
            list = mPool[path];
            // The Contains check stops one object being pooled twice.
            if (!list.Contains(go))
            {
                list.Add(go);
            }
        }
        else
        {
            list = new List<GameObject>();
            list.Add(go);
            mPool.Add(path, list);
        }
        // Unity's Destroy takes effect at the end of the frame. The oldest entry is taken off the
        // list here only while it still reports non-null and inactive.
        if (list.Count >= COUNT_MAX)
        {
            GameObject tmpGo = list[0];
            UnityEngine.Object.Destroy(tmpGo);
            if (tmpGo != null && !tmpGo.activeSelf)
            {
                list.RemoveAt(0);
            }
        }
    }


    /// <summary>
    /// Only references are dropped. The pooled objects themselves are not destroyed.
    /// </summary>
    public void Clear()
    {
        if (mPool == null)
        {
            return;
        }
        foreach (KeyValuePair<string, List<GameObject>> kvp in mPool)
        {
            List<GameObject> list = kvp.Value;
            list.Clear();
        }
        mPool.Clear();
    }
}
