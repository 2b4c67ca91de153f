using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs queued calls on a later frame: Push queues a call with its argument, Play waits
/// WaitFrame frames and then runs the queue in order. Operators are pooled: Retrieve takes one,
/// Release stops it and returns it.
/// </summary>
public class AsyncOperator
{
    static Stack<AsyncOperator> sPool = new Stack<AsyncOperator>();

    /// <summary>
    /// Frames to wait after Play before the calls run; the calls never run inside Play, so 0
    /// waits one frame like 1.
    /// </summary>
    public int WaitFrame;

    private List<Action<object>> mCalls = new List<Action<object>>();
    private List<object> mArgs = new List<object>();
    private Coroutine mRunning;
    // Bumped on Release, so a run started before it does nothing afterwards.
    private int mVersion;

    public static AsyncOperator Retrieve()
    {
        return sPool.Count > 0 ? sPool.Pop() : new AsyncOperator();
    }

    public void Push(Action<object> call, object args)
    {
        if (call == null)
            return;
        mCalls.Add(call);
        mArgs.Add(args);
    }

    /// <summary>
    /// Runs on the resource service, which lives as long as the game.
    /// </summary>
    public void Play()
    {
        if (mCalls.Count == 0 || mRunning != null || IResManager.Instance == null)
            return;
        mRunning = IResManager.Instance.StartCoroutine(Run(mVersion));
    }

    IEnumerator Run(int version)
    {
        int frames = WaitFrame;
        do
        {
            yield return null;
        } while (--frames > 0);
        if (version != mVersion)
            yield break;
        mRunning = null;
        List<Action<object>> calls = new List<Action<object>>(mCalls);
        List<object> args = new List<object>(mArgs);
        mCalls.Clear();
        mArgs.Clear();
        for (int i = 0; i < calls.Count; i++)
            calls[i](args[i]);
    }

    public void Release()
    {
        if (mRunning != null && IResManager.Instance != null)
            IResManager.Instance.StopCoroutine(mRunning);
        mRunning = null;
        mVersion++;
        mCalls.Clear();
        mArgs.Clear();
        WaitFrame = 0;
        sPool.Push(this);
    }
}
