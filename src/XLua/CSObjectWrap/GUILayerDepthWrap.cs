/*
 * Lets Lua read the three GUILayerDepth values from a class table. Through __CastFrom, Lua can
 * also turn an integer or a member name into a GUILayerDepth, and invalid input raises a Lua
 * error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class GUILayerDepthWrap
    {
        public GUILayerDepthWrap()
        {
		}
		
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(GUILayerDepth), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GUILayerDepth), L, translator, null, null, null, null, null);

            // The count of 4 covers GLD_FIXED, GLD_POPUP, GLD_TOP and __CastFrom.
            Utils.BeginClassRegister(typeof(GUILayerDepth), L, null, 4, 0, 0);
			
			
			// These writes go to the class table at stack index -4, so they rely on
			// BeginClassRegister having just run.
			Utils.RegisterObject(L, translator, -4, "GLD_FIXED", GUILayerDepth.GLD_FIXED);
			Utils.RegisterObject(L, translator, -4, "GLD_POPUP", GUILayerDepth.GLD_POPUP);
			Utils.RegisterObject(L, translator, -4, "GLD_TOP", GUILayerDepth.GLD_TOP);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(GUILayerDepth), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);

            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast directly, so 5 becomes GUILayerDepth 5 with no check against
                // the three names.
                translator.PushGUILayerDepth(L, (GUILayerDepth)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "GLD_FIXED")) {
				translator.PushGUILayerDepth(L, GUILayerDepth.GLD_FIXED);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "GLD_POPUP")) {
				translator.PushGUILayerDepth(L, GUILayerDepth.GLD_POPUP);
			} else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "GLD_TOP")) {
				translator.PushGUILayerDepth(L, GUILayerDepth.GLD_TOP);
			} else {
				// A string other than GLD_FIXED, GLD_POPUP or GLD_TOP stops here with a Lua error.
				return LuaDLL.Lua.luaL_error(L, "invalid string for GUILayerDepth!");
			}
            }
            else
            {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for GUILayerDepth! Expect number or string, got + " + lua_type);
            }

            // Returns one Lua result, the pushed GUILayerDepth.
            return 1;
        }
	}
}
