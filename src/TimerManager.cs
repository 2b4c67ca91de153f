/*
 * Runs keyed timers on Time.realtimeSinceStartup, so game time scaling does not slow them. Add
 * calls only stage a timer in mTimeAddKeys, and removals only queue a key in mTimeRemoveKeys.
 * OnUpdate, driven by outside code, first applies queued removals, then merges pending timers,
 * then walks mTimerDic and fires the due ones. Because of this staging, callbacks that add or
 * remove timers never change mTimerDic while it is being enumerated. Once and Repeat timers call
 * mCb or mLuaCb, and Delay timers call a count callback every update with the remaining seconds,
 * then once more with zero.
 */
using XLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;

[Hotfix]
[LuaCallCSharp]
public class TimerManager : MonoBehaviour
{
    public enum TimerType
    {
        TimerType_Once = 1,
        TimerType_Repeat = 2,
        TimerType_Delay = 3
    }

    [Hotfix]
    [LuaCallCSharp]
    public class Timer
    {
        public TimerType mType;         //定时器类型  
        public float mTimerDuring;      //定时器的时长  
        /// <summary>
        /// Absolute deadline in realtimeSinceStartup seconds; repeat timers move it forward after
        /// each firing.
        /// </summary>
        public float mEndTime; 
        public int mCount;              //定时器调用回调的次数，如果为-1，则定时器无限重复调用回调 
        public TimerCallback mCb;       //回调函数  
        public LuaTimerCallback mLuaCb;
        public TimerCountCallback mCountCb;
        public LuaTimerCountCallback mLuaCountCb;
        /// <summary>
        /// Chooses between the Lua callback and argument fields and the C# ones.
        /// </summary>
        public bool luaUse;
        public object[] mArgs;  //回调函数参数  
        public object mLuaArg;
    }

    private List<string> mTimeRemoveKeys = new List<string>();
    /// <summary>
    /// Timers waiting for the next OnUpdate; a key already waiting here is not replaced, so the
    /// first add wins.
    /// </summary>
    private Dictionary<string, Timer> mTimeAddKeys = new Dictionary<string, Timer>();  
    private Dictionary<string, Timer> mTimerDic = new Dictionary<string, Timer>();  

    
    private static TimerManager _Instance = null;
    public static TimerManager Instance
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

    //add timers
    public void AddDelayTimer(string timerKey, float timerDuring, TimerCountCallback cb, object[] args = null)
    {
        Timer timer = new Timer();
         timer.mType = TimerType.TimerType_Delay;
         timer.mTimerDuring = timerDuring;
         timer.mEndTime = Time.realtimeSinceStartup + timerDuring;
         timer.mCount = 1;
         timer.mCountCb = cb;
        timer.luaUse = false;
         timer.mArgs = args;
        RealAddTimer(timerKey, timer);
    }

    public void AddLuaDelayTimer(string timerKey, float timerDuring, LuaTimerCountCallback cb, object args = null)
    {
        Timer timer = new Timer();
        timer.mType = TimerType.TimerType_Delay;
        timer.mTimerDuring = timerDuring;
        timer.mEndTime = Time.realtimeSinceStartup + timerDuring;
        timer.mCount = 1;
        timer.mLuaCountCb = cb;
        timer.luaUse = true;
        timer.mLuaArg = args;
        RealAddTimer(timerKey, timer);
    }

    public void AddOnceTimer(string timerKey, float timerDuring, TimerCallback cb, params object[] args)
    {
        Timer timer = new Timer();
        timer.mType = TimerType.TimerType_Once;
        timer.mTimerDuring = timerDuring;
        timer.mEndTime = Time.realtimeSinceStartup + timerDuring;
        timer.mCount = 1;
        timer.mCb = cb;
        timer.luaUse = false;
        timer.mArgs = args;
        RealAddTimer(timerKey, timer);
    }

    public void AddLuaOnceTimer(string timerKey, float timerDuring, LuaTimerCallback cb, object arg= null)
    {
        Timer timer = new Timer();
        timer.mType = TimerType.TimerType_Once;
        timer.mTimerDuring = timerDuring;
        timer.mEndTime = Time.realtimeSinceStartup + timerDuring;
        timer.mCount = 1;
        timer.mLuaCb = cb;
        timer.luaUse = true;
        timer.mLuaArg = arg;
        RealAddTimer(timerKey, timer);
    }

    private void RealAddTimer(string timerKey, Timer timer)
    {
        // Re-adding a key whose removal is queued, but which is not active yet, cancels that
        // removal.
        if (mTimeRemoveKeys.Contains(timerKey) && !mTimerDic.ContainsKey(timerKey))
        {
            mTimeRemoveKeys.Remove(timerKey);
        }

        if (mTimeAddKeys.ContainsKey(timerKey))
        {
            return;
        }
        mTimeAddKeys.Add(timerKey, timer);  
    }

