/*
 * Exposes SkillSoundInfo to Lua through xLua. __Register fills the instance metatable with five
 * getters and five setters, then sets __CreateInstance as the class call. Every callback resolves
 * the ObjectTranslator for the state and takes the target from stack slot 1. Getters push one
 * value using the Lua call that fits the field: integer, string, number or boolean. Setters read
 * slot 2 with the matching conversion. Exceptions become Lua errors prefixed "c# exception:".
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    /// <summary>
    /// Has no fields; all members are static callbacks or registration code.
    /// </summary>
    public class SkillSoundInfoWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillSoundInfo);
            // Five getters and five setters are declared here; these counts must stay equal to the
            // RegisterFunc calls that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5, -1);
            
            
            // Each name string is the field name Lua code uses, so it must match between the
            // getter and setter lists.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSkillSoundId", _g_get_mSkillSoundId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSkillSoundPath", _g_get_mSkillSoundPath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mVolume", _g_get_mVolume);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mGroup", _g_get_mGroup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsSkillSound", _g_get_mIsSkillSound);
            
			
			// Setters use the same five names, so every field is writable from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSkillSoundId", _s_set_mSkillSoundId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSkillSoundPath", _s_set_mSkillSoundPath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mVolume", _s_set_mVolume);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mGroup", _s_set_mGroup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsSkillSound", _s_set_mIsSkillSound);
            
			
			// Closes the instance metatable; it must run after all field registrations.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Makes calling the class table in Lua run __CreateInstance, with no static members
		    // registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
        /// <summary>
        /// Only a call with exactly one stack slot, the class table, constructs an object.
        /// SkillSoundInfo() works, and SkillSoundInfo(1) has two slots and raises the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    SkillSoundInfo gen_ret = new SkillSoundInfo();
                    // Pushes the new object and reports one result.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count is anything other than one.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillSoundInfo constructor!");
            
        }
        
		
		
		
		
        
        /// <summary>
        /// Slot 1 must be a SkillSoundInfo; a mismatched object makes the cast throw, and the catch
        /// turns that into a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mSkillSoundId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // Pushed as a Lua integer, which pairs with xlua_tointeger in the setter.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mSkillSoundId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mSkillSoundPath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.mSkillSoundPath);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mVolume(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // mVolume is widened to a Lua number (double) for Lua; the setter narrows it back.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.mVolume);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mGroup(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mGroup);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mIsSkillSound(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // Pushed as a real Lua boolean, not as 0 or 1.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.mIsSkillSound);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mSkillSoundId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // xlua_tointeger turns the Lua number in slot 2 into the integer that is stored.
                gen_to_be_invoked.mSkillSoundId = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mSkillSoundPath(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // Under Lua's rules a number in slot 2 is also read as text, so 5 is stored as
                // "5".
                gen_to_be_invoked.mSkillSoundPath = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mVolume(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // lua_tonumber yields a double, and the cast narrows it to float. A Lua value of
                // 0.1 is stored as the nearest float, which is not exactly 0.1.
                gen_to_be_invoked.mVolume = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mGroup(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // Same integer conversion as mSkillSoundId.
                gen_to_be_invoked.mGroup = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mIsSkillSound(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillSoundInfo gen_to_be_invoked = (SkillSoundInfo)translator.FastGetCSObj(L, 1);
                // Follows Lua truth rules: only nil and false give false, so a Lua 0 or an empty
                // string stores true.
                gen_to_be_invoked.mIsSkillSound = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they report zero results.
            return 0;
        }
        
		
		
		
		
    }
}
