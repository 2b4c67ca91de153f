/*
 * Binds LoginManager into Lua through xLua. The object metatable gets five request methods plus a
 * DefaultLogin getter and setter, and the class table gets a constructor and a static Instance
 * getter. Each method callback reads self from slot 1 and its arguments from the following slots,
 * forwards them to the C# method, and pushes no results. Login is the only callback that checks
 * argument count and types, choosing among three shapes that stand in for the C# optional
 * parameters. The other callbacks convert whatever they find.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class LoginManagerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LoginManager);

            // The counts declare five methods, one getter and one setter, matching the seven
            // RegisterFunc calls below.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 1, 1, -1);
            Utils.RegisterFunc(L, -3, "Register", _m_Register);
            Utils.RegisterFunc(L, -3, "Retrieve", _m_Retrieve);
            Utils.RegisterFunc(L, -3, "Login", _m_Login);
            Utils.RegisterFunc(L, -3, "LoginFb", _m_LoginFb);
            Utils.RegisterFunc(L, -3, "Activate", _m_Activate);
            Utils.RegisterFunc(L, -2, "DefaultLogin", _g_get_DefaultLogin);
            Utils.RegisterFunc(L, -1, "DefaultLogin", _s_set_DefaultLogin);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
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
                    translator.Push(L, new LoginManager());
                    return 1;
                }
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return Lua.luaL_error(L, "invalid arguments to LoginManager constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_Register(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                // Slots 2 to 4 are read as uname, upass and nname with no type check, so the Lua
                // call must pass them in that order.
                string uname = Lua.lua_tostring(L, 2);
                string upass = Lua.lua_tostring(L, 3);
                string nname = Lua.lua_tostring(L, 4);
                self.Register(uname, upass, nname);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_Retrieve(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                string uname = Lua.lua_tostring(L, 2);
                string mincode = Lua.lua_tostring(L, 3);
                self.Retrieve(uname, mincode);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Returns true for nil or a string value only. A number fails here even though Lua could
        /// turn it into a string.
        /// </summary>
        private static bool IsStringOrNil(IntPtr L, int index)
        {
            return Lua.lua_isnil(L, index) || Lua.lua_type(L, index) == LuaTypes.LUA_TSTRING;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_Login(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                // top counts self plus the passed arguments, so mgr:Login(1, "a", "b") gives 4 and
                // mgr:Login(1) gives 2.
                int top = Lua.lua_gettop(L);

                // This is the full form with a type and two strings. A nil in either string slot
                // passes IsStringOrNil and is read with lua_tostring like a string.
                if (top == 4 && Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && IsStringOrNil(L, 3) && IsStringOrNil(L, 4))
                {
                    int type = Lua.xlua_tointeger(L, 2);
                    string uname = Lua.lua_tostring(L, 3);
                    string upass = Lua.lua_tostring(L, 4);
                    self.Login(type, uname, upass);
                    return 0;
                }
                // In the two-argument form, upass is filled with string.Empty, matching the C#
                // default.
                if (top == 3 && Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && IsStringOrNil(L, 3))
                {
                    int type = Lua.xlua_tointeger(L, 2);
                    string uname = Lua.lua_tostring(L, 3);
                    self.Login(type, uname, string.Empty);
                    return 0;
                }
                // In the type-only form, both strings default to empty.
                if (top == 2 && Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int type = Lua.xlua_tointeger(L, 2);
                    self.Login(type, string.Empty, string.Empty);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            // This line is reached when no shape matched. For example, mgr:Login("1") has a top of
            // 2 but a string in slot 2, so it fails all three tests.
            return Lua.luaL_error(L, "invalid arguments to LoginManager.Login!");
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_LoginFb(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                // The token is read from slot 2 with no type check.
                string token = Lua.lua_tostring(L, 2);
                self.LoginFb(token);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_Activate(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                // The activation code comes from slot 2 and the device from slot 3, in that order.
                string acode = Lua.lua_tostring(L, 2);
                string device = Lua.lua_tostring(L, 3);
                self.Activate(acode, device);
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
                // Instance lazily creates the shared LoginManager on first access, so Lua works
                // with the same object that C# callers get.
                translator.Push(L, LoginManager.Instance);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _g_get_DefaultLogin(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                // The flag is pushed as a Lua boolean, which is the single value returned below.
                Lua.lua_pushboolean(L, self.DefaultLogin);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _s_set_DefaultLogin(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager self = (LoginManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness, where only nil and false give false, so
                // assigning 0 sets DefaultLogin to true.
                self.DefaultLogin = Lua.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
