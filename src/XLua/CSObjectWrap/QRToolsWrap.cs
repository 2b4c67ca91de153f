/*
 * Exposes QRTools to Lua as a class table with a no-argument constructor and a static Encode
 * function. Encode passes a content string and two integer sizes to QRTools.Encode and returns the
 * resulting Color32 array through the translator. Exceptions in either callback are raised as Lua
 * errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using UnityEngine;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class QRToolsWrap
    {
        public QRToolsWrap()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The constructor takes no arguments from Lua, so any count other than the single
                // stack value is rejected.
                if (LuaAPI.lua_gettop(L) != 1)
                {
                    return LuaAPI.luaL_error(L, "invalid arguments to QRTools constructor!");
                }
                QRTools obj = new QRTools();
                translator.Push(L, obj);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Encode_xlua_st_(IntPtr L)
        {
            int num;
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                string contents = LuaAPI.lua_tostring(L, 1);
                // xlua_tointeger gives 0 for a value that is not a number, and no count check is
                // done, so Encode("text") passes a width and height of 0.
                int width = LuaAPI.xlua_tointeger(L, 2);
                int height = LuaAPI.xlua_tointeger(L, 3);
                Color32[] array = QRTools.Encode(contents, width, height);
                // The Color32 array is pushed as a C# object through the translator, so Lua
                // receives one value.
                translator.Push(L, array);
                num = 1;
            }
            catch (Exception exception)
            {
                // The result count is kept in num so that both paths share the single return. On
                // error, num holds the value from luaL_error.
                num = LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return num;
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type t = typeof(QRTools);
            Utils.BeginObjectRegister(t, L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(t, L, translator, null, null, null, null, null);
            // The class table is sized for two fields, one more than the single Encode function
            // registered next.
            Utils.BeginClassRegister(t, L, new LuaCSFunction(QRToolsWrap.__CreateInstance), 2, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Encode", new LuaCSFunction(QRToolsWrap._m_Encode_xlua_st_));
            Utils.EndClassRegister(t, L, translator);
        }
    }
}
