/*
 * Keeps inactive GameObjects for reuse in lists keyed by object name, parented under a "Cache"
 * child created in Awake. AddPool deactivates an object, moves it under that child and appends it
 * to its key's list, trimming the oldest entry when the list grows too long. InPool reports
 * whether a key has a live object at the front, and GetPool takes that object, reactivates it and
 * resets its local transform. Clear destroys pooled objects except for three fixed role-prefab
 * keys, whose lists are kept.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;


/// <summary>
/// 缓存管理
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class PoolManager : MonoBehaviour
{
    private Transform mParent = null;
    private static PoolManager _Instance = null;
    public static PoolManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    private void Awake()
    {
        _Instance = this;
        this.mParent = new GameObject("Cache").transform;
        this.mParent.SetParent(this.transform);
        this.mPool = new Dictionary<string, List<GameObject>>();
    }

    /// <summary>
    /// Removes at most one destroyed front entry per call and then returns false, even if a live
    /// object follows it.
    /// </summary>
    public bool InPool(string path)
    {
        bool isIn = false;
        if (this.mPool.ContainsKey(path) && this.mPool[path] != null && this.mPool[path].Count > 0)
        {
            if (this.mPool[path][0] != null)
                isIn = true;
            else
                this.mPool[path].RemoveAt(0);
        }
        return isIn;
    }

    /// <summary>
    /// Expects InPool(path) to have returned true, because it reads pool[0] directly. The transform
    /// is reset relative to the Cache parent the object still has.
    /// </summary>
    public GameObject GetPool(string path)
    {
        GameObject go = null;
        if (this.mPool.ContainsKey(path))
        {
            CacheManager.Instance.ChangeCacheTime(path);
            List<GameObject> pool = this.mPool[path];
            go = pool[0];
            pool.RemoveAt(0);
        }
        if (go != null)
        {
            go.SetActive(true);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
        }
        return go;
    }

    /// <summary>
    /// With destroy set, go is destroyed and never pooled.
    /// </summary>
    public void AddPool(GameObject go, bool destroy = false)
    {
        if (destroy)
        {
            GameObject.Destroy(go);
            return;
        }

        if (this.mPool == null)
            return;
        if (go == null) return;
        go.transform.SetParent(this.mParent);
        ParticleSystem ps = go.GetComponent<ParticleSystem>();
        if (ps != null) ps.Clear();
        go.SetActive(false);
        // The pool key is the object's name, so later InPool and GetPool calls must pass that same
        // name as path.
        string path = go.name;

        List<GameObject> pool = null;
        if (this.mPool.ContainsKey(path))
        {
            pool = this.mPool[path];
            if (!pool.Contains(go)) pool.Add(go);
        }
        else
        {
            pool = new List<GameObject>();
            pool.Add(go);
            this.mPool.Add(path, pool);
        }
        // Example: a list holding 4 objects receives a fifth, so the count reaches 5 and the
        // oldest is removed, leaving 4 after each add.
        if (pool.Count >= this.COUNT_MAX)
        {
            GameObject p = pool[0];//太多了 多余的进行移除
            GameObject.Destroy(p);
            // Unity defers Destroy to the end of the frame, so p still compares non-null here and
            // the entry is removed from the list.
            if (p != null && !p.activeSelf)
            {
                pool.RemoveAt(0);
            }
        }
    }

    public void Clear()
    {
        if (this.mPool == null)
            return;
        Dictionary<string, List<GameObject>> tempPool = new Dictionary<string, List<GameObject>>();
        foreach (var item in this.mPool)
        {
            string key = item.Key;
            // These three keys keep their lists and objects across Clear; every other key's
            // objects are destroyed.
            if (key.Equals("Prefab/Character/Role/10020002_1") || key.Equals("Prefab/Character/Role/10020001_1")|| key.Equals("Prefab/Character/Role/10010001_1"))
            {
                tempPool.Add(key, item.Value);
                continue;
            }
            // 销毁图片显示问题
            List<GameObject> ls = item.Value;
            if(ls != null && ls.Count > 0)
            {
                foreach(var goItem in ls)
                {
                    GameObject.Destroy(goItem);
                }
            }

            ls.Clear();
        }


        this.mPool.Clear();
        mPool = tempPool;
    }

    private int COUNT_MAX = 5;//物体池的上限
    private Dictionary<string, List<GameObject>> mPool = null;
}
