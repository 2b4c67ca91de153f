/*
 * Exposes the fields of AdventureManualNinjaLevelItem to Lua scripts through xLua. __Register must
 * run against a Lua state first. It fills that state's getter and setter tables with the fifteen
 * _g_get_ callbacks and the fifteen _s_set_ callbacks, and it installs __CreateInstance as the
 * constructor. After that, reading a field from Lua calls the matching getter, which pushes one
 * value, and assigning a field calls the matching setter, which reads the new value and returns
 * nothing. Every callback looks up the ObjectTranslator for its state, takes the C# object from
 * stack slot 1, and turns any C# exception into a Lua error that carries the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own: every callback is static and is reached only through the function
    /// pointers that __Register hands to Utils.
    /// </summary>
    public class AdventureManualNinjaLevelItemWrap
    {
        public AdventureManualNinjaLevelItemWrap()
        {
        }
        
        /// <summary>
        /// Binds the type into the Lua state L. The order matters: BeginObjectRegister comes first,
        /// then every getter and setter registration, then EndObjectRegister, and only after that
        /// the class-level pair. Each Begin call leaves tables on the stack that the following
        /// RegisterFunc calls address by relative index, and the matching End call closes them.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // The translator belongs to this Lua state; it maps stack slots to C# objects for L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(AdventureManualNinjaLevelItem);
            // The counts after the translator are metamethods, methods, getters and setters: zero,
            // zero, fifteen and fifteen. The two fifteens must equal the number of RegisterFunc
            // calls below for index -2 and index -1. Adding a field to the Lua view therefore
            // means adding both a getter and a setter registration and raising both counts.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 15, 15, -1);
            // Index -2 is the getter table left by BeginObjectRegister, so each name here becomes
            // readable from Lua; for example, item.ID calls _g_get_ID.
            Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            Utils.RegisterFunc(L, -2, "Name", _g_get_Name);
            Utils.RegisterFunc(L, -2, "Prestige", _g_get_Prestige);
            Utils.RegisterFunc(L, -2, "S_task", _g_get_S_task);
            Utils.RegisterFunc(L, -2, "A_task", _g_get_A_task);
            Utils.RegisterFunc(L, -2, "B_task", _g_get_B_task);
            Utils.RegisterFunc(L, -2, "C_task", _g_get_C_task);
            Utils.RegisterFunc(L, -2, "D_task", _g_get_D_task);
            Utils.RegisterFunc(L, -2, "Color", _g_get_Color);
            Utils.RegisterFunc(L, -2, "Prop", _g_get_Prop);
            Utils.RegisterFunc(L, -2, "IconName", _g_get_IconName);
            Utils.RegisterFunc(L, -2, "Rumors", _g_get_Rumors);
            Utils.RegisterFunc(L, -2, "LimitTask", _g_get_LimitTask);
            Utils.RegisterFunc(L, -2, "LimitTaskType", _g_get_LimitTaskType);
            Utils.RegisterFunc(L, -2, "TitleIconName", _g_get_TitleIconName);
            
			// Index -1 is the setter table, one slot above the getters, so each name here becomes
			// assignable; for example, item.ID = 7 calls _s_set_ID. Each key string must match its
			// getter key exactly, or that field would be readable but not writable, or the other
			// way round.
			Utils.RegisterFunc(L, -1, "ID", _s_set_ID);
            Utils.RegisterFunc(L, -1, "Name", _s_set_Name);
            Utils.RegisterFunc(L, -1, "Prestige", _s_set_Prestige);
            Utils.RegisterFunc(L, -1, "S_task", _s_set_S_task);
            Utils.RegisterFunc(L, -1, "A_task", _s_set_A_task);
            Utils.RegisterFunc(L, -1, "B_task", _s_set_B_task);
            Utils.RegisterFunc(L, -1, "C_task", _s_set_C_task);
            Utils.RegisterFunc(L, -1, "D_task", _s_set_D_task);
            Utils.RegisterFunc(L, -1, "Color", _s_set_Color);
            Utils.RegisterFunc(L, -1, "Prop", _s_set_Prop);
            Utils.RegisterFunc(L, -1, "IconName", _s_set_IconName);
            Utils.RegisterFunc(L, -1, "Rumors", _s_set_Rumors);
            Utils.RegisterFunc(L, -1, "LimitTask", _s_set_LimitTask);
            Utils.RegisterFunc(L, -1, "LimitTaskType", _s_set_LimitTaskType);
            Utils.RegisterFunc(L, -1, "TitleIconName", _s_set_TitleIconName);
            
			// The nulls leave out the optional hooks this call accepts, so only the names
			// registered above get accessors from this wrapper.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Registers the class table with __CreateInstance as its call handler. The trailing
		    // zeros mean no static getters or setters are registered for the type.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			// Closes the class registration opened on the line above; the two calls must stay
			// paired.
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute marks this as a callback that native Lua code invokes. It runs when Lua
        /// calls the class table, and only the form with no arguments is accepted. In that form the
        /// class table is the single stack entry, so lua_gettop returns 1. Item() returns one new
        /// instance. Item(3) leaves two entries, skips the branch and ends in the "invalid
        /// arguments" error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            // The translator lookup is also inside the try, so a failure there becomes a Lua error
            // instead of propagating out of a callback that native code invoked.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    AdventureManualNinjaLevelItem gen_ret = new AdventureManualNinjaLevelItem();
                    // Push wraps the new object for Lua, and returning 1 tells Lua there is one
                    // result on the stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally, so this return only
                // satisfies the C# signature. The message joins the prefix with the exception's
                // ToString text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument-count check fails, because the success path has
            // already returned.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to AdventureManualNinjaLevelItem constructor!");
            
        }
        
        /// <summary>
        /// Getter for ID. Slot 1 holds the object being indexed; its ID is pushed as an integer and
        /// the count 1 is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The cast is explicit, so anything in slot 1 that is not an
                // AdventureManualNinjaLevelItem raises InvalidCastException here. A null would
                // pass the cast and fail at the field read instead, and both cases land in the
                // catch.
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.ID);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try, so the success path reports exactly one pushed value.
            return 1;
        }
        
        /// <summary>
        /// Getter for Name. It pushes with lua_pushstring, so Lua receives a string; otherwise it
        /// follows the same slot-1 lookup and error handling as _g_get_ID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Name(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Name);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Prestige is pushed the same way as ID, through xlua_pushinteger.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Prestige(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.Prestige);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The five task getters, S_task through D_task, differ only in the field they read; each
        /// pushes one integer and returns 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_S_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.S_task);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// A_task getter: one integer pushed from the field, one result reported.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_A_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.A_task);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// B_task getter, same shape as the other task getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_B_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.B_task);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// C_task getter, same shape as the other task getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_C_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.C_task);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// D_task getter, the last of the five task getters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_D_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.D_task);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Color is pushed through xlua_pushinteger, so Lua code sees it as a plain number.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Color(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.Color);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Prop, IconName, Rumors and TitleIconName are the string-valued fields. Each is pushed
        /// with lua_pushstring and reports one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Prop(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Prop);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IconName getter: reads the field from the slot-1 object and pushes it as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IconName(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.IconName);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Rumors is read the same way as Name; the result count stays 1 whichever string is
        /// pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Rumors(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Rumors);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// LimitTask and LimitTaskType are pushed as integers, like ID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LimitTask(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.LimitTask);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// LimitTaskType getter: one integer pushed, one result reported.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LimitTaskType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.LimitTaskType);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Last getter registered at index -2; it pushes TitleIconName as a string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TitleIconName(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.TitleIconName);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setter for ID. Lua passes the object in slot 1 and the assigned value in slot 2; the
        /// value is converted with xlua_tointeger and stored. For item.ID = 42 the stack holds item
        /// and 42, and the field becomes 42.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                // Slot 2 is read only after slot 1 has been resolved and cast, so a wrong object
                // raises the error before the value is looked at.
                gen_to_be_invoked.ID = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Returning 0 means nothing is left on the stack for Lua, which is what an assignment
            // expects.
            return 0;
        }
        
        /// <summary>
        /// Setter for Name. Slot 2 is read with lua_tostring, so string fields go through the
        /// string conversion rather than the integer one.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Name(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Name = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Prestige is stored from slot 2 through xlua_tointeger, like ID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Prestige(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Prestige = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The task setters mirror their getters: each reads slot 2 as an integer into one task
        /// field and returns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_S_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.S_task = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// A_task setter: integer from slot 2, no results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_A_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.A_task = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// B_task setter, same shape as the other task setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_B_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.B_task = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// C_task setter, same shape as the other task setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_C_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.C_task = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// D_task setter, the last of the five task setters.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_D_task(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.D_task = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Color is written from an integer in slot 2, matching how its getter pushes it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Color(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Color = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// String setter for Prop. Prop, IconName, Rumors and TitleIconName all take slot 2 through
        /// lua_tostring.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Prop(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Prop = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// IconName setter: converts slot 2 to a C# string and stores it on the slot-1 object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IconName(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.IconName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Rumors setter, same string path as Name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Rumors(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Rumors = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// LimitTask setter: integer conversion from slot 2, as for the other numeric fields.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LimitTask(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.LimitTask = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// LimitTaskType setter, same integer path as LimitTask.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_LimitTaskType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.LimitTaskType = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Last setter. Its "TitleIconName" key in __Register must match the getter's key, so that
        /// reads and writes reach the same field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TitleIconName(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AdventureManualNinjaLevelItem gen_to_be_invoked = (AdventureManualNinjaLevelItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.TitleIconName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
