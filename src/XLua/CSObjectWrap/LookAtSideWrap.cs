/*
 * Makes the LookAtSide enum usable from Lua. __Register writes its four named values and a
 * __CastFrom converter to a class table. __CastFrom builds a LookAtSide from a Lua integer or one
 * of the four names and pushes it back. Unknown names and wrong argument types raise Lua errors.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LookAtSideWrap
    {
        public LookAtSideWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(LookAtSide), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(LookAtSide), L, translator, null, null, null, null, null);

            // 5 is the four LookAtSide constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(LookAtSide), L, null, 5, 0, 0);
			
			
			// Each registration targets the class table at stack index -4, so it must run between
			// BeginClassRegister and EndClassRegister.
			Utils.RegisterObject(L, translator, -4, "LookAtAuto", LookAtSide.LookAtAuto);
			Utils.RegisterObject(L, translator, -4, "LookAtFromBack", LookAtSide.LookAtFromBack);
			Utils.RegisterObject(L, translator, -4, "LookAtFromLeft", LookAtSide.LookAtFromLeft);
			Utils.RegisterObject(L, translator, -4, "LookAtFromRight", LookAtSide.LookAtFromRight);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(LookAtSide), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number goes through an unchecked cast, so 8 produces LookAtSide 8 with no
                // matching name.
                translator.PushLookAtSide(L, (LookAtSide)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The first argument is compared with each of the four names, and an unmatched
                // string reaches the error branch.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "LookAtAuto")) {
				translator.PushLookAtSide(L, LookAtSide.LookAtAuto);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "LookAtFromBack")) {
				translator.PushLookAtSide(L, LookAtSide.LookAtFromBack);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "LookAtFromLeft")) {
				translator.PushLookAtSide(L, LookAtSide.LookAtFromLeft);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "LookAtFromRight")) {
				translator.PushLookAtSide(L, LookAtSide.LookAtFromRight);
			} else {
				return LuaDLL.Lua.luaL_error(L, "invalid string for LookAtSide!");
			}
            }
            else
            {
                // Any argument that is neither a number nor a string raises a Lua error reporting
                // its type.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for LookAtSide! Expect number or string, got + " + lua_type);
            }

            // One value, the LookAtSide, is returned to the Lua caller.
            return 1;
        }
	}
}
