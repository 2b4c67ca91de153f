/*
 * Pools plain GameObjects as children of this component, each wrapped in a VisualObject that
 * carries a fixed integer index. Start builds 300 inactive objects indexed from 1.
 * CreateVisualObject hands out the first inactive one and activates it, and DeleteVisualObject
 * returns one by index. A second list, mClictCreatVisualObjects, holds separately added objects
 * whose GameObjects DeleteVisualObject destroys instead of recycling.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class VisualObject
{
    public GameObject mVisualObject;
    public int mIndex;
    /// <summary>
    /// Active state is the GameObject's own activeSelf, so mVisualObject must be non-null for
    /// either accessor.
    /// </summary>
    public bool mActive
    {
        get
        {
            return mVisualObject.activeSelf;
        }
        set {
            mVisualObject.SetActive(value); }
    }
}


[LuaCallCSharp]
[Hotfix]
public class VisualObjectManager : MonoBehaviour
{
    //当前索引
    private int mIndex = 1;
    //游戏物过场景不销毁队列
    private List<VisualObject> mVisualObjects = new List<VisualObject>();
    /// <summary>
    /// Filled outside this class. DeleteVisualObject searches it before the pool.
    /// </summary>
    public List<VisualObject> mClictCreatVisualObjects = new List<VisualObject>();
    /// <summary>
    /// Pool size is fixed at startup from this value.
    /// </summary>
    private int mTotalCount = 300;//赋值也要修改
    private static VisualObjectManager _Instance = null;
    /// <summary>
    /// Set in Awake, so it is null until an instance has awoken, and the last instance to awake
    /// wins.
    /// </summary>
    public static VisualObjectManager Instance
    {
        get
        {
            return _Instance;
        }
    }

    void Awake()
    {
        _Instance = this;
    }

    void Start()
    {
        for (int i = 0; i < mTotalCount; i++)
        {
            VisualObject obj = new VisualObject();
            // Each object is named after its index, starting at 1, and the index keeps counting
            // across the loop.
            obj.mVisualObject = new GameObject(GameTools.Int2String(mIndex));//实例化游戏物体
            obj.mVisualObject.transform.SetParent(this.transform); //设置父物体
            obj.mIndex = mIndex;
            obj.mActive = false ;
            mVisualObjects.Add(obj);
            mIndex++;
        }
    }

    //创建特效
    public VisualObject CreateVisualObject(Vector3 vec,Quaternion orient)
    {
        VisualObject visualObject = null;

        // Takes the first inactive entry. It returns null when all 300 are active or after
        // ClearVisualObject has emptied the list.
        for (int i = 0; i < mVisualObjects.Count; i++)
        {
            VisualObject obj = mVisualObjects[i];
            if (obj == null) { continue; }
            if (obj.mActive) { continue; }

            visualObject = obj;
            break;
        }


        // Activation marks the object as taken, so the next call skips it.
        if(visualObject != null)
        {
            visualObject.mActive = true;
        }

        return visualObject;
    }

    public VisualObject FindVisualObject(int index)
    {
        if (mVisualObjects == null) { return null; }
        int Count = mVisualObjects.Count;
        if (Count < 1) { return null; }
        VisualObject newVisual = null;
        for (int i = 0; i < Count; i++)
        {
            newVisual = mVisualObjects[i];
            if (newVisual == null) { continue; }
            // Linear search by index, not by list position.
            if (newVisual.mIndex == index) { return newVisual; }
        }
        return null;
    }

    public void DeleteVisualObject(int index)
    {
        if (mVisualObjects == null) { return; }
        int Count = mVisualObjects.Count;
        if (Count < 1) { return; }
        int clicCount = mClictCreatVisualObjects.Count;
        VisualObject newVisual = null;
        for (int i = 0; i < clicCount; i++)
        {
            newVisual = mClictCreatVisualObjects[i];
            if (newVisual == null) { continue; }
            // A match here destroys the GameObject and returns. Its entry stays in the list with a
            // destroyed object, and the pool is not searched.
            if (newVisual.mIndex == index) {
                if (newVisual.mVisualObject != null)
                {
                    //特效和人
                    newVisual.mActive = false;
                    //特效和人
                    GameObject.DestroyImmediate(newVisual.mVisualObject);
                }
                return;
            }
        } 
        for (int i = 0; i < Count; i++)
        {
            newVisual = mVisualObjects[i];
            if (newVisual == null) { continue; }
            if (newVisual.mIndex == index) {
                // Pooled objects keep their GameObject: only the IUnitObject component is removed,
                // and deactivation returns the object to the pool.
                IUnitObject UO = newVisual.mVisualObject.GetComponent<IUnitObject>();
                if (UO != null)
                {
                    GameObject.DestroyImmediate(UO);
                    UO = null;
                }
                newVisual.mActive = false;
                return; }
        }
    }

    public void ClearVisualObject()
    {
        if (mVisualObjects == null) { return; }
        int Count = mVisualObjects.Count;
        if (Count < 1) { return; }
        VisualObject newVisual = null;
        for (int i = 0; i < Count; i++)
        {
            newVisual = mVisualObjects[i];
            if (newVisual == null) { continue; }
            // Destroy is deferred, while SetActive acts at once. The cleared list leaves the pool
            // empty, because Start does not run again.
            GameObject.Destroy(newVisual.mVisualObject);
            newVisual.mActive = false;
            newVisual.mVisualObject = null;
            newVisual.mIndex = 0;
        }
        mVisualObjects.Clear();
    }
}
