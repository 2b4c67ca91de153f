/*
 * Exposes the CGEffect type to Lua with no instance members and no static members, only a
 * constructor. __Register sets up empty instance tables and a class table bound to
 * __CreateInstance, and that callback builds a CGEffect and pushes it back onto the calling Lua
 * state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;
using UnityEngine.Profiling;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class CGEffectWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CGEffect);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The __CreateInstance delegate passed here is the class table's only entry point, and
            // no static fields or functions are added before EndClassRegister.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack of exactly one value builds an instance. Any other count leaves the
                // try block and ends in the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    CGEffect result = new CGEffect();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CGEffect constructor!");
        }
    }
}
