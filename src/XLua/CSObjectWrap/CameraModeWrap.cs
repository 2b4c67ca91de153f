/*
 * Makes the CameraMode enum reachable from Lua. __Register creates a class table that holds the
 * six CameraMode constants and a __CastFrom helper. __CastFrom accepts either a number, cast
 * directly, or a member name, matched against the same six names, and pushes the resulting
 * CameraMode for the caller.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class CameraModeWrap
    {
        public CameraModeWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Instance-side registration with zero counts and null tables means CameraMode values
			// gain no methods or properties here.
			Utils.BeginObjectRegister(typeof(CameraMode), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(CameraMode), L, translator, null, null, null, null, null);

            // Seven class fields: six constants and the __CastFrom function.
            Utils.BeginClassRegister(typeof(CameraMode), L, null, 7, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "CameraMode_Unknown", CameraMode.CameraMode_Unknown);
			Utils.RegisterObject(L, translator, -4, "CameraMode_25DLock", CameraMode.CameraMode_25DLock);
			Utils.RegisterObject(L, translator, -4, "CameraMode_25", CameraMode.CameraMode_25);
			Utils.RegisterObject(L, translator, -4, "CameraMode_3D", CameraMode.CameraMode_3D);
			Utils.RegisterObject(L, translator, -4, "CameraMode_LockTarget", CameraMode.CameraMode_LockTarget);
			// CameraMode_Max is registered like the other members, and __CastFrom also accepts it
			// by name.
			Utils.RegisterObject(L, translator, -4, "CameraMode_Max", CameraMode.CameraMode_Max);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(CameraMode), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer passes through the cast unchanged, so -1 yields CameraMode -1.
                translator.PushCameraMode(L, (CameraMode)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each branch compares the first argument with one name; an unlisted name reaches
                // the luaL_error branch.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraMode_Unknown")) {
				translator.PushCameraMode(L, CameraMode.CameraMode_Unknown);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraMode_25DLock")) {
				translator.PushCameraMode(L, CameraMode.CameraMode_25DLock);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraMode_25")) {
				translator.PushCameraMode(L, CameraMode.CameraMode_25);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraMode_3D")) {
				translator.PushCameraMode(L, CameraMode.CameraMode_3D);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraMode_LockTarget")) {
				translator.PushCameraMode(L, CameraMode.CameraMode_LockTarget);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraMode_Max")) {
				translator.PushCameraMode(L, CameraMode.CameraMode_Max);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for CameraMode!");
			}
            }
            else
            {
                // Values other than numbers and strings are rejected here with the received type
                // in the message.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for CameraMode! Expect number or string, got + " + lua_type);
            }

            // One value, the CameraMode, is left on the stack as the result.
            return 1;
        }
	}
}
