/*
 * Makes SubMenu usable from Lua under xLua: an integer SubType, a string SubTypeDes and a
 * dictionary PayRdTypeList, whose keys are integers and whose values are lists of PayType. Each
 * field can be read and written, and a parameterless constructor is bound on the class table.
 * __Register builds the tables once per state, and each later Lua access calls back into one
 * static method here. Each getter pushes a single value; each setter converts slot 2 to the
 * field's type. Exceptions inside any callback are caught and re-raised as Lua errors.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class SubMenuWrap 
    {
        public static void __Register(IntPtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SubMenu);

			
			// The declared counts, three getters and three setters, have to agree with the
			// RegisterFunc calls that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			
			
			
			// These names are the Lua-visible field names, so renaming a C# field needs a matching
			// change here.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubType", _g_get_SubType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubTypeDes", _g_get_SubTypeDes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PayRdTypeList", _g_get_PayRdTypeList);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SubType", _s_set_SubType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SubTypeDes", _s_set_SubTypeDes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PayRdTypeList", _s_set_PayRdTypeList);
            
			
			// Closes the object metatable with no extra methods or metamethods; all field access
			// must be registered above.
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Lua reaches this by calling the class, which places the class table in slot 1; a height
        /// of 1 therefore means CS.SubMenu() with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    SubMenu gen_ret = new SubMenu();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Calls such as CS.SubMenu(1) leave a height of 2 and land here, since only the
            // parameterless constructor is bound.
            return LuaAPI.luaL_error(L, "invalid arguments to SubMenu constructor!");
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SubType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				// If slot 1 holds another type, the cast throws and is reported to Lua through the
				// catch block, not as an unhandled exception.
				SubMenu gen_to_be_invoked = (SubMenu)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.SubType);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SubTypeDes(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				SubMenu gen_to_be_invoked = (SubMenu)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					// SubTypeDes is pushed as a Lua string, unlike PayRdTypeList below, which goes
					// through the translator.
					LuaAPI.lua_pushstring(L, gen_to_be_invoked.SubTypeDes);
            
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_PayRdTypeList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				SubMenu gen_to_be_invoked = (SubMenu)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					// The dictionary is not a primitive, so it is pushed through the translator as
					// a C# object.
					translator.Push(L, gen_to_be_invoked.PayRdTypeList);
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Slot 2 holds the assigned value and nothing is pushed back, so setters return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SubType(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				SubMenu gen_to_be_invoked = (SubMenu)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					gen_to_be_invoked.SubType = LuaAPI.xlua_tointeger(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SubTypeDes(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				SubMenu gen_to_be_invoked = (SubMenu)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					// The Lua value in slot 2 is read with lua_tostring and stored directly in
					// SubTypeDes.
					gen_to_be_invoked.SubTypeDes = LuaAPI.lua_tostring(L, 2);
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_PayRdTypeList(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            try {
				SubMenu gen_to_be_invoked = (SubMenu)translator.FastGetCSObj(L, 1);
			
                {
                    
					
					
					// The translator converts slot 2 to Dictionary<int, List<PayType>>; if it
					// yields another type, the cast throws, the assignment is skipped, and Lua
					// receives an error.
					gen_to_be_invoked.PayRdTypeList = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<PayType>>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<PayType>>));
            
                } 
				
                return 0;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
