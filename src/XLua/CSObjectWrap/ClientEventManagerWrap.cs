#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;

using XLua;

namespace XLua.CSObjectWrap
{
    public class ClientEventManagerWrap 
	{
		
		public ClientEventManagerWrap()
		{
		}
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(global::ClientEventManager);
			Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);
			
			
            
			Utils.RegisterFunc(L, -3, "AddEventListener", _m_AddEventListener);
            Utils.RegisterFunc(L, -3, "RemoveEventListener", _m_RemoveEventListener);
            Utils.RegisterFunc(L, -3, "DispatchEvent", _m_DispatchEvent);
            Utils.RegisterFunc(L, -3, "Destroy", _m_Destroy);
            

			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
            
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    global::ClientEventManager __cl_gen_ret = new global::ClientEventManager();
                    translator.Push(L, __cl_gen_ret);
                    
                    return 1;
                }
                
			} catch(System.Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
			
			return LuaAPI.luaL_error(L, "invalid arguments to ClientEventManager constructor!");
            
        }
        
		
        
		
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_AddEventListener(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                global::ClientEventManager __cl_gen_to_be_invoked = (global::ClientEventManager)translator.FastGetCSObj(L, 1);
                
            
            {
                    string _evName = LuaAPI.lua_tostring(L, 2);
                    ObjectDelegate _func = translator.GetDelegate<ObjectDelegate>(L, 3);
                    
                    __cl_gen_to_be_invoked.AddEventListener( _evName, _func );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_RemoveEventListener(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                global::ClientEventManager __cl_gen_to_be_invoked = (global::ClientEventManager)translator.FastGetCSObj(L, 1);
                
            
            {
                    string _evName = LuaAPI.lua_tostring(L, 2);
                    ObjectDelegate _func = translator.GetDelegate<ObjectDelegate>(L, 3);
                    
                    __cl_gen_to_be_invoked.RemoveEventListener( _evName, _func );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_DispatchEvent(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                global::ClientEventManager __cl_gen_to_be_invoked = (global::ClientEventManager)translator.FastGetCSObj(L, 1);
                
            
            {
                    string _evName = LuaAPI.lua_tostring(L, 2);
                    object _evt = translator.GetObject(L, 3, typeof(object));
                    
                    __cl_gen_to_be_invoked.DispatchEvent( _evName, _evt );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_Destroy(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                global::ClientEventManager __cl_gen_to_be_invoked = (global::ClientEventManager)translator.FastGetCSObj(L, 1);
                
                    
                    __cl_gen_to_be_invoked.Destroy(  );
                    
                    
                    
                    return 0;
                
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_Instance(RealStatePtr L)
        {
            
            try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    translator.Push(L, global::ClientEventManager.Instance);
			        
			} catch(System.Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
            return 1;
        }
        
        
		
		
		
		
    }
}
