/*
 * Connects the HUDAnimType enum to Lua. __Register exposes the six named values and __CastFrom on
 * a class table. __CastFrom converts a Lua integer or member name into a HUDAnimType on the Lua
 * stack. The name NONE here resolves only to HUDAnimType.NONE, because each enum has its own
 * __CastFrom.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HUDAnimTypeWrap
    {
        public HUDAnimTypeWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The object-side registration has zero counts and null tables, so no instance members
			// are added.
			Utils.BeginObjectRegister(typeof(HUDAnimType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HUDAnimType), L, translator, null, null, null, null, null);

            // 7 counts the six HUDAnimType constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(HUDAnimType), L, null, 7, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "NONE", HUDAnimType.NONE);
			Utils.RegisterObject(L, translator, -4, "SCALE", HUDAnimType.SCALE);
			Utils.RegisterObject(L, translator, -4, "MOVE", HUDAnimType.MOVE);
			Utils.RegisterObject(L, translator, -4, "ALPHA", HUDAnimType.ALPHA);
			Utils.RegisterObject(L, translator, -4, "PIN", HUDAnimType.PIN);
			Utils.RegisterObject(L, translator, -4, "SEQFLOAT", HUDAnimType.SEQFLOAT);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(HUDAnimType), L, translator);
		}
		
		/// <summary>
		/// Marks the method as a lua_CSFunction callback, so native Lua code can invoke it through
		/// a function pointer on AOT builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without a range check, so 10 gives HUDAnimType 10.
                translator.PushHUDAnimType(L, (HUDAnimType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only these six exact names are converted; any other string triggers the error
                // branch.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE")) {
				translator.PushHUDAnimType(L, HUDAnimType.NONE);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "SCALE")) {
				translator.PushHUDAnimType(L, HUDAnimType.SCALE);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "MOVE")) {
				translator.PushHUDAnimType(L, HUDAnimType.MOVE);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "ALPHA")) {
				translator.PushHUDAnimType(L, HUDAnimType.ALPHA);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "PIN")) {
				translator.PushHUDAnimType(L, HUDAnimType.PIN);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "SEQFLOAT")) {
				translator.PushHUDAnimType(L, HUDAnimType.SEQFLOAT);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for HUDAnimType!");
			}
            }
            else
            {
                // Types other than number and string are rejected, and the message names the type
                // received.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HUDAnimType! Expect number or string, got + " + lua_type);
            }

            // The converted HUDAnimType is the one result left for the caller.
            return 1;
        }
	}
}
