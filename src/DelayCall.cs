using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Calls onTick with its arguments every time seconds while playing, the first call one interval
/// after Play. A looping DelayCall is ticked by the frame loop itself until Stop or Destroy; any
/// other is ticked by its owner calling OnUpdate each frame. isActivate starts it at once.
/// </summary>
[LuaCallCSharp]
public class DelayCall
{
    [CSharpCallLua]
    public delegate void OnTick(params object[] args);

    public OnTick onTick;

    private float mTime;
    private bool mLoop;
    private object[] mArgs;
    private bool mPlaying;
    private float mNextTime;

    private static List<DelayCall> sLooping = new List<DelayCall>();
    private static Driver sDriver;

    public DelayCall(OnTick onTick, float time, bool loop, bool isActivate = true, params object[] lst)
    {
        this.onTick = onTick;
        mTime = time;
        mLoop = loop;
        mArgs = lst;
        if (isActivate)
            Play();
    }

    public DelayCall(float time, bool loop, bool isActivate = true, params object[] lst)
        : this(null, time, loop, isActivate, lst)
    {
    }

    public void SetCall(OnTick call)
    {
        onTick = call;
    }

    public void Play()
    {
        mPlaying = true;
        mNextTime = Time.time + mTime;
        if (mLoop && !sLooping.Contains(this))
        {
            sLooping.Add(this);
            if (sDriver == null)
            {
                GameObject go = new GameObject("DelayCall");
                Object.DontDestroyOnLoad(go);
                sDriver = go.AddComponent<Driver>();
            }
        }
    }

    public void Stop()
    {
        mPlaying = false;
        sLooping.Remove(this);
    }

    public void Destroy()
    {
        Stop();
        onTick = null;
        mArgs = null;
    }

    public void OnUpdate()
    {
        if (!mPlaying || Time.time < mNextTime)
            return;
        mNextTime = Time.time + mTime;
        if (onTick != null)
            onTick(mArgs);
    }

    private class Driver : MonoBehaviour
    {
        void Update()
        {
            DelayCall[] calls = sLooping.ToArray();
            for (int i = 0; i < calls.Length; i++)
                calls[i].OnUpdate();
        }
    }
}
