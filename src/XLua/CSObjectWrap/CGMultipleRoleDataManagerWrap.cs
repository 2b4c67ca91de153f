/*
 * Bridges the static side of CGMultipleRoleDataManager into Lua. __Register adds three static
 * functions, a constant named key, and a getter and setter pair for the static mRoleInfoData
 * dictionary to the class table. Each callback reads its arguments from the Lua stack by position,
 * calls the C# member and pushes any result. Every callback catches C# exceptions and raises them
 * as Lua errors. Instances can be created but carry no members of their own.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Vectrosity;
using UnityEngine.Profiling;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class CGMultipleRoleDataManagerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CGMultipleRoleDataManager);
            // All instance counts are zero because every member of this type is reached through
            // the class table.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The trailing 1, 1 match the single static getter and single static setter registered
            // below. Slot -4 receives the functions and the key constant, -2 receives getters and
            // -1 receives setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 5, 1, 1);
            Utils.RegisterFunc(L, -4, "GetUIData", _m_GetUIData_xlua_st_);
            Utils.RegisterFunc(L, -4, "SetUIData", _m_SetUIData_xlua_st_);
            Utils.RegisterFunc(L, -4, "ClearData", _m_ClearData_xlua_st_);

            // Lua reads key from the class table as the fixed string CGMultipleKeyRole.
            Utils.RegisterObject(L, translator, -4, "key", "CGMultipleKeyRole");

            Utils.RegisterFunc(L, -2, "mRoleInfoData", _g_get_mRoleInfoData);
            Utils.RegisterFunc(L, -1, "mRoleInfoData", _s_set_mRoleInfoData);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    CGMultipleRoleDataManager result = new CGMultipleRoleDataManager();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CGMultipleRoleDataManager constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetUIData_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static calls carry no self, so the key is the first stack value, and the
                // returned data object is pushed as the single result.
                string key = LuaAPI.lua_tostring(L, 1);
                CGMultipleRoleData result = CGMultipleRoleDataManager.GetUIData(key);
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetUIData_xlua_st_(IntPtr L)
        {
            try
            {
                // The nine arguments are positional from slot 1: four ints, three strings, then
                // two values read with lua_toint64 so they keep the full long range.
                int arg1 = LuaAPI.xlua_tointeger(L, 1);
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                int arg3 = LuaAPI.xlua_tointeger(L, 3);
                int arg4 = LuaAPI.xlua_tointeger(L, 4);
                string arg5 = LuaAPI.lua_tostring(L, 5);
                string arg6 = LuaAPI.lua_tostring(L, 6);
                string arg7 = LuaAPI.lua_tostring(L, 7);
                long arg8 = LuaAPI.lua_toint64(L, 8);
                long arg9 = LuaAPI.lua_toint64(L, 9);

                CGMultipleRoleDataManager.SetUIData(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ClearData_xlua_st_(IntPtr L)
        {
            try
            {
                // Takes no arguments and returns nothing to Lua; any stack values the caller
                // passes are ignored.
                CGMultipleRoleDataManager.ClearData();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mRoleInfoData(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The return of 1 sits after the try, so it runs only when the push completed
                // without throwing.
                translator.Push(L, CGMultipleRoleDataManager.mRoleInfoData);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mRoleInfoData(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Replaces the whole static dictionary with the value in slot 1, converted to
                // Dictionary<string, CGMultipleRoleData>. An exception from that conversion or
                // cast becomes a Lua error, and the field keeps its old value because the
                // assignment never happens.
                CGMultipleRoleDataManager.mRoleInfoData = (Dictionary<string, CGMultipleRoleData>)translator.GetObject(L, 1, typeof(Dictionary<string, CGMultipleRoleData>));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
