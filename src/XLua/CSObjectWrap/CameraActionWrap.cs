/*
 * Gives Lua scripts the CameraAction enum. __Register publishes its seven named values and a
 * __CastFrom converter on a class table. __CastFrom maps a Lua integer or an exact member name
 * back to a CameraAction and pushes it onto the Lua stack. Unknown names and unsupported argument
 * types raise Lua errors rather than returning nil.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class CameraActionWrap
    {
        public CameraActionWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// No per-instance members are exposed, so the object registration is left empty.
			Utils.BeginObjectRegister(typeof(CameraAction), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(CameraAction), L, translator, null, null, null, null, null);

            // 8 is the seven CameraAction constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(CameraAction), L, null, 8, 0, 0);
			
			
			// The -4 index is the class table's position below the values BeginClassRegister
			// pushed, so every RegisterObject and RegisterFunc must run before EndClassRegister.
			Utils.RegisterObject(L, translator, -4, "CameraAction_None", CameraAction.CameraAction_None);
			Utils.RegisterObject(L, translator, -4, "CameraAction_Normal", CameraAction.CameraAction_Normal);
			Utils.RegisterObject(L, translator, -4, "CameraAction_Task", CameraAction.CameraAction_Task);
			Utils.RegisterObject(L, translator, -4, "CameraAction_Attack", CameraAction.CameraAction_Attack);
			Utils.RegisterObject(L, translator, -4, "CameraAction_Follow", CameraAction.CameraAction_Follow);
			Utils.RegisterObject(L, translator, -4, "CameraAction_Boss", CameraAction.CameraAction_Boss);
			Utils.RegisterObject(L, translator, -4, "CameraAction_Fashion", CameraAction.CameraAction_Fashion);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(CameraAction), L, translator);
		}
		
		/// <summary>
		/// The attribute marks this static method as a lua_CSFunction callback, so it can be passed
		/// to the native Lua library as a function pointer on AOT platforms.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no validation: the integer 100 becomes CameraAction 100 whether or not
                // such a member exists.
                translator.PushCameraAction(L, (CameraAction)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the seven names below are accepted; any other string falls through to the
                // error branch.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_None")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_None);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_Normal")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_Normal);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_Task")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_Task);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_Attack")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_Attack);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_Follow")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_Follow);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_Boss")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_Boss);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CameraAction_Fashion")) {
				translator.PushCameraAction(L, CameraAction.CameraAction_Fashion);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for CameraAction!");
			}
            }
            else
            {
                // The message appends the Lua type that was actually received, for example a table
                // or nil.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for CameraAction! Expect number or string, got + " + lua_type);
            }

            // Returning 1 tells Lua that one value, the converted CameraAction, was left on the
            // stack.
            return 1;
        }
	}
}
