/*
 * Routes string-keyed events to lists of listeners. AddEventListener appends a delegate under a
 * message name, DispatchEvent calls that name's delegates in the order they were added, and
 * RemoveEventListener takes one out. The listener table is created in Awake, dropped by Destroy
 * and recreated on the next add.
 */
using UnityEngine;
using System.Collections.Generic;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ClientEventManager : MonoBehaviour {
    private Dictionary<string,List<ObjectDelegate>> mListeners = null;
    private static ClientEventManager _Instance = null;


    public static ClientEventManager Instance 
    {
        get
        {
            return _Instance;
        }
    }
	// Use this for initialization
	void Awake () 
    {
        _Instance = this;
        mListeners = new Dictionary<string, List<ObjectDelegate>>();
	}

    /// <summary>
    /// Add an event listener
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="listener"></param>
    public void AddEventListener(string msg, ObjectDelegate listener)
    {
        if (string.IsNullOrEmpty(msg))
        {
            LogManager.Instance.LogError("AddEventListener string.IsNullOrEmpty(msg)");
            return;
        }

        if (null == mListeners)
        {
            mListeners = new Dictionary<string, List<ObjectDelegate>>();
        }

        // Duplicates are not checked, so adding the same delegate twice makes it run twice per
        // dispatch.
        if (!mListeners.ContainsKey(msg))
        {
            List<ObjectDelegate> listenersList = new List<ObjectDelegate>();
            listenersList.Add(listener);
            mListeners[msg] = listenersList;
        }
        else
        {
            mListeners[msg].Add(listener);
        }
    }

    /// <summary>
    /// Remove an event listener
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="listener"></param>
    public void RemoveEventListener(string msg, ObjectDelegate listener)
    {
        if (string.IsNullOrEmpty(msg))
        {
            LogManager.Instance.LogError("RemoveEventListener string.IsNullOrEmpty(msg)");
            return;
        }

        if (null == mListeners)
        {
            return;
        }

        if (!mListeners.ContainsKey(msg))
        {
            return;
        }

        List<ObjectDelegate> actionList = mListeners[msg];
        // List.Remove takes out only the first matching entry, so a delegate added twice needs two
        // removals.
        if (actionList.Contains(listener))
        {
            actionList.Remove(listener);
        }
    }

    /// <summary>
    /// Dispatch an event
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="e">null when the event carries no argument</param>
    public void DispatchEvent(string msg, object e = null)
    {
        // Dispatching after Destroy, or for a name with no listeners, does nothing.
        if (null == mListeners)
        {
            return;
        }

        if (!mListeners.ContainsKey(msg))
        {
            return;
        }

        List<ObjectDelegate> actionList = mListeners[msg];
        int i = 0;
        // Count is read on every pass, so a listener added during the dispatch is also called;
        // removing an earlier entry during it shifts the list and the following listener is
        // skipped.
        for (i = 0; i < actionList.Count; i++)
        {
            ObjectDelegate func = actionList[i];
            // AddEventListener does not reject null delegates, so they are skipped here.
            if (null == func)
            {
                continue;
            }

            func( e);
        }
    }

    /// <summary>
    /// Dispatch an event carrying two values; the listeners receive them as one object[] in order.
    /// </summary>
    public void DispatchEvent(string msg, object e1, object e2)
    {
        DispatchEvent(msg, new object[] { e1, e2 });
    }

    public void Destroy()
    {
        if (null != mListeners)
        {
            mListeners.Clear();
            mListeners = null;
        }
    }
}
