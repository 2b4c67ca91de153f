/*
 * Lets Lua scripts construct a LineEffect2 and call its four parameterless methods: OnInit,
 * OnStateChange, OnUpdate and OnDestroy. Registration puts four direct call wrappers and four
 * lazily registered proxy names into the instance method table, and a constructor that takes no
 * arguments into the class table. Each wrapper casts stack slot 1 to LineEffect2, invokes one
 * method and leaves nothing on the Lua stack. No call order is enforced, and exceptions are caught
 * and raised to Lua as errors.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LineEffect2Wrap
    {
		
        
        
		
        
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LineEffect2);
			// Eight method slots cover four wrappers and four proxy names. Zero getters and
			// setters, since no fields are exposed.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			
			
			// Each name is bound into the method table at index -3 with its static wrapper.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnStateChange", _m_OnStateChange);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
			// The proxy names are given a type and member kind rather than a delegate; no wrapper
			// in this class handles them.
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

		    // Only the constructor is registered on the class table, with no static members added.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
				// A single stack value means a valid no-argument constructor call. Any extra
				// argument leads to the error below.
				if(XLua.LuaDLL.Lua.lua_gettop(L)==1)
				{
					
					LineEffect2 gen_ret = new LineEffect2();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch (System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to LineEffect2 constructor!");
            
        }
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInit(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 must hold a LineEffect2, otherwise the cast throws and the catch reports
			    // a Lua error.
			    LineEffect2 gen_to_be_invoked = (LineEffect2)translator.FastGetCSObj(L, 1);
                
                    // The method takes no arguments and returns nothing, so the wrapper returns 0
                    // results.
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
			    LineEffect2 gen_to_be_invoked = (LineEffect2)translator.FastGetCSObj(L, 1);
                
                    // OnStateChange is invoked without reading anything from the stack.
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
			    LineEffect2 gen_to_be_invoked = (LineEffect2)translator.FastGetCSObj(L, 1);
                
                    // OnUpdate runs only when Lua calls it; nothing in this wrapper schedules it.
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
			    LineEffect2 gen_to_be_invoked = (LineEffect2)translator.FastGetCSObj(L, 1);
                
                    // The wrapper forwards the OnDestroy call and leaves the Lua reference in
                    // place.
                    gen_to_be_invoked.OnDestroy(  );
                    
                return 0;
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
