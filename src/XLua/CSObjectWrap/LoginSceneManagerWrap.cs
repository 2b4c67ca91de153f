/*
 * Binds LoginSceneManager into Lua. The object metatable gets five parameterless instance methods.
 * The class table gets a constructor, the Instance getter and a static openRoleLogin with getter
 * and setter. Method callbacks take self from slot 1, call through, and push a boolean or number
 * result where the method has one. openRoleLogin itself reads and writes GlobalSettings.RoleLogin
 * in Lua, so its accessors go from Lua into C# and back.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class LoginSceneManagerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LoginSceneManager);

            Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "ResLoaded", _m_ResLoaded);
            Utils.RegisterFunc(L, -3, "PreLoadProgress", _m_PreLoadProgress);
            Utils.RegisterFunc(L, -3, "PreLoadRes", _m_PreLoadRes);
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            Utils.RegisterFunc(L, -3, "UnLoad", _m_UnLoad);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class side has a getter-only Instance and an openRoleLogin with both getter and
            // setter, which gives the counts 2 and 1.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 1);
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, -2, "openRoleLogin", _g_get_openRoleLogin);
            Utils.RegisterFunc(L, -1, "openRoleLogin", _s_set_openRoleLogin);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (Lua.lua_gettop(L) == 1)
                {
                    // The object is constructed with new, not fetched through the Instance
                    // property.
                    translator.Push(L, new LoginSceneManager());
                    return 1;
                }
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return Lua.luaL_error(L, "invalid arguments to LoginSceneManager constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_ResLoaded(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginSceneManager self = (LoginSceneManager)translator.FastGetCSObj(L, 1);
                // ResLoaded's result goes back to Lua as a boolean, so the callback returns one
                // value.
                Lua.lua_pushboolean(L, self.ResLoaded());
                return 1;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_PreLoadProgress(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginSceneManager self = (LoginSceneManager)translator.FastGetCSObj(L, 1);
                // The float progress is pushed as a Lua number.
                Lua.lua_pushnumber(L, self.PreLoadProgress());
                return 1;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_PreLoadRes(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginSceneManager self = (LoginSceneManager)translator.FastGetCSObj(L, 1);
                self.PreLoadRes();
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginSceneManager self = (LoginSceneManager)translator.FastGetCSObj(L, 1);
                // Init starts an asynchronous scene load and returns at once, and the completion
                // work runs later from its callback.
                self.Init();
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_UnLoad(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginSceneManager self = (LoginSceneManager)translator.FastGetCSObj(L, 1);
                // UnLoad only schedules the cleanup coroutine, so Lua regains control before
                // resources are released.
                self.UnLoad();
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The shared object comes from the Singleton base class's Instance.
                translator.Push(L, LoginSceneManager.Instance);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _g_get_openRoleLogin(IntPtr L)
        {
            try
            {
                // This static getter reads nothing from the stack, and the C# property fetches the
                // value from Lua globals.
                Lua.lua_pushboolean(L, LoginSceneManager.openRoleLogin);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _s_set_openRoleLogin(IntPtr L)
        {
            try
            {
                // A static setter has no self, so the new value sits in slot 1. Lua truthiness
                // applies, so any value other than nil or false stores true.
                LoginSceneManager.openRoleLogin = Lua.lua_toboolean(L, 1);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
