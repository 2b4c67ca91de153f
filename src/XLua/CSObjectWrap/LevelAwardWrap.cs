/*
 * Exposes LevelAward to Lua scripts as an object with two readable and writable fields, level and
 * award, plus a no-argument constructor. __Register fills the getter and setter tables for
 * instances and sets up the class table that uses __CreateInstance. Each accessor gets the
 * ObjectTranslator for the Lua state, takes the LevelAward at stack slot 1, and moves one field
 * between C# and the Lua stack. Any C# exception inside an accessor is reported to Lua as an error
 * with a "c# exception:" prefix.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LevelAwardWrap
    {
		
        
        
		
        
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LevelAward);
			// The counts size the tables this call leaves on the stack: no metamethods or methods,
			// two getters and two setters, matching the four RegisterFunc calls below. Adding a
			// field means raising both counts.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
			
			
            // Index -2 is the getter table and -1 the setter table, so a getter and a setter can
            // share the name level.
            Utils.RegisterFunc(L, -2, "level", _g_get_level);
            Utils.RegisterFunc(L, -2, "award", _g_get_award);
            Utils.RegisterFunc(L, -1, "level", _s_set_level);
            Utils.RegisterFunc(L, -1, "award", _s_set_award);
            
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
				// Only one stack value is accepted. Any extra argument skips this branch and ends
				// in the invalid-arguments error below.
				if(XLua.LuaDLL.Lua.lua_gettop(L)==1)
				{
					
					LevelAward gen_ret = new LevelAward();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelAward constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_level(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 holds the object being read. If it is not a LevelAward, the cast throws
				// and the catch reports it as a Lua error.
				LevelAward gen_to_be_invoked = (LevelAward)translator.FastGetCSObj(L, 1);
            
			        XLua.LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.level);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_award(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelAward gen_to_be_invoked = (LevelAward)translator.FastGetCSObj(L, 1);
            
			        // award is pushed with lua_pushint64 so its full 64-bit value reaches Lua,
			        // while level uses the plain integer push.
			        XLua.LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.award);
            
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
				LevelAward gen_to_be_invoked = (LevelAward)translator.FastGetCSObj(L, 1);
                // The new value comes from slot 2, after the target object in slot 1. Returning 0
                // tells Lua the setter yields no results.
                gen_to_be_invoked.level = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_award(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LevelAward gen_to_be_invoked = (LevelAward)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.award = XLua.LuaDLL.Lua.lua_toint64(L, 2);
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
