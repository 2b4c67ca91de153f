/*
 * Publishes the two ListenerType values, Normal and Extend, to Lua, along with a __CastFrom
 * helper. The helper turns an integer or either name back into a ListenerType, and raises a Lua
 * error for anything else.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class ListenerTypeWrap
    {
        public ListenerTypeWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(ListenerType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(ListenerType), L, translator, null, null, null, null, null);

            // Three class fields: Normal, Extend and __CastFrom.
            Utils.BeginClassRegister(typeof(ListenerType), L, null, 3, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "Normal", ListenerType.Normal);
			Utils.RegisterObject(L, translator, -4, "Extend", ListenerType.Extend);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(ListenerType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast as is, so 2 becomes ListenerType 2 even though only two names
                // exist.
                translator.PushListenerType(L, (ListenerType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only "Normal" and "Extend" are recognized; other strings raise a Lua error.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Normal")) {
				translator.PushListenerType(L, ListenerType.Normal);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Extend")) {
				translator.PushListenerType(L, ListenerType.Extend);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for ListenerType!");
			}
            }
            else
            {
                // nil, tables and other non-number, non-string arguments end here with an error.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for ListenerType! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
	}
}
