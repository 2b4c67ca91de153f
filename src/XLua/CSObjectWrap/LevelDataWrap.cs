/*
 * Exposes LevelData to Lua: one instance method, Init, and on the class table two static functions
 * and two static fields. Per-instance entries go into the object tables and the static entries
 * into the class table, each through its own Begin/End register pair. Static members take their
 * Lua arguments from stack slot 1, because there is no target object in front of them. Static
 * functions and fields work on shared state: a write to mLevelList or mLevelBreak from Lua
 * replaces the field for all C# code that reads LevelData. GetLevelBreak hands back LevelBreak
 * objects, which Lua then reads through LevelBreakWrap's accessors.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LevelDataWrap
    {
		
        
        
		
        
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LevelData);
			// Two method entries, Init and its lazy proxy, and no instance getters or setters,
			// because the fields exposed here are static.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
			
			
			Utils.RegisterFunc(L, -3, "Init", _m_Init);
			// This entry is registered through RegisterLazyFunc rather than with a delegate, so no
			// method in this class backs it.
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Init", type,
				LazyMemberTypes.Method, false);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // The three class-table counts are followed by two static getters and two static
		    // setters, matching the four field registrations below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 3, 2, 2);
			// Index -4 is the class function table, so these are called on the LevelData class
			// itself, not on an instance.
			Utils.RegisterFunc(L, -4, "GetExpByLevel", _m_GetExpByLevel_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetLevelBreak", _m_GetLevelBreak_xlua_st_);
            
			
			 
			// Getters (-2) and setters (-1) on the class table expose the static fields as
			// properties of the class in Lua.
			Utils.RegisterFunc(L, -2, "mLevelList", _g_get_mLevelList);
            Utils.RegisterFunc(L, -2, "mLevelBreak", _g_get_mLevelBreak);
            Utils.RegisterFunc(L, -1, "mLevelList", _s_set_mLevelList);
            Utils.RegisterFunc(L, -1, "mLevelBreak", _s_set_mLevelBreak);
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
				// Only one stack value is accepted. Extra arguments lead to the invalid-arguments
				// error.
				if(XLua.LuaDLL.Lua.lua_gettop(L)==1)
				{
					
					LevelData gen_ret = new LevelData();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelData constructor!");
            
        }
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Init needs the instance in slot 1 and takes no other arguments, so nothing else
			    // is read from the stack.
			    LevelData gen_to_be_invoked = (LevelData)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.Init(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetExpByLevel_xlua_st_(System.IntPtr L)
        {
            try {
            
                {
                    // With no self argument, the level is in slot 1. Unlike the constructor, no
                    // argument count is checked.
                    int _level = XLua.LuaDLL.Lua.xlua_tointeger(L, 1);
                    
                        System.Int64 gen_ret = LevelData.GetExpByLevel( _level );
                        // The result is a primitive Int64, pushed directly without the translator,
                        // so values past the int range reach Lua intact.
                        XLua.LuaDLL.Lua.lua_pushint64(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetLevelBreak_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                {
                    int _level = XLua.LuaDLL.Lua.xlua_tointeger(L, 1);
                    
                        LevelBreak gen_ret = LevelData.GetLevelBreak( _level );
                        // The translator is needed here because the result is a C# object, not a
                        // primitive.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
            
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mLevelList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Pushes the static list itself, read when Lua accesses LevelData.mLevelList.
                translator.Push(L, LevelData.mLevelList);
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mLevelBreak(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, LevelData.mLevelBreak);
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mLevelList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			  // For a static setter the new value is in slot 1. It is converted to List<long> and
			  // replaces the whole static list.
			  LevelData.mLevelList = (System.Collections.Generic.List<System.Int64>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<System.Int64>));
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mLevelBreak(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			  // Replaces the whole static map from int keys to LevelBreak with the value converted
			  // from slot 1.
			  LevelData.mLevelBreak = (System.Collections.Generic.Dictionary<System.Int32, LevelBreak>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<System.Int32, LevelBreak>));
            
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
