/*
 * Exposes the C# DefaultTalkItem type to Lua through xLua: __Register builds the tables that let
 * Lua scripts construct an instance and read or write its four fields. Each field gets a getter
 * callback and a setter callback. Every callback receives only the Lua state pointer and looks up
 * the ObjectTranslator for that state itself. It then takes the C# object from stack slot 1 and
 * converts values between Lua and C# types. Any C# exception is caught and raised again as a Lua
 * error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class DefaultTalkItemWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(DefaultTalkItem);
            // The counts size the per-object tables: no metamethods, no methods, four getters and
            // four setters, with -1 as the type id argument; they must match the RegisterFunc
            // calls that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 4, 4, -1);

            // Slot -2 is the getter table pushed by BeginObjectRegister, so reading
            // item.defaultTalk in Lua runs this callback.
            Utils.RegisterFunc(L, -2, "defaultTalk", (XLua.LuaDLL.lua_CSFunction)_g_get_defaultTalk);

            Utils.RegisterFunc(L, -2, "sound", (XLua.LuaDLL.lua_CSFunction)_g_get_sound);

            Utils.RegisterFunc(L, -2, "ActionName", (XLua.LuaDLL.lua_CSFunction)_g_get_ActionName);

            Utils.RegisterFunc(L, -2, "ActionTime", (XLua.LuaDLL.lua_CSFunction)_g_get_ActionTime);

			// Slot -1 is the setter table, so a Lua assignment to a field name registered here
			// runs the matching _s_set_ callback.
			Utils.RegisterFunc(L, -1, "defaultTalk", (XLua.LuaDLL.lua_CSFunction)_s_set_defaultTalk);

			Utils.RegisterFunc(L, -1, "sound", (XLua.LuaDLL.lua_CSFunction)_s_set_sound);

			Utils.RegisterFunc(L, -1, "ActionName", (XLua.LuaDLL.lua_CSFunction)_s_set_ActionName);

			Utils.RegisterFunc(L, -1, "ActionTime", (XLua.LuaDLL.lua_CSFunction)_s_set_ActionTime);

			// The null arguments add no extra metamethods or custom lookup to the object
			// metatable.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// Attaches _CreateDefaultTalkItem as the constructor Lua reaches by calling the class
			// table; no static getters or setters are registered.
			Utils.BeginClassRegister(type, L, _CreateDefaultTalkItem, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute lets this static method be passed to native Lua as a callback under
        /// ahead-of-time compilation.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _CreateDefaultTalkItem(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When the class table is called, slot 1 holds the table itself, so a top of 1
                // means the call passed no arguments; any extra argument skips this branch.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    DefaultTalkItem gen_ret = new DefaultTalkItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception text, including its stack trace, goes into the Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match.
            return LuaAPI.luaL_error(L, "invalid arguments to DefaultTalkItem constructor!");
            
        }
        
		
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_defaultTalk(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the object the field was read from; if it is not a DefaultTalkItem the
                // cast throws and the catch turns that into a Lua error.
                DefaultTalkItem gen_to_push = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_push.defaultTalk);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value, the field, is left on the stack for Lua.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_sound(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DefaultTalkItem gen_to_push = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                // sound is pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_push.sound);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ActionName(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DefaultTalkItem gen_to_push = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_push.ActionName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ActionTime(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DefaultTalkItem gen_to_push = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                // The float is widened to a Lua number, so a stored 0.1f reads back in Lua as
                // 0.100000001490116.
                LuaAPI.lua_pushnumber(L, gen_to_push.ActionTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_defaultTalk(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    DefaultTalkItem gen_to_be_assigned = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value; Lua converts a number to its string form, so
                // assigning 5 stores "5".
                gen_to_be_assigned.defaultTalk = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_sound(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    DefaultTalkItem gen_to_be_assigned = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                // A non-integer Lua value is converted by xlua_tointeger rather than rejected.
                gen_to_be_assigned.sound = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ActionName(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    DefaultTalkItem gen_to_be_assigned = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                gen_to_be_assigned.ActionName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ActionTime(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    DefaultTalkItem gen_to_be_assigned = (DefaultTalkItem)translator.FastGetCSObj(L, 1);
                // The Lua double is narrowed to float, so 0.1 is stored as 0.100000001490116 and
                // reads back with that value.
                gen_to_be_assigned.ActionTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter leaves nothing on the stack.
            return 0;
        }
        
		
		
		
		
    }
}
