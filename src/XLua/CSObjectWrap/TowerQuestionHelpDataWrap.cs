/*
 * Exposes TowerQuestionHelpData to Lua. It wraps a no-argument constructor, three static functions
 * (HasLoaded, Init and GetItemByID) and a static read/write mConfigDic, a Dictionary from int to
 * TowerQuestionHelpItem. Because these are static, no instance occupies stack slot 1, so arguments
 * start at slot 1. Each callback converts C# exceptions into Lua errors. __Register installs
 * everything on the class table rather than on instances.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class TowerQuestionHelpDataWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // As in the other wrappers, only a call with nothing beyond the class table itself
                // is accepted.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                
                    TowerQuestionHelpData gen_ret = new TowerQuestionHelpData();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to TowerQuestionHelpData constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_HasLoaded_xlua_st_(System.IntPtr L)
        {
            
            try {
            
                {
                    
                        // The bool result becomes a Lua boolean, and 1 result is returned.
                        bool gen_ret = TowerQuestionHelpData.HasLoaded(  );
                        LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Init_xlua_st_(System.IntPtr L)
        {
            
            try {
            
                {
                    
                    // Init returns nothing, so the callback reports 0 Lua results.
                    TowerQuestionHelpData.Init(  );
                    
                    
                    
                    return 0;
                }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetItemByID_xlua_st_(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                
                {
                    // With no instance on the stack, the id argument is in slot 1; for example,
                    // TowerQuestionHelpData.GetItemByID(7) reads 7 here.
                    int _id = LuaDLL.Lua.xlua_tointeger(L, 1);
                    
                        TowerQuestionHelpItem gen_ret = TowerQuestionHelpData.GetItemByID( _id );
                        // Push hands the returned TowerQuestionHelpItem to Lua, where the getters
                        // registered by TowerQuestionHelpItemWrap apply to it.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mConfigDic(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // The static dictionary is pushed through the translator as an object.
                translator.Push(L, TowerQuestionHelpData.mConfigDic);
			
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mConfigDic(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    // This static setter reads its new value from slot 1, not slot 2, because there is
			    // no instance; GetObject converts it to the dictionary type.
			    TowerQuestionHelpData.mConfigDic = (System.Collections.Generic.Dictionary<int, TowerQuestionHelpItem>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, TowerQuestionHelpItem>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(TowerQuestionHelpData);
			
			// No instance members are registered, so all access goes through the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Class registration counts: 4 class fields, 1 static getter and 1 static setter, the
		    // latter two matching mConfigDic's pair below.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 4, 1, 1);
			// CLS_IDX entries are functions called directly on the class, such as
			// TowerQuestionHelpData.Init().
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HasLoaded", _m_HasLoaded_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Init", _m_Init_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetItemByID", _m_GetItemByID_xlua_st_);
            
			
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mConfigDic", _g_get_mConfigDic);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mConfigDic", _s_set_mConfigDic);
            
			
			Utils.EndClassRegister(type, L, translator);
		}
	}
}
