/*
 * Lets Lua scripts construct a LineEffect1 and call its four parameterless methods: OnInit,
 * OnStateChange, OnUpdate and OnDestroy. __Register puts the four call wrappers and four lazily
 * registered proxy entries into the method table. It also gives the class table a constructor that
 * accepts no arguments. Each wrapper casts stack slot 1 to LineEffect1, calls the method and
 * returns no results. Nothing here enforces an order among the calls, and a C# exception in any of
 * them becomes a Lua error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LineEffect1Wrap
    {
		
        
        
		
        
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LineEffect1);
			// Eight method entries: the four direct wrappers plus the four proxy names registered
			// after them. There are no getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			
			
			// Index -3 is the method table left by BeginObjectRegister.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnStateChange", _m_OnStateChange);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
			// The proxy entries are registered through RegisterLazyFunc with a member kind instead
			// of a delegate, so no method in this class backs them.
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type,
				LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnStateChange", type,
				LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type,
				LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type,
				LazyMemberTypes.Method, false);
			
			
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
				
				// Only a single stack value is accepted for construction; anything else reaches
				// the invalid-arguments error.
				if(XLua.LuaDLL.Lua.lua_gettop(L)==1)
				{
					
					LineEffect1 gen_ret = new LineEffect1();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to LineEffect1 constructor!");
            
        }
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInit(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The instance comes from slot 1. If that value is not a LineEffect1, the cast
			    // throws and becomes a Lua error.
			    LineEffect1 gen_to_be_invoked = (LineEffect1)translator.FastGetCSObj(L, 1);
                
                    // No arguments are read from Lua and nothing is pushed back, hence the return
                    // of 0.
                    gen_to_be_invoked.OnInit(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnStateChange(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LineEffect1 gen_to_be_invoked = (LineEffect1)translator.FastGetCSObj(L, 1);
                
                    // Forwards to OnStateChange with no arguments; any state the method changes
                    // lives on the C# object.
                    gen_to_be_invoked.OnStateChange(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LineEffect1 gen_to_be_invoked = (LineEffect1)translator.FastGetCSObj(L, 1);
                
                    // Forwards to OnUpdate without arguments. Lua decides when and how often this
                    // runs.
                    gen_to_be_invoked.OnUpdate(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnDestroy(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LineEffect1 gen_to_be_invoked = (LineEffect1)translator.FastGetCSObj(L, 1);
                
                    // Calling OnDestroy here does not remove the object from Lua; the wrapper only
                    // forwards the call.
                    gen_to_be_invoked.OnDestroy(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
