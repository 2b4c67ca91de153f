/*
 * Bridges the ViewEventType enum into Lua: __Register places each of its nine members and a
 * __CastFrom converter on a class table, and __CastFrom maps a Lua number or member name to a
 * ViewEventType value. Lookup by name relies on memberNames and memberValues staying aligned index
 * for index, and each successful cast returns one pushed result.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    using LuaAPI = XLua.LuaDLL.Lua;

    public class ViewEventTypeWrap
    {
        private static readonly string[] memberNames =
        {
            "CREATE",
            "DELETE",
            "ADD",
            "REMOVE",
            "REMOVE_BEFORE",
            "PROPERTY",
            "CHANGE",
            "CHANGE_COUNT_BEFORE",
            "CHANGE_COUNT_AFTER",
        };

        /// <summary>
        /// The enum's explicit values 0 to 8 follow this order, so memberValues[i] equals i, e.g.
        /// index 3 is REMOVE.
        /// </summary>
        private static readonly ViewEventType[] memberValues =
        {
            ViewEventType.CREATE,
            ViewEventType.DELETE,
            ViewEventType.ADD,
            ViewEventType.REMOVE,
            ViewEventType.REMOVE_BEFORE,
            ViewEventType.PROPERTY,
            ViewEventType.CHANGE,
            ViewEventType.CHANGE_COUNT_BEFORE,
            ViewEventType.CHANGE_COUNT_AFTER,
        };

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(ViewEventType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(ViewEventType), L, translator, null, null, null, null, null);

            // 10 counts the nine members plus __CastFrom.
            Utils.BeginClassRegister(typeof(ViewEventType), L, null, 10, 0, 0);
            for (int i = 0; i < memberNames.Length; i++)
            {
                Utils.RegisterObject(L, translator, -4, memberNames[i], memberValues[i]);
            }
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(ViewEventType), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // Returning 1 tells Lua one result was pushed; the number 8 arrives as
                // CHANGE_COUNT_AFTER.
                translator.PushViewEventType(L, (ViewEventType)LuaAPI.xlua_tointeger(L, 1));
                return 1;
            }

            if (luaType == LuaTypes.LUA_TSTRING)
            {
                for (int i = 0; i < memberNames.Length; i++)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 1, memberNames[i]))
                    {
                        translator.PushViewEventType(L, memberValues[i]);
                        return 1;
                    }
                }
                // Reached only when no name matched, e.g. lowercase "add"; luaL_error raises a Lua
                // error instead of returning normally.
                return LuaAPI.luaL_error(L, "invalid string for ViewEventType!");
            }

            // Tables, booleans, nil and any other argument that is neither number nor string end
            // here.
            return LuaAPI.luaL_error(L, "invalid lua type for ViewEventType! Expect number or string, got + " + luaType);
        }
    }
}
