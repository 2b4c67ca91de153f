/*
 * Exposes LevelBreak to Lua with three integer fields, level, training and max_ratio, each
 * readable and writable, plus a constructor that takes no arguments. __Register first builds the
 * per-instance getter and setter tables and then the class table whose constructor is
 * __CreateInstance. Every accessor follows the same path: find the ObjectTranslator for the state,
 * cast the object at stack slot 1 to LevelBreak, then push or assign one field. Exceptions thrown
 * anywhere in that path are caught and turned into a Lua error carrying the exception text.
 * Instances returned by LevelData.GetLevelBreak are read through these same accessors.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LevelBreakWrap
    {
		
        
        
		
        
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LevelBreak);
			// The last counts are zero metamethods, zero methods, three getters and three setters,
			// one for each field registered below. The counts must stay in step with the
			// RegisterFunc calls.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			
			
            // A negative index selects a table that BeginObjectRegister left on the stack: -2
            // holds getters and -1 holds setters.
            Utils.RegisterFunc(L, -2, "level", _g_get_level);
            Utils.RegisterFunc(L, -2, "training", _g_get_training);
            Utils.RegisterFunc(L, -2, "max_ratio", _g_get_max_ratio);
            Utils.RegisterFunc(L, -1, "level", _s_set_level);
            Utils.RegisterFunc(L, -1, "training", _s_set_training);
            Utils.RegisterFunc(L, -1, "max_ratio", _s_set_max_ratio);
            
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // The class table gets only the constructor; LevelBreak adds no static functions or
		    // static fields here.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
				// A call with exactly one stack value builds the object. Any other count falls
				// through past the try block to the invalid-arguments error.
				if(XLua.LuaDLL.Lua.lua_gettop(L)==1)
				{
					
					LevelBreak gen_ret = new LevelBreak();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelBreak constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_level(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// If slot 1 is not a LevelBreak, the cast throws InvalidCastException. If it
				// yields null, reading the field throws instead; both cases end in the catch.
				LevelBreak gen_to_be_invoked = (LevelBreak)translator.FastGetCSObj(L, 1);
            
			        XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.level);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value, the field, is left on the stack for Lua.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_training(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelBreak gen_to_be_invoked = (LevelBreak)translator.FastGetCSObj(L, 1);
            
			        XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.training);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_max_ratio(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelBreak gen_to_be_invoked = (LevelBreak)translator.FastGetCSObj(L, 1);
            
			        // max_ratio is pushed as a plain integer like the other two fields; no 64-bit
			        // push is needed here, unlike LevelAward.award.
			        XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.max_ratio);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_level(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelBreak gen_to_be_invoked = (LevelBreak)translator.FastGetCSObj(L, 1);
                // The value to assign sits in slot 2, after the target object in slot 1, and is
                // read as an int.
                gen_to_be_invoked.level = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Zero results: a Lua assignment expects nothing back.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_training(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelBreak gen_to_be_invoked = (LevelBreak)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.training = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_max_ratio(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelBreak gen_to_be_invoked = (LevelBreak)translator.FastGetCSObj(L, 1);
                // max_ratio is written with the same int conversion as level and training.
                gen_to_be_invoked.max_ratio = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
