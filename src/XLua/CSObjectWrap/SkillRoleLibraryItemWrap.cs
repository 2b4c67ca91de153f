/*
 * Exposes SkillRoleLibraryItem to Lua through xLua. __Register registers four getters and four
 * setters on the instance metatable, then registers __CreateInstance as the class call. Each
 * accessor finds the ObjectTranslator for the state, reads the target object from stack slot 1,
 * and either pushes a field or assigns it from slot 2. The string Id moves through plain Lua
 * string calls. The three SkillGroup lists of long go through the translator's general object push
 * and GetObject conversion. Exceptions are caught and re-raised as Lua errors.
 */
using System;
using XLua;
using System.Collections.Generic;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    /// <summary>
    /// Stateless; every member is static and acts only on the given Lua state.
    /// </summary>
    public class SkillRoleLibraryItemWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillRoleLibraryItem);
            // The two fours are the getter and setter counts and must equal the RegisterFunc calls
            // below; the zeros mean no metamethods or methods.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 4, 4, -1);
            
            
            // Each Lua field name maps to one callback; reading item.SkillGroup2 in Lua calls
            // _g_get_SkillGroup2.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Id", _g_get_Id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillGroup1", _g_get_SkillGroup1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillGroup2", _g_get_SkillGroup2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SkillGroup3", _g_get_SkillGroup3);
            
			
			// Setter names match the getter names exactly, so every exposed field can be both read
			// and written from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Id", _s_set_Id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillGroup1", _s_set_SkillGroup1);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillGroup2", _s_set_SkillGroup2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SkillGroup3", _s_set_SkillGroup3);
            
			
			// Must follow all instance RegisterFunc calls and come before the class part starts.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Calling the class table in Lua runs __CreateInstance; no static fields are added.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
        /// <summary>
        /// Accepts only a call with one stack slot, the class table itself. SkillRoleLibraryItem()
        /// succeeds, while any extra argument raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    SkillRoleLibraryItem gen_ret = new SkillRoleLibraryItem();
                    // One new object is pushed, so one result is reported.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack does not hold exactly one slot.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillRoleLibraryItem constructor!");
            
        }
        
		
		
		
		
        
        /// <summary>
        /// Slot 1 must hold a SkillRoleLibraryItem; any other object makes the cast throw, and the
        /// catch turns that into a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // Id is a string and is pushed with the plain Lua string call.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Id);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SkillGroup1(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // The list goes through the translator's general Push, since it is not a primitive
                // Lua type.
                translator.Push(L, gen_to_be_invoked.SkillGroup1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SkillGroup2(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // Same general push as SkillGroup1, applied to SkillGroup2.
                translator.Push(L, gen_to_be_invoked.SkillGroup2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SkillGroup3(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // Same general push as SkillGroup1, applied to SkillGroup3.
                translator.Push(L, gen_to_be_invoked.SkillGroup3);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // Reads slot 2 as text; a Lua number there is converted by Lua's rules, for
                // example 7 becomes "7".
                gen_to_be_invoked.Id = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave no results on the stack.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SkillGroup1(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to List<long>, and the cast gives the field its
                // declared type. If the conversion throws, the catch reports it as a Lua error and
                // the field is not assigned.
                gen_to_be_invoked.SkillGroup1 = (System.Collections.Generic.List<long>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<long>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SkillGroup2(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // Same conversion as SkillGroup1, stored into SkillGroup2.
                gen_to_be_invoked.SkillGroup2 = (System.Collections.Generic.List<long>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<long>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SkillGroup3(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRoleLibraryItem gen_to_be_invoked = (SkillRoleLibraryItem)translator.FastGetCSObj(L, 1);
                // Same conversion as SkillGroup1, stored into SkillGroup3.
                gen_to_be_invoked.SkillGroup3 = (System.Collections.Generic.List<long>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<long>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
