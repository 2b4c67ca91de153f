/*
 * Base for loading steps that LoadingManager ticks until LoadComplete; YieldReturn(t) clears
 * Excute and OnUpdate sets it again once accumulated frame time exceeds t.
 */
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ILoadingBase
{
    public bool LoadComplete = false;
    public float mTime = 0;
    public bool Excute = true;
    private float stopTime = 0;

    public ILoadingBase()
    {
        Excute = true;
    }

    public virtual void Init()
    {
    }

    public virtual void OnUpdate()
    {
        mTime += Time.deltaTime;

        // Strictly greater, so YieldReturn(0) resumes on the first update with positive deltaTime.
        if (mTime > stopTime)
        {
            Excute = true;
        }
    }

    public virtual void YieldReturn(float t)
    {
        stopTime = t;
        mTime = 0;
        Excute = false;
    }

    public virtual void Destroy()
    {

    }
}
