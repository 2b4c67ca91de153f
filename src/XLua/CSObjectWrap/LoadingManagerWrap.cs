/*
 * Exposes LoadingManager to Lua. __Register builds the instance tables, which hold two methods and
 * seven properties, each property with both a getter and a setter. It also builds a class table
 * with a constructor and a static Instance getter. Every callback finds the translator tied to L,
 * reads the target object from stack slot 1 and any argument from slot 2, and calls straight into
 * LoadingManager. It tells Lua how many values it pushed: 1 for getters and the constructor, 0 for
 * methods and setters. Any C# exception thrown along the way becomes a Lua error whose message
 * starts with "c# exception:".
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Carries no fields; everything it does goes through the static __Register and the callbacks
    /// that method installs.
    /// </summary>
    public class LoadingManagerWrap
    {
        public LoadingManagerWrap() { }

        public static void __Register(System.IntPtr L)
        {
            // The translator found for L is needed here only to hand on to the registration
            // helpers.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(LoadingManager);
            // The last three numbers size the method, getter and setter tables and match the 2, 7
            // and 7 registrations that follow, so change them together when a member is added or
            // removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 7, 7);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdate", _m_OnUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadLevel", _m_LoadLevel);
            // Each property gets a getter here and a setter below under the same name, so Lua can
            // both read and assign it on an instance.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DisposingAB", _g_get_DisposingAB);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsLoading", _g_get_IsLoading);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Progress", _g_get_Progress);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LastSceneName", _g_get_LastSceneName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentSceneName", _g_get_CurrentSceneName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NextSceneName", _g_get_NextSceneName);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsLoadingLevel", _g_get_IsLoadingLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DisposingAB", _s_set_DisposingAB);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsLoading", _s_set_IsLoading);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Progress", _s_set_Progress);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LastSceneName", _s_set_LastSceneName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CurrentSceneName", _s_set_CurrentSceneName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NextSceneName", _s_set_NextSceneName);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsLoadingLevel", _s_set_IsLoadingLevel);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Installs the constructor callback on the class table; the counts leave room for the
            // single static getter, Instance, and no static setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Builds a LoadingManager with its parameterless constructor only when the stack holds
        /// exactly one value, which is what a Lua call with no arguments leaves. For example,
        /// LoadingManager() succeeds, while LoadingManager(1) leaves two values, skips the if, and
        /// ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    LoadingManager gen_ret = new LoadingManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                // An exception raised by the constructor itself is reported with its text
                // appended, apart from the bad-arguments case.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LoadingManager constructor!");
        }

        /// <summary>
        /// Forwards a call to OnUpdate on the instance in slot 1; nothing is pushed, so the Lua
        /// call returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The cast throws if slot 1 holds some other C# type, and a null here makes the
                // next call throw; both land in the catch below as a Lua error.
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.OnUpdate();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Like every instance callback here, this expects the object in slot 1, which Lua's colon
        /// syntax supplies, as in mgr:LoadLevel("x").
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_LoadLevel(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with lua_tostring, so a Lua number such as 3 reaches LoadLevel as
                // the text "3".
                string _levelName = LuaDLL.Lua.lua_tostring(L, 2);
                gen_to_be_invoked.LoadLevel(_levelName);
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        /// <summary>
        /// The static getter ignores the stack and pushes whatever LoadingManager.Instance returns
        /// at the moment of the read, so each read sees the current value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, LoadingManager.Instance);
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// Getters read only slot 1, push inside the try, and return 1 after the catch to tell Lua
        /// one value came back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DisposingAB(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.DisposingAB);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsLoading(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.IsLoading);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Progress(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // The float is widened to a Lua number, so a Progress of 0.1f reads in Lua as
                // 0.10000000149011612, not 0.1.
                LuaDLL.Lua.lua_pushnumber(L, gen_to_be_invoked.Progress);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LastSceneName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // The three scene-name getters differ only in which property they pass to
                // lua_pushstring.
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.LastSceneName);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurrentSceneName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.CurrentSceneName);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NextSceneName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.NextSceneName);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsLoadingLevel(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.IsLoadingLevel);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        /// <summary>
        /// Setters take the instance from slot 1 and the new value from slot 2, and return 0 values
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_DisposingAB(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules, where only nil and false are false, so
                // assigning 0 or "" from Lua sets DisposingAB to true.
                gen_to_be_invoked.DisposingAB = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsLoading(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IsLoading = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Progress(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // lua_tonumber yields a double that is narrowed here to float; a numeric string
                // such as "0.5" becomes 0.5, and a value Lua cannot convert arrives as 0.
                gen_to_be_invoked.Progress = (float)LuaDLL.Lua.lua_tonumber(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_LastSceneName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // The name is stored as read, with no check against CurrentSceneName or
                // NextSceneName, so Lua can set the three names independently.
                gen_to_be_invoked.LastSceneName = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CurrentSceneName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CurrentSceneName = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NextSceneName(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.NextSceneName = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsLoadingLevel(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoadingManager gen_to_be_invoked = (LoadingManager)translator.FastGetCSObj(L, 1);
                // The wrapper itself starts nothing; any effect beyond storing the value comes
                // only from the IsLoadingLevel setter on LoadingManager.
                gen_to_be_invoked.IsLoadingLevel = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
