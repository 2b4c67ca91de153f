/*
 * Runs registered config-loading actions one per timer tick instead of all at once. Register
 * queues an action and starts the shared LoadConfigByFrame repeat timer if it is not running.
 * LoadConfigByFrameCB calls the action at index and advances, and once every queued action has run
 * it resets index, stops the timer and invokes the completion callback.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class ConfigManager : MonoBehaviour
    {
        private List<System.Action> mConfigLoadList = new List<System.Action>();
        private int index;
        private static ConfigManager _Instance = null;

        public static ConfigManager Instance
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

        public void Clear()
        {
            mConfigLoadList.Clear();
            index = 0;
            TimerManager.Instance.RemoveTimer("LoadConfigByFrame", false);
        }

        public void Register(Action action, LoadAllConfigComplete lc = null)
        {
        if ( mConfigLoadList.Contains(action))
        {
            return;
        }
			mConfigLoadList.Add(action);
			if (!TimerManager.Instance.HasTimer ("LoadConfigByFrame")) {
				// The completion callback is captured only when the timer is created, so an lc
				// passed while loading is already running is ignored.
				TimerManager.Instance.AddRepeatTimer("LoadConfigByFrame", 0f, -1, new TimerCallback(LoadConfigByFrameCB), new object[] { lc });
			}
    }

        private void LoadConfigByFrameCB(object[] args)
        {
            
            if (index >= mConfigLoadList.Count)
            {
                
                // The list is kept, so a later Register restarts from index 0 and runs the earlier
                // actions again too.
                index = 0;
                TimerManager.Instance.RemoveTimer("LoadConfigByFrame", false);
                if (args == null)
                {
                    return;
                }

                LoadAllConfigComplete lc = args[0] as LoadAllConfigComplete;
                if (lc != null)
                {
                    lc();
                }
            }
            else
            {

                mConfigLoadList[index]();
                index++;
            }
        }
    }
