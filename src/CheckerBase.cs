/*
 * Base for the scene checkers. A checker starts paused; Play unpauses it, Stop pauses it, and the
 * externally driven OnTick calls OnUpdate only while it is unpaused. Subclasses override OnUpdate,
 * Play, Stop and SendMessage to add their own behaviour.
 */
using XLua;

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class CheckerBase
{
    /// <summary>
    /// 是否暂停检测
    /// </summary>
    bool mPause = true;

    /// <summary>
    /// 检测器名称
    /// </summary>
    string mCheckerName;

    public bool Pause
    {
        get
        {
            return mPause;
        }
        set
        {
            mPause = value;
        }
    }

    public string Name
    {
        get
        {
            return mCheckerName;
        }
        set
        {
            mCheckerName = value;
        }
    }

    /// <summary>
    /// Expected to be called every frame by the owner; calls OnUpdate only while unpaused.
    /// </summary>
    public void OnTick()
    {
        if (!Pause)
        {
            OnUpdate();
        }
    }

    /// <summary>
    /// The base ignores sceneID and only unpauses; overrides call it first and then load their
    /// scene data.
    /// </summary>
    public virtual void Play(int sceneID)
    {
        Pause = false;
    }

    public virtual void Stop()
    {
        Pause = true;
    }

    protected virtual void OnUpdate()
    {
    }

    public virtual void SendMessage(string data)
    {
    }
}
