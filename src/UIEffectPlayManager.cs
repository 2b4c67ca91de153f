/*
 * Plays UI effect prefabs under a given UI parent and puts their objects back into a per-path pool
 * when they end. Each Play call builds an UIEffectItem with a fresh id and absolute timers. Items
 * with a positive delay wait in mDelayEffect; the others go straight to PlayUIEffect(item), which
 * takes an object from the pool, parents it, sets its sorting order from the owning IView and adds
 * the item to mCache. Update, every fifth frame, starts delayed items that are due and pools
 * playing ones that have timed out. The Destroy and Clear methods remove items by path, by id or
 * on a scene switch, and a SwitchScene event reapplies sorting orders.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 播放UI特效类--目前通过自身组件 播放子节点特效有问题（关闭二级子节点）  比如通过激光播放特效，子节点比较多，只能关闭自身
/// 可把 统一播放特效 到该类，多节点特效  暂时此类使用特效不要是多节点，自制特效 也考虑单节点
/// 涉及 特效切换场景销毁等问题
/// 
/// 该类已经管理了层级效果，只需要调用播放特效  之后不用管
/// </summary>

[Hotfix]
[LuaCallCSharp]
public class UIEffectPlayManager : MonoBehaviour
{
    #region  数据结构 

    /// <summary>
    /// 飞向目标的特效
    /// </summary>
    public class UIEffMoveItem
    {
        /// <summary>
        /// Anchored positions for the effect's RectTransform: it is placed at startPos and then
        /// tweened to endPos.
        /// </summary>
        public Vector2 startPos;
        public Vector2 endPos;
    }

    /// <summary>
    /// Passed to the effect's UIEffUserDataBase component when the effect starts playing.
    /// </summary>
    public class UIEffUserData
    {
        public int mUserType; // 0 Lua层子特效 1 特效挂点  -1 Cx取消子特效 -2 cx取消 挂点特效
        public object mUserData;//0   null 1   特效挂点名
    }
    public class UIEffectItem
    {
        public string mEffectPath;               // 特效资源
        public Transform mParent;
        public float mDelay;
        public float mDuration;                 // 特效时长 -1为永久时间
        /// <summary>
        /// Both timers below hold absolute Time.time values, not remaining seconds.
        /// </summary>
        public float mDestroyTime;              // 销毁倒计时
        public float mDelayTime;                // 延迟计时
        public LayerSortingOrder mSelf;
        public IView mRoot;
        public ulong mEffID;                    // 特效实例id
        public bool mSwitchSceneDelete;         // 切换场景自动销毁特效
        public int mAdditiveOrder;
        public string mIconPath;                // 图片资源路径 
        public UIEffMoveItem mMoveData;         // 移动数据 为空则不是运动特效
        public UIEffUserData mUserData;         // 用于特效中间播放 获取 特效 挂点 这些动作数据数据

        // 以及自以为好方便找所属ui的 方式保存 IView 接口 方便获取层级 此外 也可能因为父节点是UIRoot而不是IView导致顺序层级获取不到的问题
        public static UIEffectPlayManager.UIEffectItem Create(string path, Transform parent, float delay, float duration, string iconPath, bool switchSceneDelete, int additiveOrder = 0)
        {
            UIEffectItem item = new UIEffectItem();
            item.mEffectPath = path;
            item.mParent = parent;
            item.mDelay = delay;
            item.mDuration = duration;

            item.mIconPath = iconPath;

            // Resolved once, when the item is created. It is null when no ancestor has an IView,
            // and PlayUIEffect then drops the item. parent must not be null here, and each Play
            // method checks this before calling Create.
            item.mRoot = parent.GetComponentInParent<IView>();
            // The pre-increment makes the first id 1, so the 0 returned for a null parent never
            // names an effect. The counter goes back to 0 when the manager is destroyed.
            item.mEffID = ++sInstanceID;
            item.mSwitchSceneDelete = switchSceneDelete;

            item.mAdditiveOrder = additiveOrder;

            // For example, at Time.time 10 with delay 2 and duration 3, mDelayTime is 12 and
            // mDestroyTime is 15, so the destroy time includes the delay. With no delay,
            // mDelayTime stays 0 and the caller plays the item at once. For a duration of -1,
            // Update never reads mDestroyTime.
            if (item.mDelay > 0)
            {
                item.mDestroyTime = Time.time + item.mDelay + item.mDuration;
                item.mDelayTime = Time.time + item.mDelay;
            }
            else
            {
                item.mDestroyTime = Time.time + item.mDuration;
                item.mDelayTime = 0;
            }

            return item;
        }
    }
    #endregion



    /// <summary>
    /// Inactive effect objects keyed by asset path. PutInPool adds them and GetFromPool takes them
    /// from the front of the list.
    /// </summary>
    private Dictionary<string, List<LayerSortingOrder>> mPool = new Dictionary<string, List<LayerSortingOrder>>();
    private static ulong sInstanceID;
    private void PutInPool(string path, LayerSortingOrder self)
    {
        if (self == null)
        {
            return;
        }
        Transform tran = self.transform;
        // Moving a pooled object under the manager detaches it from its UI parent, so destroying
        // that parent no longer takes the object with it.
        tran.SetParent(transform);

        List<LayerSortingOrder> list;
        if (mPool.TryGetValue(path, out list))
        {
            list.Add(self);
        }
        else
        {
            list = new List<LayerSortingOrder>();
            list.Add(self);
            mPool[path] = list;
        }
        self.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns the pooled object for path after reactivating it and resuming its effects through
    /// GameTools.ResumeEffect. Failing that, it loads the prefab and instantiates a new object
    /// named path with a LayerSortingOrder added. A pooled entry that Unity has already destroyed
    /// is removed and skipped, and the code falls through to the load. The result is whatever the
    /// load callback has assigned by the time LoadUIAsset returns, so null comes back if the
    /// callback has not run by then.
    /// </summary>
    public LayerSortingOrder GetFromPool(string path)
    {
        List<LayerSortingOrder> list;
        LayerSortingOrder self = null;
        if (mPool.TryGetValue(path, out list) && list.Count > 0)
        {
            self = list[0];
            list.RemoveAt(0);
            if(self!=null)
            {
                self.gameObject.SetActive(true);
                GameTools.ResumeEffect(self.transform);
                return self;
            }
        }

        LoadComplete loadComplete = new LoadComplete(
                        (o, obj) =>
                        {
                            if (o == null)
                            {
                                LogManager.Instance.LogError("GetPool Asset Is Null");
                            }
                            else
                            {
                                GameObject go = UnityEngine.Object.Instantiate(o, Vector3.zero, Quaternion.identity) as GameObject;
                                go.name = path;
                                go.SetActive(true);
                                self = go.AddComponent<LayerSortingOrder>();
                            }
                        }
            );
        IResManager.Instance.LoadUIAsset(path, loadComplete, null, ".prefab");
        return self;
    }

    #region 单例API
    public static UIEffectPlayManager Instance
    {
        get
        {
            return mInstance;
        }
    }
    private static UIEffectPlayManager mInstance = null;
    /// <summary>
    /// The most recent instance to wake becomes Instance.
    /// </summary>
    void Awake()
    {
        mInstance = this;
        ClientEventManager.Instance.AddEventListener("SwitchScene", OnSwitchScene);
    }

    void OnDestroy()
    {
        ClientEventManager.Instance.RemoveEventListener("SwitchScene", OnSwitchScene);
        sInstanceID = 0;
    }

    private void OnSwitchScene(object obj)
    {
        // 切换场景更新下场景中的ui层级
        UpdateSortingOrder();
    }

    #endregion

    #region 查询API
    /// <summary>
    /// Only started effects in mCache are searched. Items wiped by ClearEffectItemData have a null
    /// path and parent, so they match no non-null query.
    /// </summary>
    public bool HasPlayingEffectByPath(string path, Transform parent)
    {
        for (int i = mCache.Count - 1; i >= 0; i--)
        {
            if (mCache[i].mParent == parent && path == mCache[i].mEffectPath)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only effects still waiting for their delay are searched.
    /// </summary>
    public bool HasWaitEffectByPath(string path, Transform parent)
    {
        for (int i = mDelayEffect.Count - 1; i >= 0; i--)
        {
            if (mDelayEffect[i].mParent == parent && path == mDelayEffect[i].mEffectPath)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasPlayingEffectByID(ulong effID)
    {
        for (int i = mCache.Count - 1; i >= 0; i--)
        {
            if (mCache[i].mEffID == effID)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasWaitEffectByID(ulong effID)
    {
        for (int i = mDelayEffect.Count - 1; i >= 0; i--)
        {
            if (mDelayEffect[i].mEffID == effID)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasPlayingEffectByPathBoth(string path, Transform parent)
    {
        return HasPlayingEffectByPath(path, parent) || HasWaitEffectByPath(path, parent);
    }

    /// <summary>
    /// True when the id is in mCache or still waiting in mDelayEffect.
    /// </summary>
    public bool HasWaitEffectByIDBoth(ulong effID)
    {
        return HasPlayingEffectByID(effID) || HasWaitEffectByID(effID);
    }
    #endregion

    #region 特效播放

    /// <summary>
    /// Returns the new effect id, or 0 when parent is null. The id works with DestroyEffectsByID
    /// and the id queries even while the effect is still delayed. A zero or negative delay plays
    /// the effect now.
    /// </summary>
    public ulong PlayUIEffect(string path, Transform parent, float delay, float duration, string iconPath = null, bool deleteBySwtichScene = true, int additiveOrder = 0)
    {
        if (parent == null)
        {
            return 0;
        }

        UIEffectItem t = UIEffectItem.Create(path, parent, delay, duration, iconPath, deleteBySwtichScene, additiveOrder);

        if (delay > 0)
        {
            mDelayEffect.Add(t);
        }
        else
        {
            PlayUIEffect(t);
        }

        return t.mEffID;
    }



    // 额外逻辑处理 带userData数据的播放 包括 飞向ui 内嵌的子特效 都属于此类
    public ulong PlayUIEffectWithUserData(string path, Transform parent, float delay, float duration, UIEffUserData userData,  bool deleteBySwtichScene = true, int additiveOrder = 0)
    {
        if (parent == null)
        {
            return 0;
        }
        // No icon path is passed, so this path never reloads an image.
        var t = UIEffectItem.Create(path, parent, delay, duration, null, deleteBySwtichScene, additiveOrder);

        t.mUserData = userData;

        if (delay > 0)
        {
            mDelayEffect.Add(t);
        }
        else
        {
            PlayUIEffect(t);
        }

        return t.mEffID;
    }

    /// <summary>
    /// 播放UIMove特效
    /// </summary>
    public ulong PlayUIMoveEffect(string path, Transform parent, float delay, float duration, Vector3 start, Vector3 end, string iconPath = null, bool deleteBySwtichScene = true, int additiveOrder = 0)
    {
        if (parent == null)
        {
            return 0;
        }

        UIEffectItem t = UIEffectItem.Create(path, parent, delay, duration, iconPath, deleteBySwtichScene, additiveOrder);
        t.mMoveData = new UIEffMoveItem();
        // start and end arrive as Vector3 and are stored as Vector2, which drops z.
        t.mMoveData.startPos = start;
        t.mMoveData.endPos = end;

        if (delay > 0)
        {
            mDelayEffect.Add(t);
        }
        else
        {
            PlayUIEffect(t);
        }

        return t.mEffID;
    }



    /// <summary>
    /// If the object is not ready or the owning view is hidden, the item is dropped and is never
    /// tracked, and the object is returned to the pool.
    /// </summary>
    public void PlayUIEffect(UIEffectItem item)
    {
        LayerSortingOrder go = GetFromPool(item.mEffectPath);
        // Playing needs all of these: an object was obtained, the parent Transform has not been
        // destroyed (Unity's bool test), an owning IView was found, and that view is showing. In
        // every other case the item is never tracked.
        if (go != null && item.mParent && item.mRoot != null && item.mRoot.InShow)
        {
            go.transform.SetParent(item.mParent);
            GameTools.ResetTransform(go.transform);

            item.mSelf = go;
            // Example: an IView SortOrder of 100 with mAdditiveOrder 5 gives 105. OnSwitchScene
            // reapplies the same sum through UpdateSortingOrder.
            go.ChangeLayerSortingOrder(item.mRoot.SortOrder + item.mAdditiveOrder);

            // 需要重置icon
            if (!string.IsNullOrEmpty(item.mIconPath))
            {
                UGUIImageLoader def = go.transform.GetComponentInChildren<UGUIImageLoader>();
                if (def != null)
                {
                    def.SetImagePath(item.mIconPath, null);
                }
            }

            // 传递用户数据
            if (item.mUserData != null)
            {
                // The user data is only delivered when the prefab root has a UIEffUserDataBase
                // component; otherwise it is ignored.
                UIEffUserDataBase userDataBase = go.transform.GetComponent<UIEffUserDataBase>();
                if (userDataBase != null)
                {
                    userDataBase.SetUserData(item.mUserData);
                }
            }

            // 移动特效 重置开始坐标 结束坐标 
            if (item.mMoveData != null)
            {
                // 清除拖尾信息
                var trailRenderList = go.transform.GetComponentsInChildren<TrailRenderer>();
                if (trailRenderList.Length > 0)
                {
                    for (int i = 0,max = trailRenderList.Length; i < max; i++)
                    {
                        trailRenderList[i].Clear();
                    }
                }
                (go.transform as RectTransform).anchoredPosition = item.mMoveData.startPos;
                // The linear tween lasts mDuration. Because mDestroyTime is also delay plus
                // duration, the effect reaches endPos about when Update pools it.
                TweenManager.Instance.DOAnchorPos(go.transform as RectTransform, item.mMoveData.endPos.x, item.mMoveData.endPos.y,
                    item.mDuration, null, Ease.Linear);
            }
            // Only items that reach this line are timed out by Update, found by the queries and
            // handled by the Destroy methods.
            mCache.Add(item);
        }
        else if (go != null)
        {
            // The object goes back to the pool even though the item is dropped.
            PutInPool(item.mEffectPath, go);
        }
    }
    #endregion

    List<UIEffectItem> mCache = new List<UIEffectItem>();
    /// <summary>
    /// Removes effects that match both path and parent. Both lists are scanned from the end, so
    /// without batch only the most recently added match in each list is removed; with batch every
    /// match is removed. Playing objects return to the pool, while delayed items are simply
    /// dropped. Tracked items whose object is null are skipped and stay in mCache.
    /// </summary>
    public void DestroyUIEffect(string path, Transform parent, bool includeDelay = true, bool batch = false)
    {
        // 反向处理循环
        for (int i = mCache.Count - 1; i >= 0; i--)
        {
            if (mCache[i].mParent == parent && path == mCache[i].mEffectPath && mCache[i].mSelf != null)
            {
                PutInPool(path, mCache[i].mSelf);
                ClearEffectItemData(mCache[i]);
                mCache.RemoveAt(i);
                if (!batch)
                {
                    break;
                }
            }
        }

        if (includeDelay)
        {
            for (int i = mDelayEffect.Count - 1; i >= 0; i--)
            {
                if (mDelayEffect[i].mEffectPath == path && mDelayEffect[i].mParent == parent)
                {
                    ClearEffectItemData(mDelayEffect[i]);
                    mDelayEffect.RemoveAt(i);
                    if (!batch)
                    {
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works like DestroyUIEffect but matches by id. Ids are unique, so at most one item leaves
    /// each list.
    /// </summary>
    public void DestroyEffectsByID(ulong effID, bool includeDelay = true)
    {
        for (int i = mCache.Count - 1; i >= 0; i--)
        {
            if (mCache[i].mEffID == effID && mCache[i].mSelf != null)
            {
                PutInPool(mCache[i].mEffectPath, mCache[i].mSelf);
                ClearEffectItemData(mCache[i]);
                mCache.RemoveAt(i);
                break;
            }
        }
        if (includeDelay)
        {
            for (int i = mDelayEffect.Count - 1; i >= 0; i--)
            {
                if (mDelayEffect[i].mEffID == effID)
                {
                    ClearEffectItemData(mDelayEffect[i]);
                    mDelayEffect.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Destroys every pooled object and empties mPool whatever the flags are. With switchScene
    /// true, only items created with mSwitchSceneDelete are destroyed and removed, and the rest
    /// keep playing. With false, all items are destroyed and both lists emptied. Tracked objects
    /// are destroyed here rather than pooled. With includeDelay false, mDelayEffect is left
    /// untouched.
    /// </summary>
    public void ClearEffect(bool switchScene = true, bool includeDelay = true)
    {
        // 释放 mPool 
        if (mPool.Count > 0)
        {
            List<string> keys = new List<string>();
            foreach (var kv in mPool)
            {
                keys.Add(kv.Key);
            }
            foreach (var strKey in keys)
            {
                List<LayerSortingOrder> values = mPool[strKey];
                if (values.Count > 0)
                {
                    for (int i = values.Count - 1; i >= 0; i--)
                    {
                        if (values[i] != null)
                        {
                            GameObject.Destroy(values[i].gameObject); 
                        }
                    }
                    values.Clear();
                }
            }
            keys.Clear();
            mPool.Clear();
        }

        if (mCache.Count > 0)
        {
            for (int i = mCache.Count - 1; i >= 0; i--)
            {
                var item = mCache[i];
                if (!switchScene || item.mSwitchSceneDelete)
                {
                    if (item.mSelf != null)
                    {
                        UnityEngine.Object.Destroy(item.mSelf.gameObject);
                    }
                    ClearEffectItemData(item);
                    if (switchScene)
                    {
                        mCache.RemoveAt(i);
                    }
                }
            }
            // Items were cleared but not removed in the loop above, so the list is emptied in one
            // step here.
            if (!switchScene)
            {
                mCache.Clear();
            }
        }
        if (includeDelay && mDelayEffect.Count > 0)
        {
            for (int i = mDelayEffect.Count - 1; i >= 0; i--)
            {
                var item = mDelayEffect[i];
                if (!switchScene || item.mSwitchSceneDelete)
                {
                    ClearEffectItemData(item);
                    if (switchScene)
                    {
                        mDelayEffect.RemoveAt(i);
                    }
                }
            }

            if (!switchScene)
            {
                mDelayEffect.Clear();
            }
        }
    }

    /// <summary>
    /// Called on SwitchScene so that playing effects follow their view's current SortOrder. Items
    /// without an object or a view are skipped.
    /// </summary>
    private void UpdateSortingOrder()
    {
        int length = mCache.Count;
        if (length > 0)
        {
            for (int i = length - 1; i >= 0; i--)
            {
                var item = mCache[i];
                if (item.mSelf != null && item.mRoot != null)
                {
                    item.mSelf.ChangeLayerSortingOrder(item.mRoot.SortOrder + item.mAdditiveOrder);
                }
            }
        }
    }

    // 只有在缓存池和移除时 需要特效清除 
    private void ClearEffectItemData(UIEffectItem item)
    {
        item.mSelf = null;
        item.mParent = null;
        item.mEffectPath = null;
        item.mRoot = null;
        item.mIconPath = null;
        item.mMoveData = null;
        item.mUserData = null;
    }

    /// <summary>
    /// Items with a positive delay wait here until Update moves them into PlayUIEffect.
    /// </summary>
    List<UIEffectItem> mDelayEffect = new List<UIEffectItem>();

    #region  逻辑函数 --生命周期 call update
    private void Update()
    {
        // The checks run only every fifth frame, so starts and timeouts can lag by up to four
        // frames.
        if (Time.frameCount % 5 != 0)
        {
            return;
        }
        int length = mDelayEffect.Count;
        if (length > 0)
        {
            for (int i = length - 1; i >= 0; i--)
            {
                var item = mDelayEffect[i];
                if (item.mDelayTime <= Time.time)
                {
                    // The item is removed by reference before it is played. PlayUIEffect only
                    // appends to mCache, so the backward index into this list stays valid.
                    mDelayEffect.Remove(item);
                    PlayUIEffect(item);
                }
            }
        }

        length = mCache.Count;
        if (length > 0)
        {
            for (int i = length - 1; i >= 0; i--)
            {
                var item = mCache[i];
                // A duration of -1 means the effect stays until it is destroyed explicitly or by
                // ClearEffect.
                if (item.mDuration == -1)
                {
                    continue;
                }
                // With the earlier example, the item is pooled at the first checked frame after
                // Time.time passes 15.
                if (Time.time > item.mDestroyTime)
                {
                    mCache.Remove(item);
                    if (item.mSelf != null)
                    {
                        PutInPool(item.mEffectPath, item.mSelf);
                    }
                    ClearEffectItemData(item);
                }
            }
        }
    }
    #endregion
}
