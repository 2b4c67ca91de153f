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
    public class PlayerBehaviourManagerWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(PlayerBehaviourManager);
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAction", _m_SetAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAction", _m_GetAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", _m_Reset);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
			    if (LuaAPI.lua_gettop(L) == 1)
			    {
				    PlayerBehaviourManager gen_ret = new PlayerBehaviourManager();
				    translator.Push(L, gen_ret);
                    
                    return 1;
			    }
			    
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to PlayerBehaviourManager constructor!");
            
        }
        
		
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetAction(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                PlayerBehaviourManager gen_to_be_invoked = (PlayerBehaviourManager)translator.FastGetCSObj(L, 1);
            
                ActionBehaviour act;translator.Get(L, 2, out act);
            
			    gen_to_be_invoked.SetAction( act );
            
            
            
			    return 0;
            
		    } catch(Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetAction(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                PlayerBehaviourManager gen_to_be_invoked = (PlayerBehaviourManager)translator.FastGetCSObj(L, 1);
            
            
                
                ActionBehaviour gen_ret = gen_to_be_invoked.GetAction(  );
                translator.PushActionBehaviour(L, gen_ret);
            
            
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Reset(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                PlayerBehaviourManager gen_to_be_invoked = (PlayerBehaviourManager)translator.FastGetCSObj(L, 1);
            
            
			    gen_to_be_invoked.Reset(  );
            
            
            
			    return 0;
            
		    } catch(Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
        }
        
		
        
		
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, PlayerBehaviourManager.Instance);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
		
		
		
		
	}
}
