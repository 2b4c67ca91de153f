/*
 * Exposes CraftGuideInfo to Lua with read and write access to three instance fields: the
 * NeedItemIcon list of strings, the GetItemIcon string and the Recommend integer. A no-argument
 * constructor sits on the class table. Each field crosses the boundary by its own route: the list
 * as a translated C# object, the string as a Lua string and the integer as a Lua integer. Getters
 * take the object from stack slot 1 and return one value. Setters read the new value from slot 2
 * and return none, and C# exceptions become Lua errors.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace XLua.CSObjectWrap
{
    public class CraftGuideInfoWrap
    {
        public CraftGuideInfoWrap()
        {
        }

        public static void __Register( System.IntPtr L )
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CraftGuideInfo);
            // The counts give three getters and three setters, with no methods or metamethods.
            // They must track the six RegisterFunc calls below.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
            // Getters go into the table at -2 and setters into the table at -1, each under the
            // field's own name.
            Utils.RegisterFunc(L, -2, "NeedItemIcon", _g_get_NeedItemIcon);
            Utils.RegisterFunc(L, -2, "GetItemIcon", _g_get_GetItemIcon);
            Utils.RegisterFunc(L, -2, "Recommend", _g_get_Recommend);
            Utils.RegisterFunc(L, -1, "NeedItemIcon", _s_set_NeedItemIcon);
            Utils.RegisterFunc(L, -1, "GetItemIcon", _s_set_GetItemIcon);
            Utils.RegisterFunc(L, -1, "Recommend", _s_set_Recommend);

            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);
            // The class table holds only the constructor, with no static members.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // An object is built only when the stack holds exactly one value. Otherwise
                // control reaches the invalid-arguments error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    CraftGuideInfo gen_ret = new CraftGuideInfo();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to CraftGuideInfo constructor!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_NeedItemIcon(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CraftGuideInfo gen_to_be_invoked = (CraftGuideInfo)translator.FastGetCSObj(L, 1);
                // The list goes through the translator's generic Push, unlike the string and
                // integer fields, which use direct Lua push calls.
                translator.Push(L, gen_to_be_invoked.NeedItemIcon);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_GetItemIcon(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CraftGuideInfo gen_to_be_invoked = (CraftGuideInfo)translator.FastGetCSObj(L, 1);
                // GetItemIcon is a field that is read here, not called, and it is pushed as a Lua
                // string.
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.GetItemIcon);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Recommend(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CraftGuideInfo gen_to_be_invoked = (CraftGuideInfo)translator.FastGetCSObj(L, 1);
                // Recommend takes the integer push, the same route as count on CostMaterial.
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.Recommend);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_NeedItemIcon(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CraftGuideInfo gen_to_be_invoked = (CraftGuideInfo)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward List<string>. If the result is an object of
                // another type, the cast throws and the catch reports it as a Lua error.
                gen_to_be_invoked.NeedItemIcon = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_GetItemIcon(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CraftGuideInfo gen_to_be_invoked = (CraftGuideInfo)translator.FastGetCSObj(L, 1);
                // The new value is read from slot 2 with lua_tostring.
                gen_to_be_invoked.GetItemIcon = LuaDLL.Lua.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Recommend(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CraftGuideInfo gen_to_be_invoked = (CraftGuideInfo)translator.FastGetCSObj(L, 1);
                // Recommend is read from slot 2 with the integer conversion.
                gen_to_be_invoked.Recommend = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning zero means the setter leaves no results for Lua.
            return 0;
        }
    }
}
