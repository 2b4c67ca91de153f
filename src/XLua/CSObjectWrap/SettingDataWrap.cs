/*
 * Exposes SettingData to Lua through xLua. Instances get Init. The class table gets a
 * parameterless constructor, a static GetInfoByID lookup, and a getter and setter for the static
 * mSettingDic dictionary. Each callback fetches the state's ObjectTranslator, converts Lua stack
 * values by position, calls the C# member and pushes any result. C# exceptions become Lua errors
 * via luaL_error.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SettingDataWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SettingData);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            // This entry is registered lazily and is resolved on first access rather than through
            // a callback written here. That is why the method count above is 2 even though only
            // Init has a wrapper below.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The last two counts reserve room for the single static getter and setter of
		    // mSettingDic.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetInfoByID", _m_GetInfoByID_xlua_st_);
            
			
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mSettingDic", _g_get_mSettingDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mSettingDic", _s_set_mSettingDic);
            
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A height of 1 means only the class table is on the stack, so no constructor
				// arguments were given.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					SettingData gen_ret = new SettingData();
					translator.Push(L, gen_ret);
			        return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to SettingData constructor!");
        }
        
		
        
		
        
        
        
        
        
        
        
        /// <summary>
        /// The stack height is never checked, so any extra Lua arguments after the instance are
        /// ignored and Init runs with none.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            SettingData gen_to_be_invoked = (SettingData)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    return 0;
                }
                
        }
        catch (System.Exception gen_e) 
        {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		
        
        
        
        
        
        
        
        
        /// <summary>
        /// Static methods are called with dot syntax and receive no instance, so the id is read
        /// from slot 1. There is no count or type check before the conversion, and the lookup
        /// result is pushed as returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetInfoByID_xlua_st_(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                    {
                        int _id = LuaAPI.xlua_tointeger(L, 1);
                        
                        SettingInfo gen_ret = SettingData.GetInfoByID( _id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
        }
        catch (System.Exception gen_e) 
        {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mSettingDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // The dictionary held in the static field at the moment of access is pushed
                // through the translator.
                translator.Push(L, SettingData.mSettingDic);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mSettingDic(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    // The assigned value arrives in slot 1. Assigning replaces the whole static field
			    // rather than merging entries. A value that does not convert to Dictionary<int,
			    // SettingInfo> fails the cast and is reported as a Lua error.
			    SettingData.mSettingDic = (System.Collections.Generic.Dictionary<int, SettingInfo>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<int, SettingInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        
        
        
        
		
		
    }
}
