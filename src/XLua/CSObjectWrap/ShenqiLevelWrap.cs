/*
 * Exposes the fields of ShenqiLevel to Lua through xLua, giving scripts a constructor and a getter
 * and setter for each of ten fields. __Register runs against one Lua state and binds the callbacks
 * below into that state's tables for the type, with __CreateInstance as the class constructor.
 * Each field callback looks up the ObjectTranslator for the calling state, takes the target object
 * from stack slot 1, and then either pushes a field value or stores slot 2 into the field. A C#
 * exception in any callback is turned into a Lua error carrying the exception text.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state: every callback is static, so the instance constructor below has nothing to
    /// set up.
    /// </summary>
    public class ShenqiLevelWrap
    {
        public ShenqiLevelWrap()
        {
        }
        
        /// <summary>
        /// Registration runs in two phases: object members between BeginObjectRegister and
        /// EndObjectRegister, then class-level members between BeginClassRegister and
        /// EndClassRegister.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Each callback repeats this lookup instead of reusing it, because a callback receives
            // only the raw state pointer L.
            ObjectTranslator o = ObjectTranslatorPool.Instance.Find(L);
            System.Type T = typeof(ShenqiLevel);
            // The two 10s match the ten getter and ten setter registrations that follow, and the
            // zeros match the absence of metamethods and methods, so adding or removing a field
            // changes the counts these arguments line up with.
            Utils.BeginObjectRegister(T, L, o, 0, 0, 10, 10, -1);

            // The string is the key Lua code uses: reading obj.job runs _g_get_job, and the setter
            // registered below under the same key handles assignment.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "job", _g_get_job);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "level", _g_get_level);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sumStar", _g_get_sumStar);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "breakLevel", _g_get_breakLevel);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pack", _g_get_pack);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "unLockId", _g_get_unLockId);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "upConId", _g_get_upConId);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "upConCount", _g_get_upConCount);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "breakConId", _g_get_breakConId);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "breakConCount", _g_get_breakConCount);

            // Setters go into the SETTER_IDX table, so an assignment such as obj.job = 3 runs
            // _s_set_job with the object in slot 1 and 3 in slot 2.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "job", _s_set_job);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "level", _s_set_level);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sumStar", _s_set_sumStar);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "breakLevel", _s_set_breakLevel);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "pack", _s_set_pack);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "unLockId", _s_set_unLockId);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "upConId", _s_set_upConId);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "upConCount", _s_set_upConCount);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "breakConId", _s_set_breakConId);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "breakConCount", _s_set_breakConCount);

            Utils.EndObjectRegister(T, L, o, null, null,
                null, null, null);

		    // Only the constructor is supplied at class level, with no static functions, getters
		    // or setters registered before EndClassRegister.
		    Utils.BeginClassRegister(T, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(T, L, o);
        }
        
        /// <summary>
        /// Builds a new ShenqiLevel for Lua and leaves it on the stack as the single return value;
        /// the attribute marks the method as a native callback entry point.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with exactly one value on the stack reaches the parameterless
                // constructor; with any other count the try block ends without returning, and
                // control falls to the invalid-arguments error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    ShenqiLevel __cl_gen_ret = new ShenqiLevel();
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // The exception becomes a Lua error whose message is "c# exception:" followed by
                // the exception text, so the Lua caller sees a script error.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when the stack-count check fails, for example when the call leaves two
            // values on the stack.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ShenqiLevel constructor!");
        }
        
        
        
        /// <summary>
        /// Reads job from the object in slot 1 and pushes it as a Lua integer; the return of 1
        /// reports one pushed value. The getters below differ only in the field they read and the
        /// push function they use.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_job(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 is not a ShenqiLevel the cast throws, and if it resolves to null the
                // field read throws; in both cases the catch reports a Lua error.
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.job);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_level(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.level);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sumStar(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.sumStar);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_breakLevel(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.breakLevel);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_pack(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                // pack is a string, so it uses lua_pushstring instead of the integer push used by
                // the other fields.
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.pack);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_unLockId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.unLockId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_upConId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                // upConId goes through lua_pushint64 here and lua_toint64 in its setter, so it
                // carries 64-bit values that the int helpers used for other fields would not.
                LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.upConId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_upConCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.upConCount);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_breakConId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                // Like upConId, breakConId uses the 64-bit push rather than xlua_pushinteger.
                LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.breakConId);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_breakConCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.breakConCount);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Stores the Lua value in slot 2 into job on the object in slot 1; the return of 0 reports
        /// that nothing was pushed. The setters below follow the same pattern with their own field
        /// and conversion.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_job(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.job = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_level(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.level = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sumStar(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.sumStar = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_breakLevel(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.breakLevel = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_pack(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                // pack is read with lua_tostring, the string counterpart of the lua_pushstring
                // call in its getter.
                gen_to_be_invoked.pack = LuaDLL.Lua.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_unLockId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.unLockId = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_upConId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                // lua_toint64 matches the lua_pushint64 in the getter, so a value written and then
                // read back from Lua does not pass through a 32-bit conversion.
                gen_to_be_invoked.upConId = LuaDLL.Lua.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_upConCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.upConCount = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_breakConId(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.breakConId = LuaDLL.Lua.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_breakConCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ShenqiLevel gen_to_be_invoked = (ShenqiLevel)translator.FastGetCSObj(L, 1);
                // breakConCount is converted through the 32-bit xlua_tointeger, unlike breakConId,
                // which uses the 64-bit path.
                gen_to_be_invoked.breakConCount = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
