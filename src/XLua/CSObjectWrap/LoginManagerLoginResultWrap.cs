/*
 * Lets Lua create LoginManager.LoginResult objects and read or write their ErrCode and Data
 * fields. __Register declares two getters and two setters on the object metatable and a
 * constructor on the class table. Each accessor takes the object from slot 1, and each setter also
 * takes the new value from slot 2.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class LoginManagerLoginResultWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LoginManager.LoginResult);

            // The counts declare no methods, two getters and two setters. Below, -2 and -1 address
            // the getter table and the setter table.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
            Utils.RegisterFunc(L, -2, "ErrCode", _g_get_ErrCode);
            Utils.RegisterFunc(L, -2, "Data", _g_get_Data);
            Utils.RegisterFunc(L, -1, "ErrCode", _s_set_ErrCode);
            Utils.RegisterFunc(L, -1, "Data", _s_set_Data);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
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
                    // A new result has ErrCode 0 until Lua assigns one.
                    translator.Push(L, new LoginManager.LoginResult());
                    return 1;
                }
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return Lua.luaL_error(L, "invalid arguments to LoginManager.LoginResult constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _g_get_ErrCode(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager.LoginResult self = (LoginManager.LoginResult)translator.FastGetCSObj(L, 1);
                // ErrCode reaches Lua as an integer, and the single pushed value is counted below.
                Lua.xlua_pushinteger(L, self.ErrCode);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _g_get_Data(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager.LoginResult self = (LoginManager.LoginResult)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.Data);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _s_set_ErrCode(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager.LoginResult self = (LoginManager.LoginResult)translator.FastGetCSObj(L, 1);
                // xlua_tointeger reads slot 2 as an integer, so result.ErrCode = 3 stores 3.
                self.ErrCode = Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            // A setter pushes nothing, so it returns 0.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _s_set_Data(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LoginManager.LoginResult self = (LoginManager.LoginResult)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to LoginManager.Data through the translator. If the
                // converted object is of another type, the cast throws and the catch reports a Lua
                // error.
                self.Data = (LoginManager.Data)translator.GetObject(L, 2, typeof(LoginManager.Data));
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
