using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class TabButtonGroupControllerWrap 
    {
		
		#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL || UNITY_SWITCH) && !UNITY_EDITOR
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		#endif
		static int __CreateInstance(RealStatePtr L)
		{
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
                {
                    if(LuaAPI.lua_gettop(L) == 5 && translator.Assignable<UnityEngine.GameObject[]>(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && translator.Assignable<IntDelegate>(L, 4)&& translator.Assignable<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>>>(L, 5))
                    {
					    UnityEngine.GameObject[] _buttons = (UnityEngine.GameObject[])translator.GetObject(L, 2, typeof(UnityEngine.GameObject[]));
                        int _selectedIndex = LuaAPI.xlua_tointeger(L, 3);
                        IntDelegate _onTabSelected = translator.GetDelegate<IntDelegate>(L, 4);
                        System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>> _groupDataList = (System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>>)translator.GetObject(L, 5, typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>>));
					    
						var gen_ret = new TabButtonGroupController(_buttons, _selectedIndex, _onTabSelected, _groupDataList);
						translator.Push(L, gen_ret);
                        return 1;
                    }
					
                }
			} catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TabButtonGroupController constructor!");
        }
        
		#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL || UNITY_SWITCH) && !UNITY_EDITOR
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		#endif
		static int _m_create_xlua_st_(RealStatePtr L)
		{
		    try {
            
            
                {
                    
					ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
					UnityEngine.GameObject[] _buttons = (UnityEngine.GameObject[])translator.GetObject(L, 1, typeof(UnityEngine.GameObject[]));
                        int _selectedIndex = LuaAPI.xlua_tointeger(L, 2);
                        IntDelegate _onTabSelected = translator.GetDelegate<IntDelegate>(L, 3);
                        System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>> _groupDataList = (System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>>));
					    var gen_ret = TabButtonGroupController.create( _buttons, _selectedIndex, _onTabSelected, _groupDataList );
					    translator.Push(L, gen_ret);
					
					
					
					return 1;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		#if (UNITY_IPHONE || UNITY_TVOS || UNITY_WEBGL || UNITY_SWITCH) && !UNITY_EDITOR
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		#endif
		static int _m_destroy(RealStatePtr L)
		{
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TabButtonGroupController gen_to_be_invoked = (TabButtonGroupController)translator.FastGetCSObj(L, 1);
            
                
                {
                    gen_to_be_invoked.destroy(  );
                    
                    
                    return 0;
                }
                
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		
		
		
		
		
		
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    System.Type type = typeof(TabButtonGroupController);
		    Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "destroy", _m_destroy);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "create", _m_create_xlua_st_);
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
