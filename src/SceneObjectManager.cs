/*
 * Keeps a scene's placed objects loaded only while they are needed. Init takes a
 * SceneObjectDataStruct asset, wraps each entry in a SceneObjectStruct with SceneObjSwapInOrOut as
 * its swap callback, and hands each one to a UQuadtree built over the data's Bound. OnUpdate feeds
 * the player position to that tree each frame. On swap-in, a missing or zero count for a resource
 * path makes the manager ask Lua, through ReqLoadAsset, to load it; LoadSceneObjCompleted then has
 * SceneObjResManager instantiate the clone. SceneObjResManager keeps one CloneObjRes per path,
 * whose Index counts the objects using it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 场景物体管理
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class SceneObjectManager
{
    /// <summary>
    /// 当前场景数据
    /// </summary>
    public SceneObjectDataStruct CurSceneObjData
    {
        get
        {
            return mCurSceneObjData;
        }
    }

    /// <summary>
    /// 当前场景场景物体四叉树
    /// </summary>
    public UQuadtree Quadtree
    {
        get { return mQuadtree; }
    }

    /// <summary>
    /// 当前存活的场景物体实例
    /// </summary>
    private SceneObjectDataStruct mCurSceneObjData;
    /// <summary>
    /// 当前场景物体四叉树
    /// </summary>
    private UQuadtree mQuadtree;
    /// <summary>
    /// 场景物体资源管理对象
    /// </summary>
    private SceneObjResManager mCurSceneObjRes;
    /// <summary>
    /// 场景物体列表
    /// </summary>
    private List<SceneObjectStruct> mSceneObjList = Allocator.CreateList<SceneObjectStruct>(0);
    /// <summary>
    /// 静态单例
    /// </summary>
    private static SceneObjectManager _instance;

    /// <summary>
    /// Created lazily on first access. The private constructor means this is the only instance.
    /// </summary>
    public static SceneObjectManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SceneObjectManager();
            }
            return _instance;
        }

    }

    public delegate void RequestLoadAsset(string objPath, params object[] args);
    /// <summary>
    /// 请求LUA去加载资源的方法
    /// </summary>
    public RequestLoadAsset ReqLoadAsset;

    /// <summary>
    /// Scratch point rewritten on every OnUpdate call.
    /// </summary>
    private Vector2 Point = new Vector2();

    //构造
    private SceneObjectManager()
    {
    }

    /// <summary>
    /// 地图场景物体数据管理初始化
    /// </summary>
    /// <param name="scenData"></param>
    public void Init(UnityEngine.Object scenData)
    {
        // If the asset is not a SceneObjectDataStruct, Init returns and leaves every field as it
        // was, including a null quadtree, so OnUpdate does nothing.
        if (!ResolveSceneObjectData(scenData))
        {
            return;
        }
        mCurSceneObjRes = new SceneObjResManager();
        mQuadtree = new UQuadtree(mCurSceneObjData.Bound);
        // Entries are appended to mSceneObjList without clearing it, so Destroy should run before
        // a second Init.
        for (int i = 0, count = mCurSceneObjData.SceneAllObjData.Count; i < count;++i )
        {
            SceneObjectStruct sceneObj = new SceneObjectStruct();
            sceneObj.objectData = mCurSceneObjData.SceneAllObjData[i];
            sceneObj.objectSwap = SceneObjSwapInOrOut;
            mSceneObjList.Add(sceneObj);
            // SwapOut runs before the object enters the tree, so every object starts in the out
            // state.
            sceneObj.SwapOut();
            mQuadtree.Receive(sceneObj);
        }
    }

    /// <summary>
    /// Maps the 3D position onto the tree's 2D plane: x stays x and world z becomes y. For example,
    /// (10, 5, 30) gives the point (10, 30).
    /// </summary>
    public void OnUpdate(Vector3 position)
    {
        if (mQuadtree != null)
        {
            this.Point.x = position.x;
            this.Point.y = position.z;
            mQuadtree.Update(this.Point);
        }
    }

    /// <summary>
    /// 场景物体数据管理销毁
    /// </summary>
    public void Destroy()
    {
        if (mSceneObjList != null && mSceneObjList.Count > 0)
        {
            for (int i = 0, count = mSceneObjList.Count; i < count;++i )
            {
                // SwapOut runs while objectSwap and objectData are still set, and before
                // mCurSceneObjRes is destroyed below.
                mSceneObjList[i].SwapOut();
                mSceneObjList[i].isShowObj = false;
                mSceneObjList[i].objectSwap = null;
                mSceneObjList[i].objectData = null;
                mSceneObjList[i] = null;
            }
            mSceneObjList.Clear();
        }
        if (mQuadtree != null)
        {
            mQuadtree = null;
        }
        if (mCurSceneObjRes != null)
        {
            mCurSceneObjRes.Destroy();
            mCurSceneObjRes = null;
        }
        if (mCurSceneObjData != null)
        {
            mCurSceneObjData = null;
        }
    }

    /// <summary>
    /// 解析场景物体数据
    /// </summary>
    /// <param name="scenData"></param>
    private bool ResolveSceneObjectData(UnityEngine.Object scenData)
    {
        // The as cast gives null for both a null argument and an asset of another type. Both cases
        // return false.
        SceneObjectDataStruct newSceneData = scenData as SceneObjectDataStruct;
        if (newSceneData == null)
        {
            return false;
        }
        mCurSceneObjData = newSceneData;
        return true;
    }

    private void SceneObjSwapInOrOut(bool isIn, SceneObjectStruct sceneObj)
    {
        // Returns early for objects already cleared by Destroy, which have null objectData.
        if (sceneObj == null || sceneObj.objectData == null)
        {
            return;
        }
        if (isIn)
        {
            CloneObjRes res = mCurSceneObjRes.GetCloneObjRes(sceneObj.objectData.resPath);
            // Objects sharing a resPath share one entry. A positive count only goes up. For
            // example, 2 becomes 3, and no new load is made, even if that entry's clone is still
            // loading.
            if (res != null && res.Index > 0)
            {
                res.Index += 1;
            }
            else
            {
                if (ReqLoadAsset != null)
                {
                    // AddSceneObj sets the count to 1 before the request, so later swap-ins of the
                    // same path take the branch above instead of loading again.
                    mCurSceneObjRes.AddSceneObj(sceneObj.objectData.resPath);
                    ReqLoadAsset(sceneObj.objectData.resPath, sceneObj);
                }
                else
                {
                    LogManager.Instance.LogError("SceneObjectManager.SceneObjSwapInOrOut 请求加载资源回调为空");
                }
            }
        }
        else
        {
            // Swap-out decrements the shared count. The clone is destroyed only once the count
            // reaches 0.
            mCurSceneObjRes.DestroySceneObj(sceneObj.objectData.resPath);
        }
    }

    /// <summary>
    /// 加载对象完毕方法
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="objPath"></param>
    public void LoadSceneObjCompleted(UnityEngine.Object obj, string objPath)
    {
        // After Destroy, mCurSceneObjRes is null, so a load that completes late is ignored.
        if (mCurSceneObjRes != null)
        {
            mCurSceneObjRes.CloneSceneObj(objPath, obj);
        }
    }
}

/// <summary>
/// Maps each resource path to one CloneObjRes that holds a use count and at most one live clone.
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class SceneObjResManager
{
    /// <summary>
    /// 缓存对象字典
    /// </summary>
    private Dictionary<string, CloneObjRes> mCurSceneAllCloneObjRes = Allocator.CreateDictionary<string, CloneObjRes>(0);

    /// <summary>
    /// 构造
    /// </summary>
    public SceneObjResManager()
    {
        Destroy();
    }



    /// <summary>
    /// 销毁
    /// </summary>
    public void Destroy()
    {
        if (mCurSceneAllCloneObjRes != null && mCurSceneAllCloneObjRes.Count > 0)
        {
            // Only fields of the stored objects change inside the loop, not the dictionary itself,
            // so iterating Keys stays valid until Clear.
            foreach (var item in mCurSceneAllCloneObjRes.Keys)
            {
                CloneObjRes res = mCurSceneAllCloneObjRes[item];
                res.Index = 0;
                if (res.CloneObj != null)
                {
                    MonoBehaviour.Destroy(res.CloneObj);
                    res.CloneObj = null;
                }
            }
            mCurSceneAllCloneObjRes.Clear();
        }
    }

    /// <summary>
    /// 克隆资源
    /// </summary>
    /// <param name="path">路径</param>
    /// <param name="obj">克隆物</param>
    public void CloneSceneObj(string path, UnityEngine.Object obj)
    {
        // A null object or an empty path does nothing.
        if (obj != null && !string.IsNullOrEmpty(path))
        {
            if (mCurSceneAllCloneObjRes.ContainsKey(path))
            {
                // An existing entry keeps the count it was given when the load was requested. Only
                // its clone is set, and only while its count is still positive.
                if (mCurSceneAllCloneObjRes[path].Index > 0)
                {
                    mCurSceneAllCloneObjRes[path].CloneObj = MonoBehaviour.Instantiate(obj) as GameObject;
                }
            }
            else
            {
                // A completion for a path that was never added creates its own entry with a count
                // of 1.
                CloneObjRes res = new CloneObjRes();
                res.Index = 1;
                res.CloneObj = MonoBehaviour.Instantiate(obj) as GameObject;
                mCurSceneAllCloneObjRes[path] = res;
            }
        }
    }

    /// <summary>
    /// 添加场景对象
    /// </summary>
    /// <param name="path"></param>
    public void AddSceneObj(string path)
    {
        // The caller reaches this only when no entry exists or its count is not positive. In that
        // case DestroySceneObj has already destroyed and nulled the clone, so the reset drops no
        // live object.
        if (!mCurSceneAllCloneObjRes.ContainsKey(path))
        {
            CloneObjRes res = new CloneObjRes();
            res.Index = 1;
            res.CloneObj = null;
            mCurSceneAllCloneObjRes.Add(path, res);
        }
        else
        {
            mCurSceneAllCloneObjRes[path].Index = 1;
            mCurSceneAllCloneObjRes[path].CloneObj = null;
        }
    }

    /// <summary>
    /// 销毁场景物体
    /// </summary>
    /// <param name="path"></param>
    public void DestroySceneObj(string path)
    {
        CloneObjRes res = GetCloneObjRes(path);
        if (res != null)
        {
            // The count never goes below 0. For example, 1 becomes 0 and destroys the clone, while
            // 0 becomes -1 and is clamped back to 0.
            res.Index -= 1;
            if (res.Index < 0)
            {
                res.Index = 0;
            }
            if (res.Index <= 0 && res.CloneObj != null)
            {
                MonoBehaviour.Destroy(res.CloneObj);
                res.CloneObj = null;
            }
        }
    }

    /// <summary>
    /// 获取克隆体资源
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public CloneObjRes GetCloneObjRes(string path)
    {
        CloneObjRes cloneRes = null;
        // A missing path leaves cloneRes as null. A null path makes the Dictionary throw
        // ArgumentNullException.
        mCurSceneAllCloneObjRes.TryGetValue(path, out cloneRes);
        return cloneRes;
    }
}

/// <summary>
/// 克隆体结构体
/// </summary>
public class CloneObjRes
{
    /// <summary>
    /// Number of swapped-in objects currently using this path. A value of 0 means the entry is
    /// unused.
    /// </summary>
    public int Index;
    public GameObject CloneObj;
}
/// <summary>
/// 常量
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public static class UQtConfig
{
    /// <summary>
    /// 最小分割间距阀值
    /// </summary>
    public static float CellSizeThreshold = 50f;
    /// <summary>
    /// 进入范围
    /// </summary>
    public static float CellSwapInDist = 100f;
    /// <summary>
    /// 离开范围
    /// </summary>
    public static float CellSwapOutDist = 150f;
    /// <summary>
    /// 动态换入换出的情况下，角色走动后多久触发计算
    /// </summary>
    public static float SwapTriggerInterval = 0.5f;
    /// <summary>
    /// 换入换出消耗时间
    /// </summary>
    public static float SwapProcessInterval = 0.2f;
}

/// <summary>
/// Quadtree node covering a Rect. It holds up to SubCount children supplied from outside through
/// SetSubNodes.
/// </summary>
[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class UQtNode
{
    /// <summary>
    /// 节点范围
    /// </summary>
    protected Rect _bound;
    /// <summary>
    /// 节点下边区块数量
    /// </summary>
    public const int SubCount = 4;
    /// <summary>
    /// 节点下边区块数组
    /// </summary>
    protected UQtNode[] _subNodes;
    public Rect Bound
    {
        get
        {
            return _bound;
        }
    }

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="bound"></param>
    public UQtNode(Rect bound)
    {
        _bound = bound;
    }

    /// <summary>
    /// 设置下边区块
    /// </summary>
    /// <param name="subNodes"></param>
    public virtual void SetSubNodes(UQtNode[] subNodes)
    {
        _subNodes = subNodes;
    }

    /// <summary>
    /// 接收方法
    /// </summary>
    /// <param name="userData"></param>
    public virtual void Receive(IQtUserData userData)
    {
        // If the data does not intersect this node's Bound, it stops here and no child below is
        // visited.
        if (!UQtAlgo.Intersects(Bound, userData))
        {
            return;
        }
        // This reads SubNodes.Length, so SetSubNodes must have given a non-null array before
        // Receive is called on this base type. Null slots in the array are skipped.
        for (int i = 0, cnt = SubNodes.Length; i < cnt; ++i)
        {
            UQtNode node = SubNodes[i];
            if (node != null)
            {
                node.Receive(userData);
            }
        }
    }

    public UQtNode[] SubNodes
    {
        get
        {
            return _subNodes;
        }
    }
}