    /// <summary>
    /// Same as AddRepeatTimer, with repeatCount used as the firing count.
    /// </summary>
    public void AddCountDownTimer(string timerKey, float timerDuring,int repeatCount,TimerCallback cb, object[] args = null)
    {
        AddRepeatTimer(timerKey, timerDuring, repeatCount, cb, args);
    }

    public void AddRepeatTimer( string timerKey, float timerDuring,int count,TimerCallback cb, params object[] args)
    {
        Timer timer = new Timer(); 
        timer.mType = TimerType.TimerType_Repeat; 
        timer.mTimerDuring = timerDuring;
        timer.mEndTime = Time.realtimeSinceStartup + timerDuring;
        // -1 repeats forever; any other value fires at least once, because the counter is checked
        // only after firing, so 0 behaves like 1.
        timer.mCount = count;
        timer.luaUse = false;
        timer.mCb = cb; 
        timer.mArgs = args; 
        RealAddTimer(timerKey, timer); 
    }

    public void AddLuaRepeatTimer(string timerKey, float timerDuring, int count, LuaTimerCallback cb, object arg = null)
    {
        Timer timer = new Timer();
        timer.mType = TimerType.TimerType_Repeat;
        timer.mTimerDuring = timerDuring;
        timer.mEndTime = Time.realtimeSinceStartup + timerDuring;
        timer.mCount = count;
        timer.mLuaCb = cb;
        timer.luaUse = true;
        timer.mLuaArg = arg;
        RealAddTimer(timerKey, timer);
    }

    //get timer by key
    public Timer GetTimer(string timeKey)
    {
        // Looks only at active timers; a timer still in mTimeAddKeys gives null until the next
        // OnUpdate merges it.
        Timer pTimer = null;
        mTimerDic.TryGetValue(timeKey, out pTimer);
        return pTimer;
    }

    /// <summary>
    /// A pending timer counts as present, and an active one counts only while its removal is not
    /// queued.
    /// </summary>
    public bool HasTimer(string timeKey)
    {
        if (string.IsNullOrEmpty(timeKey))
            return false;

        if (mTimeAddKeys.ContainsKey(timeKey))
            return true;

        if (mTimerDic.ContainsKey(timeKey) && !mTimeRemoveKeys.Contains(timeKey))
            return true;

        return false;
    }

    public void RemoveTimer(string timerKey, bool immediately = false)
    {
        // immediately also drops a timer still waiting in mTimeAddKeys; otherwise the queued key
        // acts only on mTimerDic at the next OnUpdate, before pending timers merge.
        if (immediately && mTimeAddKeys.ContainsKey(timerKey))
        {
            mTimeAddKeys.Remove(timerKey);
        }

        if (mTimeRemoveKeys.Contains(timerKey))
        {
            return;
        }
        mTimeRemoveKeys.Add(timerKey);
        // Clearing mCb and mLuaCb matters when this runs inside a callback during OnUpdate's loop:
        // if the entry is reached later in that same pass, it finds null callbacks and fires
        // nothing.
        Timer t = GetTimer(timerKey);
        if(t!=null)
        {
            t.mCb = null;
            t.mLuaCb = null;
        }
    }

    /// <summary>
    /// Matches by substring anywhere in the key, not only at the start: "boss" selects both
    /// "boss_1" and "worldboss". Keys are gathered from active and pending timers.
    /// </summary>
    public void RemoveTimerByPrefix(string timerKey)
    {
        List<string> removelist = new List<string>();
        foreach (KeyValuePair<string, Timer> cur in mTimerDic)
        {
            if (cur.Key.Contains(timerKey))
            {
                if (removelist.Contains(cur.Key))
                    continue;
                removelist.Add(cur.Key);
            }
        }
        foreach (KeyValuePair<string, Timer> cur in mTimeAddKeys)
        {
            if (cur.Key.Contains(timerKey))
            {
                if (removelist.Contains(cur.Key))
                    continue;
                removelist.Add(cur.Key);
            }
        }
        mTimeRemoveKeys.AddRange(removelist);

        for(int i = 0;i<removelist.Count;i++)
        {
            Timer t = GetTimer(removelist[i]);
            if (t != null)
            {
                t.mCb = null;
                t.mLuaCb = null;
            }
        }
    }

