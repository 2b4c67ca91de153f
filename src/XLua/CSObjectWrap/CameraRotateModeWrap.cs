/*
 * Binds the CameraRotateMode enum for Lua use. __Register places the three named values and
 * __CastFrom on a class table. __CastFrom rebuilds a CameraRotateMode from a Lua integer or one of
 * those three names, and raises a Lua error for anything else.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class CameraRotateModeWrap
    {
        public CameraRotateModeWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// No instance members are registered for CameraRotateMode values.
			Utils.BeginObjectRegister(typeof(CameraRotateMode), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(CameraRotateMode), L, translator, null, null, null, null, null);

            // 4 is the three constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(CameraRotateMode), L, null, 4, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "CameraRotateMode_Auto", CameraRotateMode.CameraRotateMode_Auto);
			Utils.RegisterObject(L, translator, -4, "CameraRotateMode_Reset", CameraRotateMode.CameraRotateMode_Reset);
			Utils.RegisterObject(L, translator, -4, "CameraRotateMode_Manul", CameraRotateMode.CameraRotateMode_Manul);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(CameraRotateMode), L, translator);
		}
		
		/// <summary>
		/// The attribute lets this method be handed to native Lua code as a lua_CSFunction pointer
		/// under AOT compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast does not check range, so 7 produces CameraRotateMode 7 even without a
                // member of that value.
                translator.PushCameraRotateMode(L, (CameraRotateMode)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names must match one of the three registered spellings, including
                // CameraRotateMode_Manul as written.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraRotateMode_Auto")) {
				translator.PushCameraRotateMode(L, CameraRotateMode.CameraRotateMode_Auto);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraRotateMode_Reset")) {
				translator.PushCameraRotateMode(L, CameraRotateMode.CameraRotateMode_Reset);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraRotateMode_Manul")) {
				translator.PushCameraRotateMode(L, CameraRotateMode.CameraRotateMode_Manul);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for CameraRotateMode!");
			}
            }
            else
            {
                // Any other Lua type, such as a table or nil, raises an error naming that type.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for CameraRotateMode! Expect number or string, got + " + lua_type);
            }

            // The converted value is the single result returned to Lua.
            return 1;
        }
	}
}
