/*
 * Exposes the DayNightType enum to Lua through xLua: __Register builds a class table holding each
 * named member plus a __CastFrom converter, and __CastFrom turns a Lua number or member-name
 * string into a DayNightType pushed back to Lua. The two static arrays are parallel, so index i
 * pairs a name with its value, and both registration and string lookup rely on that pairing.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    using LuaAPI = XLua.LuaDLL.Lua;

    public class DayNightTypeWrap
    {
        /// <summary>
        /// Must stay in the same order as memberValues, because a name found at index i resolves to
        /// memberValues[i].
        /// </summary>
        private static readonly string[] memberNames =
        {
            "DayNightType_None",
            "DayNightType_Day",
            "DayNightType_Night",
        };

        private static readonly DayNightType[] memberValues =
        {
            DayNightType.DayNightType_None,
            DayNightType.DayNightType_Day,
            DayNightType.DayNightType_Night,
        };

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(DayNightType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(DayNightType), L, translator, null, null, null, null, null);

            // The 4 matches the three members plus __CastFrom; keep it in step when members
            // change.
            Utils.BeginClassRegister(typeof(DayNightType), L, null, 4, 0, 0);
            for (int i = 0; i < memberNames.Length; i++)
            {
                Utils.RegisterObject(L, translator, -4, memberNames[i], memberValues[i]);
            }
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(DayNightType), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast as it stands, so 5 yields an unnamed DayNightType value
                // rather than an error.
                translator.PushDayNightType(L, (DayNightType)LuaAPI.xlua_tointeger(L, 1));
                return 1;
            }

            if (luaType == LuaTypes.LUA_TSTRING)
            {
                for (int i = 0; i < memberNames.Length; i++)
                {
                    if (LuaAPI.xlua_is_eq_str(L, 1, memberNames[i]))
                    {
                        translator.PushDayNightType(L, memberValues[i]);
                        return 1;
                    }
                }
                // Name matching compares whole names, so only the full "DayNightType_Day"
                // resolves, to value 1, and a bare "Day" ends here.
                return LuaAPI.luaL_error(L, "invalid string for DayNightType!");
            }

            return LuaAPI.luaL_error(L, "invalid lua type for DayNightType! Expect number or string, got + " + luaType);
        }
    }
}
