/*
 * Exposes StrongStrategySubItem to Lua through xLua. __Register installs three field getters and
 * three setters on the type's object metatable, and puts a constructor on its class table. After
 * that, each Lua field access runs one static callback, which finds the translator for L and reads
 * the object from stack slot 1. Getters push one value and return 1; setters assign the value in
 * slot 2 and return 0. Every callback catches C# exceptions and re-raises them as Lua errors
 * carrying the exception text, so the exceptions do not unwind into the native Lua call.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class StrongStrategySubItemWrap 
    {
        public static void __Register(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(StrongStrategySubItem);

			
			// The getter and setter counts passed here are three each, matching the six
			// RegisterFunc calls below, so adding or removing a field means changing both the
			// counts and the registrations.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			
			
			
			// The string names are the keys Lua indexes with, so reading obj.SubType in Lua
			// reaches _g_get_SubType, and assigning obj.SubType reaches _s_set_SubType.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubType", _g_get_SubType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Decs2", _g_get_Decs2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mStrategyItemList", _g_get_mStrategyItemList);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SubType", _s_set_SubType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Decs2", _s_set_Decs2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mStrategyItemList", _s_set_mStrategyItemList);
			
            
			
			// Closes the object metatable, so every getter and setter must already be registered
			// by this point; the null arguments add no methods or metamethods.
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // Hands __CreateInstance to the class table as its constructor; no static fields or
		    // properties are registered before EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Runs when Lua calls the class, as in CS.StrongStrategySubItem(); the class table itself
        /// sits in slot 1, so a stack height of exactly 1 means a call with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    StrongStrategySubItem gen_ret = new StrongStrategySubItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when any argument was passed, e.g. CS.StrongStrategySubItem(5) gives a
            // height of 2, since only the parameterless constructor is bound.
            return LuaAPI.luaL_error(L, "invalid arguments to StrongStrategySubItem constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SubType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				// If slot 1 holds a different type, this cast throws and the catch turns it into a
				// Lua error; a null object fails on the field read instead, and is reported the
				// same way.
				StrongStrategySubItem gen_to_be_invoked = (StrongStrategySubItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SubType);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Decs2(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongStrategySubItem gen_to_be_invoked = (StrongStrategySubItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					LuaAPI.lua_pushstring(L, gen_to_be_invoked.Decs2);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mStrategyItemList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongStrategySubItem gen_to_be_invoked = (StrongStrategySubItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					// The list is pushed through the translator rather than as an integer or
					// string, because it is a C# object type.
					translator.Push(L, gen_to_be_invoked.mStrategyItemList);
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Slot 1 is the object and slot 2 the value being assigned; nothing is pushed back, hence
        /// the return of 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SubType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongStrategySubItem gen_to_be_invoked = (StrongStrategySubItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					gen_to_be_invoked.SubType = LuaAPI.xlua_tointeger(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Decs2(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongStrategySubItem gen_to_be_invoked = (StrongStrategySubItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					gen_to_be_invoked.Decs2 = LuaAPI.lua_tostring(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mStrategyItemList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				StrongStrategySubItem gen_to_be_invoked = (StrongStrategySubItem)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					// The translator converts slot 2 to List<StrategyItem>; a result of any other
					// type makes the cast throw, so the field keeps its old value and Lua gets an
					// error.
					gen_to_be_invoked.mStrategyItemList = (System.Collections.Generic.List<StrategyItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<StrategyItem>));
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
