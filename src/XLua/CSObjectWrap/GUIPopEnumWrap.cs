/*
 * Registers the GUIPopEnum enum with xLua. The six named values and a __CastFrom converter are
 * placed on the Lua class table. __CastFrom accepts an integer, cast without checking, or one of
 * the six names, and pushes the GUIPopEnum it produces. Any other input raises a Lua error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class GUIPopEnumWrap
    {
        public GUIPopEnumWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// GUIPopEnum values get no instance methods, getters or setters from this
			// registration.
			Utils.BeginObjectRegister(typeof(GUIPopEnum), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GUIPopEnum), L, translator, null, null, null, null, null);

            // Seven class fields: six constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(GUIPopEnum), L, null, 7, 0, 0);
			
			
			// Index -4 addresses the class table set up by BeginClassRegister, so nothing may be
			// pushed between these calls.
			Utils.RegisterObject(L, translator, -4, "Enum_None", GUIPopEnum.Enum_None);
			Utils.RegisterObject(L, translator, -4, "Enum_Scale", GUIPopEnum.Enum_Scale);
			Utils.RegisterObject(L, translator, -4, "Enum_L2R", GUIPopEnum.Enum_L2R);
			Utils.RegisterObject(L, translator, -4, "Enum_R2L", GUIPopEnum.Enum_R2L);
			Utils.RegisterObject(L, translator, -4, "Enum_T2B", GUIPopEnum.Enum_T2B);
			Utils.RegisterObject(L, translator, -4, "Enum_B2T", GUIPopEnum.Enum_B2T);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(GUIPopEnum), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer becomes a GUIPopEnum, so 42 yields GUIPopEnum 42 even though only
                // six names are registered.
                translator.PushGUIPopEnum(L, (GUIPopEnum)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The name is checked against each of the six members in order, and the first
                // match wins.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Enum_None")) {
				translator.PushGUIPopEnum(L, GUIPopEnum.Enum_None);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Enum_Scale")) {
				translator.PushGUIPopEnum(L, GUIPopEnum.Enum_Scale);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Enum_L2R")) {
				translator.PushGUIPopEnum(L, GUIPopEnum.Enum_L2R);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Enum_R2L")) {
				translator.PushGUIPopEnum(L, GUIPopEnum.Enum_R2L);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Enum_T2B")) {
				translator.PushGUIPopEnum(L, GUIPopEnum.Enum_T2B);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Enum_B2T")) {
				translator.PushGUIPopEnum(L, GUIPopEnum.Enum_B2T);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for GUIPopEnum!");
			}
            }
            else
            {
                // The error text includes the Lua type that was passed, for example a boolean.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for GUIPopEnum! Expect number or string, got + " + lua_type);
            }

            // A single value, the GUIPopEnum, is returned to Lua.
            return 1;
        }
	}
}
