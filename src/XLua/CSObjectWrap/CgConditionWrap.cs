/*
 * Lets Lua scripts read and write six public members of CgCondition instances, and build new
 * instances with no arguments. __Register fills the instance getter and setter tables, so field
 * access on a CgCondition userdata in Lua dispatches to the matching _g_get_ or _s_set_ callback.
 * Getters expect the object at stack slot 1 and push one value. Setters expect the object at slot
 * 1 and the new value at slot 2, and push nothing. Five members travel as integers and
 * experience_pic as a string, and any C# exception is raised as a Lua error.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;
using UnityEngine.Profiling;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class CgConditionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CgCondition);
            // The counts 6, 6 match the six getters and six setters registered below, and no
            // instance methods are registered.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 6, 6, -1);

            // Slot -2 is the getter table left by BeginObjectRegister, and each name here is the
            // field name Lua code reads.
            Utils.RegisterFunc(L, -2, "max_count", _g_get_max_count);
            Utils.RegisterFunc(L, -2, "award_exp", _g_get_award_exp);
            Utils.RegisterFunc(L, -2, "cg_time", _g_get_cg_time);
            Utils.RegisterFunc(L, -2, "distance", _g_get_distance);
            Utils.RegisterFunc(L, -2, "range", _g_get_range);
            Utils.RegisterFunc(L, -2, "experience_pic", _g_get_experience_pic);

            // Slot -1 is the setter table. An assignment from Lua such as obj.range = 5 lands in
            // _s_set_range with obj at slot 1 and 5 at slot 2.
            Utils.RegisterFunc(L, -1, "max_count", _s_set_max_count);
            Utils.RegisterFunc(L, -1, "award_exp", _s_set_award_exp);
            Utils.RegisterFunc(L, -1, "cg_time", _s_set_cg_time);
            Utils.RegisterFunc(L, -1, "distance", _s_set_distance);
            Utils.RegisterFunc(L, -1, "range", _s_set_range);
            Utils.RegisterFunc(L, -1, "experience_pic", _s_set_experience_pic);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class table gets only the constructor, and no static members are registered for
            // this type.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack of exactly one value builds an instance. Any other count falls
                // through to the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    CgCondition result = new CgCondition();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Converting the exception to a Lua error keeps it from unwinding across the
                // native Lua call. luaL_error raises and does not return normally, so the return
                // only satisfies the callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CgCondition constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_max_count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj looks up the C# object behind the userdata at slot 1. If that
                // object is not a CgCondition, the cast throws and the catch reports it.
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, target.max_count);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Returning 1 tells Lua that one result was pushed, and it is reached only when the
            // push did not throw.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_award_exp(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // award_exp is read from the same slot-1 object. Each getter repeats the
                // translator lookup because the callbacks are static and receive only the Lua
                // state pointer.
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, target.award_exp);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cg_time(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, target.cg_time);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_distance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, target.distance);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_range(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                // Range is read back as the integer last stored, so after obj.range = 5 this
                // pushes 5.
                LuaAPI.xlua_pushinteger(L, target.range);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_experience_pic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                // experience_pic is the only string field, so it goes through lua_pushstring
                // rather than the integer push the other five getters use.
                LuaAPI.lua_pushstring(L, target.experience_pic);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_max_count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                // The new value is taken from slot 2 with xlua_tointeger. For obj.max_count = 3,
                // obj sits at slot 1 and 3 at slot 2, which leaves max_count at 3.
                target.max_count = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Zero results are returned, since a Lua assignment expects nothing back.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_award_exp(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                target.award_exp = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cg_time(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                target.cg_time = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_distance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                target.distance = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_range(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                // The converted value is stored as is, with no bounds check in this wrapper.
                target.range = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_experience_pic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CgCondition target = (CgCondition)translator.FastGetCSObj(L, 1);
                // The string from slot 2 replaces experience_pic. What a nil or non-string
                // argument converts to is decided by lua_tostring.
                target.experience_pic = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