    /// <summary>
    /// Only keys already in mTimerDic are queued; timers still in mTimeAddKeys are left there.
    /// </summary>
    public void ClearTimers()
    {
        List<string> keys = new List<string>();
        foreach (KeyValuePair<string, Timer> cur in mTimerDic)
        {
            keys.Add(cur.Key);
        }
        for(int i=0;i<keys.Count;i++)
        {
            RemoveTimer(keys[i]);
        }
    }
    //Update
    public void OnUpdate()
    {
        // Walks backwards while removing; each iteration removes one non-empty key, so the index
        // stays within the shrinking list.
        for (int i = mTimeRemoveKeys.Count -1; i>=0; i--)
        {
            string tempKey = mTimeRemoveKeys[i];
            // Empty keys are never removed and stay in the list.
            if (string.IsNullOrEmpty(tempKey))
            {
                continue;
            }
            mTimeRemoveKeys.Remove(tempKey);
            mTimerDic.Remove(tempKey);
        }
        //添加  
        foreach (KeyValuePair<string, Timer> cur in mTimeAddKeys)
        {
            // An active timer under the same key wins, and the pending one is discarded.
            if (!mTimerDic.ContainsKey(cur.Key))
            {
                mTimerDic.Add(cur.Key, cur.Value);
            }
        }
        mTimeAddKeys.Clear();
        if (null == mTimerDic || mTimerDic.Count < 1)
        {
            return;
        }
        //遍历定时器队合  
         foreach (KeyValuePair<string, Timer> cur in mTimerDic)
         {
            string key = cur.Key;  
            Timer p = cur.Value;
            if (null == p)
            {
                continue;
            }
            // A Delay timer that is not yet due reports its remaining time every update: with a
            // deadline of 12.0 and a current time of 10.456, it passes 1.54.
            if (Time.realtimeSinceStartup < p.mEndTime)
            {
                if (p.mType == TimerType.TimerType_Delay)
                {
                    DelayCallBackOperate(p, p.mEndTime - Time.realtimeSinceStartup);
                }
                continue;
            }

            switch (p.mType)
            {
                case TimerType.TimerType_Once:
                    if (false == p.luaUse)
                    {
                        if (null != p.mCb)
                        {
                            p.mCb(p.mArgs);
                        }
                    }
                    else
                    {
                        if (null != p.mLuaCb)
                        {
                            p.mLuaCb(p.mLuaArg);
                        }
                    }
                    // Clearing the local does not touch the dictionary; the queued key removes the
                    // entry at the start of the next OnUpdate.
                    p = null;
                    mTimeRemoveKeys.Add(key);
                    break;
                case TimerType.TimerType_Repeat:
                    if (false == p.luaUse)
                    {
                        if (null != p.mCb)
                        {
                            p.mCb(p.mArgs);
                        }
                    }
                    else
                    {
                        if (null != p.mLuaCb)
                        {
                            p.mLuaCb(p.mLuaArg);
                        }
                    }
                    // With a count of 2, the first firing leaves 1 and re-arms, and the second
                    // leaves 0 and queues removal.
                    if (-1 != p.mCount)
                    {
                        if (--p.mCount < 1)
                        {
                            p = null;
                            mTimeRemoveKeys.Add(key);
                            break;
                        }
                    }
                    // Re-armed from the current time rather than from the old deadline, so a late
                    // frame pushes all later firings back.
                    p.mEndTime = Time.realtimeSinceStartup + p.mTimerDuring;
                    break;
                case TimerType.TimerType_Delay:
                    // The final call reports zero remaining seconds, after which the timer is
                    // dropped.
                    DelayCallBackOperate(p,0);
                    p = null;
                    mTimeRemoveKeys.Add(key);
                    break;
                default:
                    break;
                 }
         }
    }

    /// <summary>
    /// Rounds the remaining time to two decimals before handing it to the C# or Lua count callback,
    /// chosen by luaUse.
    /// </summary>
    private void DelayCallBackOperate(Timer timer,float endTime)
    {
        if (!timer.luaUse)
        {
            if (timer.mArgs != null)
            {
                timer.mCountCb((float)Math.Round(endTime, 2), timer.mArgs);
            }
            else
            {
                timer.mCountCb((float)Math.Round(endTime, 2),null);
            }
        }
        else
        {
            if (timer.mLuaArg != null)
            {
                timer.mLuaCountCb((float)Math.Round(endTime, 2), timer.mLuaArg);
            }
            else
            {
                timer.mLuaCountCb((float)Math.Round(endTime, 2), null);
            }
        }
    }

    /// <summary>
    /// Meant to be used as a timer callback that resets GameTools.TimeScale to 1 and then removes
    /// the timer named by args[0], so the timer must pass its own key as the first argument, for
    /// example AddOnceTimer("k", 2f, OnAnimatorTimeScaleCallback, "k").
    /// </summary>
    public void OnAnimatorTimeScaleCallback(params object[] args)
    {
        GameTools.TimeScale = 1.0f;
        string key = (string)args[0];
        TimerManager.Instance.RemoveTimer(key);
    }

}
