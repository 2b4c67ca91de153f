#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CsHelper.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class IdleControllerWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(IdleController);
			Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);

            
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "OnStateEnter", _m_OnStateEnter);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "OnStateExit", _m_OnStateExit);
            
			Utils.RegisterLazyFunc(L, Utils.OBJ_META_IDX, "<>xLuaBaseProxy_OnStateEnter", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.OBJ_META_IDX, "<>xLuaBaseProxy_OnStateExit", type, LazyMemberTypes.Method, false);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					IdleController gen_ret = new IdleController();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to IdleController constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnStateEnter(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IdleController gen_to_be_invoked = (IdleController)translator.FastGetCSObj(L, 1);
            
            
            
			    
			    {
				    UnityEngine.Animator _animator = (UnityEngine.Animator)translator.GetObject(L, 2, typeof(UnityEngine.Animator));
				    UnityEngine.AnimatorStateInfo _stateInfo;translator.Get(L, 3, out _stateInfo);
				    int _layerIndex = LuaAPI.xlua_tointeger(L, 4);
				    
                    gen_to_be_invoked.OnStateEnter( _animator, _stateInfo, _layerIndex );
                    
			    }
			    
			    
                return 0;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnStateExit(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                IdleController gen_to_be_invoked = (IdleController)translator.FastGetCSObj(L, 1);
            
            
            
			    
			    {
				    UnityEngine.Animator _animator = (UnityEngine.Animator)translator.GetObject(L, 2, typeof(UnityEngine.Animator));
				    UnityEngine.AnimatorStateInfo _stateInfo;translator.Get(L, 3, out _stateInfo);
				    int _layerIndex = LuaAPI.xlua_tointeger(L, 4);
				    
                    gen_to_be_invoked.OnStateExit( _animator, _stateInfo, _layerIndex );
                    
			    }
			    
			    
                return 0;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
    }
}
