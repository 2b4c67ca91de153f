/*
 * Exposes SkillModifyInfo to Lua scripts on the state L. __Register fills the instance metatable
 * with getters and setters for five members and gives the class table a parameterless constructor.
 * Each callback resolves the ObjectTranslator for L, takes the instance from stack slot 1,
 * converts values between Lua and C#, and returns the number of Lua results it leaves on the
 * stack. Any C# exception inside a callback is caught and re-raised as a Lua error with the
 * exception text, so the failure shows up in the calling script. __Register has to run on a state
 * before its scripts can use the type.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SkillModifyInfoWrap
    {
        public static void __Register(System.IntPtr L)
        {
            // The callbacks receive only the raw state pointer, so each one repeats this
            // translator lookup for L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillModifyInfo);
            // The 0, 0, 5, 5 arguments line up with no metamethods, no methods, and the five
            // getters and five setters registered next.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5, -1);
            
            // Getters are keyed by the member name that scripts use, so reading obj.Id in Lua
            // reaches _g_get_Id.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Id", _g_get_Id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EffectSkillId", _g_get_EffectSkillId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EffectType", _g_get_EffectType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EffectCalType", _g_get_EffectCalType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EffectValue", _g_get_EffectValue);
            
			
			// Setters use the same names in the setter table, so an assignment such as
			// obj.EffectValue = 5 reaches _s_set_EffectValue.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Id", _s_set_Id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EffectSkillId", _s_set_EffectSkillId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EffectType", _s_set_EffectType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EffectCalType", _s_set_EffectCalType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EffectValue", _s_set_EffectValue);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets only __CreateInstance as its constructor and no static getters
		    // or setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Constructor callback: builds a new SkillModifyInfo, pushes it through the translator and
        /// reports 1 result; the attribute marks it for invocation from native Lua code.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack with exactly one value is accepted, which is the parameterless
                // form. A call like SkillModifyInfo(5) leaves two values, skips this branch and
                // reaches the invalid-arguments error after the try.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    SkillModifyInfo gen_ret = new SkillModifyInfo();
					translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally; the return only
                // satisfies the C# signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillModifyInfo constructor!");
            
        }
        
        
        
        
        
        
        
        /// <summary>
        /// Getter for Id: the instance is in slot 1, the value is pushed with the 64-bit integer
        /// call, and 1 tells Lua that one result was left.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 does not yield a SkillModifyInfo, the cast or the member access
                // throws, and the catch converts that into a Lua error.
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.Id);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EffectSkillId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.EffectSkillId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EffectType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                // EffectType, EffectCalType and EffectValue are pushed with xlua_pushinteger, the
                // int path, while Id and EffectSkillId use the 64-bit push.
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.EffectType);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EffectCalType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.EffectCalType);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EffectValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.EffectValue);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter for Id: slot 1 is the instance and slot 2 the assigned value; it returns 0
        /// because an assignment leaves no Lua result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Id(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                // lua_toint64 reads back the same 64-bit width that the getter pushes.
                gen_to_be_invoked.Id = LuaDLL.Lua.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_EffectSkillId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.EffectSkillId = LuaDLL.Lua.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_EffectType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                // xlua_tointeger yields an int, so each of the three effect setters reads the same
                // width its getter pushes.
                gen_to_be_invoked.EffectType = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_EffectCalType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.EffectCalType = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_EffectValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillModifyInfo gen_to_be_invoked = (SkillModifyInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.EffectValue = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
