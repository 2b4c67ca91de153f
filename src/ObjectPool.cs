/*
 * Recycles instances through a queue. OnUseObjectStatus is called with true on each take and false
 * on each return. Release hands only the queued instances to OnDestroyObject.
 */
using System;
using System.Collections.Generic;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class ObjectPool<T>
{
    public delegate T CreateNewFunc();
    public delegate void DestoryObjFunc(T inst);
    public delegate void UseStatusFunc(T inst, bool outThePool);

    public CreateNewFunc OnCreateNewObject;
    public UseStatusFunc OnUseObjectStatus = null;
    public DestoryObjFunc OnDestroyObject = null;

    Queue<T> cacheInst = new Queue<T>();

    public T GetCacheInstance()
    {
        T inst = default(T);
        if (cacheInst.Count > 0)
        { 
            inst = cacheInst.Dequeue();
        } else {
            // OnCreateNewObject has no null check, so it must be set before the queue first runs
            // empty.
            inst = OnCreateNewObject();
        }

        if (OnUseObjectStatus != null)
        {
            OnUseObjectStatus(inst, true);
        }
        return inst;
    }

    public T CreateNewInstance()
    {
        T inst = default(T);
        // Builds a fresh instance without touching the queue or calling OnUseObjectStatus.
        inst = OnCreateNewObject();
        return inst;
    }

    public void FreeCacheInstance(T inst)
    {
        if (OnUseObjectStatus != null)
        {
            OnUseObjectStatus(inst, false);
        }
        // This check keeps a double free from queuing one instance twice, though the status
        // callback has already fired by this point.
        if (!cacheInst.Contains(inst))
        {
            cacheInst.Enqueue(inst);
        }
    }

    public void Release()
    {
        foreach(var v in cacheInst )
        {
            if (OnDestroyObject != null)
            {
                OnDestroyObject(v);
            }
        }
        cacheInst.Clear();
    }
}
