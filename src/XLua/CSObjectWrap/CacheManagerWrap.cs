/*
 * Exposes CacheManager to Lua through xLua: __Register builds the method and field tables that Lua
 * sees on instances, then the class table holding the constructor and the static Instance getter.
 * Each callback follows the same pattern. It finds the ObjectTranslator for the Lua state, reads
 * the receiver from stack slot 1 and arguments from later slots, calls CacheManager, pushes any
 * result, and returns how many values it pushed. C# exceptions are turned into Lua errors rather
 * than crossing back into native Lua code.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class CacheManagerWrap
    {
        
		public CacheManagerWrap()
		{
		}
		
		/// <summary>
		/// Must run once per Lua state before scripts touch CacheManager, because it fills the
		/// tables every later lookup on instances and on the class goes through.
		/// </summary>
		public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CacheManager);
			// The 8, 1 and 1 are the method, getter and setter counts used to size the tables, and
			// they match the registrations below; changing a RegisterFunc list means changing
			// these numbers too.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 1, 1, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddUICacheObject",  _m_AddUICacheObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddCacheObject",  _m_AddCacheObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InUICache",  _m_InUICache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InCache",  _m_InCache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetUICacheObject",  _m_GetUICacheObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCacheObject",  _m_GetCacheObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeCacheTime",  _m_ChangeCacheTime);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear",  _m_Clear);
			
			
			// The getter and setter share one name so that Lua reads and writes of mCacheObjectDic
			// on an instance both reach the C# field.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mCacheObjectDic", _g_get_mCacheObjectDic);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mCacheObjectDic", _s_set_mCacheObjectDic);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

			// The 1 static getter matches Instance below, and the 0 means Lua gets no static
			// setter, so Instance cannot be assigned from Lua.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        /// <summary>
        /// The attribute lets ahead-of-time compiled builds expose this static method as a native
        /// callback the Lua library can call.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
				// Calling the class from Lua with no arguments leaves one value on the stack, the
				// class table itself, so a count of 1 means an argument-free construction.
				int gen_param_count = LuaAPI.lua_gettop(L);
                if(gen_param_count == 1)
                {
					CacheManager gen_ret = new CacheManager();
					translator.Push(L, gen_ret);
					return 1;
                }
            } catch (Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally, so the return only
                // satisfies the signature; the message carries the full exception text, stack
                // trace included.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any other argument count reaches here, for example two values when Lua passes one
            // extra argument.
            return LuaAPI.luaL_error(L, "invalid arguments to CacheManager constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddUICacheObject(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Method calls made with colon syntax put the receiver in slot 1, so arguments
			    // start at slot 2.
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    // GetObject converts whatever Lua value is in slot 3 to a UnityEngine.Object
			    // before the cast.
			    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 3, typeof(UnityEngine.Object));
			    gen_to_be_invoked.AddUICacheObject( _path, _obj );
            
                
                
                // No return value, so nothing is pushed and Lua receives zero results.
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddCacheObject(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    UnityEngine.Object _obj = (UnityEngine.Object)translator.GetObject(L, 3, typeof(UnityEngine.Object));
			    gen_to_be_invoked.AddCacheObject( _path, _obj );
            
                
                
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InUICache(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    
			    // The bool result is pushed as a native Lua boolean, so Lua tests it directly
			    // without unwrapping.
			    bool gen_ret = gen_to_be_invoked.InUICache( _path );
			    LuaAPI.lua_pushboolean(L, gen_ret);
            
                
                
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InCache(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    
			    bool gen_ret = gen_to_be_invoked.InCache( _path );
			    // Returning 1 below tells Lua that exactly this one pushed boolean is the call's
			    // result.
			    LuaAPI.lua_pushboolean(L, gen_ret);
            
                
                
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUICacheObject(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    
			        // The Push below hands the returned object to Lua through the translator,
			        // which wraps it for script use.
			        UnityEngine.Object gen_ret = gen_to_be_invoked.GetUICacheObject( _path );
			        translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetCacheObject(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    
			        // This path lookup and push mirror GetUICacheObject; only the CacheManager
			        // method called differs.
			        UnityEngine.Object gen_ret = gen_to_be_invoked.GetCacheObject( _path );
			        translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ChangeCacheTime(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
			    string _path = LuaAPI.lua_tostring(L, 2);
			    // Only the path string is passed; whatever CacheManager does with it is decided
			    // inside ChangeCacheTime.
			    gen_to_be_invoked.ChangeCacheTime( _path );
            
                
                
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
            try {
    			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
            
                // Takes no arguments beyond the receiver in slot 1.
                gen_to_be_invoked.Clear(  );
            
                
                
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                    // As a static getter it reads no receiver from the stack and pushes the
                    // current CacheManager.Instance.
                    translator.Push(L, CacheManager.Instance);
			
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mCacheObjectDic(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
                // The dictionary itself is pushed, so Lua receives the C# Dictionary object and
                // not a converted Lua table.
                translator.Push(L, gen_to_be_invoked.mCacheObjectDic);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mCacheObjectDic(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CacheManager gen_to_be_invoked = (CacheManager)translator.FastGetCSObj(L, 1);
                // A setter gets the instance in slot 1 and the new value in slot 2; the field is
                // replaced with whatever dictionary GetObject produces from that value.
                gen_to_be_invoked.mCacheObjectDic = (System.Collections.Generic.Dictionary<string, CacheObjectData>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, CacheObjectData>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter returns no values to Lua, so the count is 0.
            return 0;
        }
    }
}
