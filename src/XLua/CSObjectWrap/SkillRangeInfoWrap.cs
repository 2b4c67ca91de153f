/*
 * Exposes SkillRangeInfo to Lua through xLua. __Register builds the instance metatable with five
 * field getters and five matching setters, then builds the class table whose call runs
 * __CreateInstance. Every accessor is a lua_CSFunction that looks up the ObjectTranslator for the
 * calling state and reads the target object from stack slot 1. A getter pushes one field value; a
 * setter assigns the field from slot 2. Any C# exception inside these callbacks is caught and
 * re-raised as a Lua error whose message starts with "c# exception:", so scripts see failures as
 * ordinary Lua errors.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    /// <summary>
    /// Holds no state of its own; every member is static and works only on the Lua state pointer
    /// passed in.
    /// </summary>
    public class SkillRangeInfoWrap 
    {
        /// <summary>
        /// The instance part, opened by BeginObjectRegister and closed by EndObjectRegister, must
        /// be complete before BeginClassRegister starts. Each Begin call is paired with its End
        /// call around the registrations it collects.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator is looked up per state pointer, so each Lua state gets the translator
            // that belongs to it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkillRangeInfo);
            // The 0, 0, 5, 5 arguments are the counts of metamethods, methods, getters and
            // setters. The two fives must match the RegisterFunc calls below, so adding or
            // removing a field means changing both numbers.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5, -1);
            
            
            // Getters are keyed by the exact Lua field name, so reading info.mRangeId in Lua
            // dispatches to _g_get_mRangeId.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mRangeId", _g_get_mRangeId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mHitType", _g_get_mHitType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HitShapeParam1", _g_get_HitShapeParam1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HitShapeParam2", _g_get_HitShapeParam2);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HitShapeParam3", _g_get_HitShapeParam3);
            
			
			// Setters mirror the getters name for name. A field registered only as a getter could
			// be read but not assigned from Lua.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mRangeId", _s_set_mRangeId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mHitType", _s_set_mHitType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HitShapeParam1", _s_set_HitShapeParam1);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HitShapeParam2", _s_set_HitShapeParam2);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HitShapeParam3", _s_set_HitShapeParam3);
            
			
			// Closes the instance part, so it has to come after every RegisterFunc call above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Registers __CreateInstance as the function Lua runs when the class table is called.
		    // The two zero counts mean no static getters or setters follow.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            Utils.EndClassRegister(type, L, translator);
        }
		
		
        /// <summary>
        /// The only accepted call has exactly one stack slot, the class table that Lua passes when
        /// it is called. So SkillRangeInfo() builds a new object, while SkillRangeInfo(x) leaves
        /// two slots and falls through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    SkillRangeInfo gen_ret = new SkillRangeInfo();
                    // Hands the new object to Lua; returning 1 tells Lua that one result sits on
                    // the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // luaL_error raises a Lua error instead of returning normally; the return
                // statement only satisfies the C# signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not exactly 1.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to SkillRangeInfo constructor!");
            
        }
        
		
		
		
		
        
        /// <summary>
        /// FastGetCSObj resolves slot 1 to the instance. If a different object type is passed, the
        /// cast throws InvalidCastException, and the catch turns it into a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mRangeId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mRangeId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value, the field, was pushed, so one result is reported.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mHitType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // mHitType is a SkillRangeType, so it goes through the translator's pusher for
                // that type rather than a plain integer push.
                translator.PushSkillRangeType(L, gen_to_be_invoked.mHitType);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HitShapeParam1(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // Pushes the field's string onto the stack as the single result.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.HitShapeParam1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HitShapeParam2(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.HitShapeParam2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_HitShapeParam3(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.HitShapeParam3);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mRangeId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the value assigned in Lua. xlua_tointeger converts that Lua number
                // to an integer before it is stored.
                gen_to_be_invoked.mRangeId = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so they report zero results.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mHitType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // The value is read into a local first, so if conversion from slot 2 throws, the
                // field keeps its old value.
                SkillRangeType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.mHitType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_HitShapeParam1(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // lua_tostring reads slot 2 as text; under Lua's rules a number there is converted
                // too, so 12 is stored as "12".
                gen_to_be_invoked.HitShapeParam1 = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_HitShapeParam2(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // Same conversion as HitShapeParam1, stored into HitShapeParam2.
                gen_to_be_invoked.HitShapeParam2 = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_HitShapeParam3(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SkillRangeInfo gen_to_be_invoked = (SkillRangeInfo)translator.FastGetCSObj(L, 1);
                // Same conversion as HitShapeParam1, stored into HitShapeParam3.
                gen_to_be_invoked.HitShapeParam3 = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
