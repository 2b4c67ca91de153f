/*
 * Makes S_CB's two boolean fields, mOffset and mScale, readable and writable from Lua, and adds a
 * constructor that takes no arguments. __Register fills the getter and setter tables of the type
 * and registers __CreateInstance. Each accessor finds the object in stack slot 1, and setters read
 * the new value from slot 2. Exceptions are returned to Lua as errors.
 */
using System;
using LuaApi = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class S_CBWrap
    {
        /// <summary>
        /// Stack-relative indexes of the getter and setter tables that BeginObjectRegister pushes;
        /// they are only valid until EndObjectRegister.
        /// </summary>
        private const int GetterIndex = -2;
        private const int SetterIndex = -1;

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(S_CB);
            // Two getters and two setters, matching the four RegisterFunc calls; only these two
            // fields are registered by this class.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
            Utils.RegisterFunc(L, GetterIndex, "mOffset", _g_get_mOffset);
            Utils.RegisterFunc(L, GetterIndex, "mScale", _g_get_mScale);
            Utils.RegisterFunc(L, SetterIndex, "mOffset", _s_set_mOffset);
            Utils.RegisterFunc(L, SetterIndex, "mScale", _s_set_mScale);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A top of 1 means only the class table was passed, so any constructor argument
                // from Lua is rejected with the error below.
                if (LuaApi.lua_gettop(L) == 1)
                {
                    translator.Push(L, new S_CB());
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            return LuaApi.luaL_error(L, "invalid arguments to S_CB constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                S_CB self = (S_CB)translator.FastGetCSObj(L, 1);
                // The bool is pushed as a Lua boolean, not a number.
                LuaApi.lua_pushboolean(L, self.mOffset);
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            // One value is returned to Lua, the boolean pushed above.
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mScale(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                S_CB self = (S_CB)translator.FastGetCSObj(L, 1);
                LuaApi.lua_pushboolean(L, self.mScale);
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                S_CB self = (S_CB)translator.FastGetCSObj(L, 1);
                // Lua truthiness applies, so every value except nil and false sets the field to
                // true; assigning 0 therefore gives true.
                self.mOffset = LuaApi.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            // Setters leave nothing for Lua, so zero results are returned.
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mScale(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                S_CB self = (S_CB)translator.FastGetCSObj(L, 1);
                self.mScale = LuaApi.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
