/*
 * Owns the single Lua environment created in Awake and boots it through the global main function.
 * It then installs a loader that serves script text through the resource manager and caches it by
 * the script's bare name. It also keeps per-UI tables of script text, Lua tables and view
 * functions. OnUpdate ticks the environment and, on a fixed unscaled-time interval, can run Lua
 * profiling traces. LuaStart must run before RegistLuaCustomMsg, because both look up Lua globals
 * by name; a missing global comes back null and its Call then throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class LuaManager : MonoBehaviour
{
    private static LuaManager mInstance;

    /// <summary>
    /// When true, OnUpdate calls the Lua functions traceMemory and traceProfiler once per interval.
    /// </summary>
    private bool mShowLuaPofiler = false;
    private LuaEnv mLuaEnv = null;
    /// <summary>
    /// Seconds of unscaled time, so changing Time.timeScale does not stretch the interval.
    /// </summary>
    private float mGCInterval = 10f;
    private float mLastGCTime = 0;

    public static LuaManager Instance
    {
        get
        {
            return mInstance;
        }
    }

    private Dictionary<string, string> mUILua = new Dictionary<string, string>(); //缓存UILua：不能清除
    private Dictionary<string, LuaTable> mUITable = new Dictionary<string, LuaTable>();
    public Dictionary<string, LuaFunction> mUIViewFunction = new Dictionary<string, LuaFunction>();
    private LuaFunction luaDebug;

    public void Awake()
    {
        mInstance = this;
        mLuaEnv = new LuaEnv();
    }

    public void ExcuteLua(string lua)
    {
        if (mLuaEnv != null)
        {
            mLuaEnv.DoString(lua, "chunk", null);
        }
    }

    public void LuaStart()
    {
        if (mLuaEnv != null)
        {
            //需要先初始化lua全局环境
            ExcuteLua("require 'Lua/main'");

            LuaFunction main = GetGlobalLuaValue<LuaFunction>("main");
            main.Call();

            // The loader is added only after main has run, so the require above does not go
            // through LoadLuaFile, while the provider script run next and later requires can.
            mLuaEnv.AddLoader(LoadLuaFile);
            ExcuteLua(IResManager.Instance.LoadLua(LuaScriptName.CommonCustomProvider));
        }
    }

    public void RegistLuaCustomMsg()
    {
        LuaFunction init_managers = GetGlobalLuaValue<LuaFunction>("init_managers");
        init_managers.Call();

        LuaFunction register_callback = GetGlobalLuaValue<LuaFunction>("register_callback");
        register_callback.Call();
    }

    public void UnRegistLuaCustomMsg()
    {
        LuaFunction uninit_managers = GetGlobalLuaValue<LuaFunction>("uninit_managers");
        uninit_managers.Call();

        LuaFunction unregister_callback = GetGlobalLuaValue<LuaFunction>("unregister_callback");
        unregister_callback.Call();
    }

    public LuaEnv Lua
    {
        get { return mLuaEnv; }
    }

    public void OnUpdate()
    {
        if (mLuaEnv != null)
        {
            mLuaEnv.Tick();

            // With an interval of 10, a last mark of 5.0 and a current time of 15.2, the
            // difference of 10.2 passes the check. No collection is triggered here; the mark
            // resets even when profiling is off.
            if (Time.unscaledTime - mLastGCTime > mGCInterval)
            {
                if (mShowLuaPofiler)
                {
                    LuaFunction traceMemory = GetGlobalLuaValue<LuaFunction>("traceMemory");
                    traceMemory.Call();

                    LuaFunction traceProfiler = GetGlobalLuaValue<LuaFunction>("traceProfiler");
                    traceProfiler.Call();
                }
                mLastGCTime = Time.unscaledTime;
            }
        }
    }

    //ui lua管理
    public bool HasUILua(string uiName)
    {
        if (mUILua.ContainsKey(uiName)) return true;
        return false;
    }
    
    /// <summary>
    /// A miss loads the script through the resource manager and caches it, so later calls return
    /// the stored text without loading again.
    /// </summary>
    public string GetUILua(string uiName)
    {
        AddLuaScript(uiName);
        return mUILua[uiName];
    }

    /// <summary>
    /// The first stored script for a name wins, and later ones are ignored.
    /// </summary>
    private void SetUILua(string uiName, string script)
    {
        if (!HasUILua(uiName))
        {
            mUILua[uiName] = script;
        }
    }

    public void AddLuaScript(string key)
    {
        if (HasUILua(key))
            return;

        string script = IResManager.Instance.LoadLua(key);
        SetUILua(key, script);
    }

    /// <summary>
    /// Like the other maps, the first table for a name is kept; to replace it, call RemoveUITable
    /// first.
    /// </summary>
    public void AddUITable(string uiName, LuaTable table)
    {
        if (!mUITable.ContainsKey(uiName))
        {
            mUITable[uiName] = table;
        }
    }

    public void AddLuaFunction(string uiName, LuaFunction uiFunc)
    {
        if (!mUIViewFunction.ContainsKey(uiName))
        {
            mUIViewFunction[uiName] = uiFunc;
        }
    }

    public void RemoveLuaFunction(string uiName)
    {
        if (mUIViewFunction.ContainsKey(uiName))
            mUIViewFunction.Remove(uiName);
    }

    public LuaFunction GetLuaFunction(string uiName)
    {
        if (mUIViewFunction.ContainsKey(uiName))
            return mUIViewFunction[uiName];

        return null;
    }

    public void RemoveUITable(string uiName)
    {
        if (mUITable.ContainsKey(uiName))
            mUITable.Remove(uiName);
    }

    public bool HasUITable(string uiName)
    {
        if (mUITable.ContainsKey(uiName)) return true;
        return false;
    }

    public T GetGlobalLuaValue<T>(string key)
    {
        return mLuaEnv.Global.Get<T>(key);
    }

    /// <summary>
    /// An unregistered panel yields default(T), for example null for a LuaFunction.
    /// </summary>
    public T GetPanelLuaValue<T>(string panelName, string key)
    {
        if (mUITable.ContainsKey(panelName))
        {
            return mUITable[panelName].Get<T>(key);
        }
        return default(T);
    }

    /// <summary>
    /// Only runs if a global setfenv exists; otherwise the call is skipped without error.
    /// </summary>
    public void Setfenv(LuaFunction lfunc, LuaTable ltable)
    {
        LuaFunction setfenv = this.GetGlobalLuaValue<LuaFunction>("setfenv");
        if (setfenv != null)
        {
            setfenv.Call(lfunc, ltable);
        }
    }

    byte[] LoadLuaFile(ref string filename)
    {
        if (!GlobalData.mDebug)
        {
            // Keeps the text after the last slash, so "a/b/c" becomes "c"; a name with no slash
            // gives index -1 and keeps the whole name.
            int scriptInt = filename.LastIndexOf('/');
            string script = filename.Substring(scriptInt + 1);

            string lua = GetUILua(script);
            return System.Text.Encoding.UTF8.GetBytes(lua);
        }
        // Returning null in debug mode tells xLua this loader has no file, so other loaders are
        // tried.
        return null;
    }
}
