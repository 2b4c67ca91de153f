/*
 * Exposes TowerQuestionHelpItem to Lua with a no-argument constructor and a getter and a setter
 * for each of four members: ID, A, B and C. All four move as Lua integers through xlua_pushinteger
 * and xlua_tointeger. Instances reach Lua through this constructor or, for example, through
 * GetItemByID in TowerQuestionHelpDataWrap. The getter and setter tables built in __Register are
 * what make indexing like item.ID work. Every callback resolves the translator from the calling
 * Lua state and reports C# exceptions as Lua errors.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class TowerQuestionHelpItemWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Accepts only the bare constructor call: a single stack value means no arguments
                // were given, and any other count falls through to the error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                
                    TowerQuestionHelpItem gen_ret = new TowerQuestionHelpItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // luaL_error does not return normally; its value is returned only to satisfy the
                // callback signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to TowerQuestionHelpItem constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the instance; a value of the wrong type fails the cast and lands in
                // the catch.
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
            
                    // The value is pushed as an integer, and 1 is returned as the result count.
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.ID);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_A(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
            
                    // A, B and C use the same getter pattern as ID.
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.A);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_B(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.B);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_C(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.C);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Setter: slot 1 holds the instance being assigned to, and slot 2 holds the new
                // value.
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
                
                    // xlua_tointeger reads the value as an int; unlike TowerItem's ID, there is no
                    // 64-bit path here.
                    gen_to_be_invoked.ID = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // An assignment yields no Lua results.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_A(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
                
                    // A, B and C use the same int conversion as ID.
                    gen_to_be_invoked.A = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_B(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.B = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_C(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerQuestionHelpItem gen_to_be_invoked = (TowerQuestionHelpItem)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.C = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        
        
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(TowerQuestionHelpItem);
			
			// 4 getters and 4 setters, matching the registrations below, with no metamethods or
			// instance methods.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 4, 4, -1);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "A", _g_get_A);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "B", _g_get_B);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "C", _g_get_C);
            
			
			// SETTER_IDX entries handle assignments such as item.A = 2.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "A", _s_set_A);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "B", _s_set_B);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "C", _s_set_C);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor, with no static getters or
		    // setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			// Completes the class table so Lua can construct TowerQuestionHelpItem.
			Utils.EndClassRegister(type, L, translator);
		}
	}
}
