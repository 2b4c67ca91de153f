/*
 * Exposes PropRange to Lua through xLua. __Register builds the instance tables with a getter and a
 * setter for each of min_value and max_value, plus a class table whose constructor makes a new
 * PropRange. Each callback looks up the ObjectTranslator for the Lua state and reads its arguments
 * from the Lua stack. Any C# exception inside a callback is caught and raised as a Lua error
 * carrying the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class PropRangeWrap
    {
        public PropRangeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type t = typeof(PropRange);
            // The four counts size the instance tables: no metamethods, no methods, two getters
            // and two setters, matching the four RegisterFunc calls that follow.
            Utils.BeginObjectRegister(t, L, translator, 0, 0, 2, 2);
            // GETTER_IDX and SETTER_IDX point at tables that BeginObjectRegister left on the Lua
            // stack, so these calls must stay between it and EndObjectRegister. Reading
            // obj.min_value in Lua runs _g_get_min_value, and assigning it runs _s_set_min_value.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "min_value", new LuaCSFunction(PropRangeWrap._g_get_min_value));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "max_value", new LuaCSFunction(PropRangeWrap._g_get_max_value));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "min_value", new LuaCSFunction(PropRangeWrap._s_set_min_value));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "max_value", new LuaCSFunction(PropRangeWrap._s_set_max_value));
            Utils.EndObjectRegister(t, L, translator, null, null, null, null, null);
            // The class table gets __CreateInstance as its constructor. It is sized for one class
            // field and has no static getters or setters, and no static functions are registered
            // on it.
            Utils.BeginClassRegister(t, L, new LuaCSFunction(PropRangeWrap.__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(t, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only the single stack value seen when Lua calls PropRange() with no arguments is
                // accepted. Passing any constructor argument changes the count and raises a Lua
                // error.
                if (LuaAPI.lua_gettop(L) != 1)
                {
                    return LuaAPI.luaL_error(L, "invalid arguments to PropRange constructor!");
                }
                PropRange obj = new PropRange();
                translator.Push(L, obj);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            // One result is reported, which is the object pushed by translator.Push.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_min_value(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the object whose field is read. If it is not a PropRange, the cast
                // throws and the catch reports the failure as a Lua error.
                PropRange gen_to_be_invoked = (PropRange)translator.FastGetCSObj(L, 1);
                // The float field is widened to double because Lua numbers are pushed as doubles.
                LuaAPI.lua_pushnumber(L, (double)gen_to_be_invoked.min_value);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_max_value(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PropRange gen_to_be_invoked = (PropRange)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, (double)gen_to_be_invoked.max_value);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_min_value(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PropRange gen_to_be_invoked = (PropRange)translator.FastGetCSObj(L, 1);
                // lua_tonumber gives 0 for a value it cannot convert, so assigning a non-numeric
                // string stores 0. The double is then narrowed to float, so 0.1 is stored as the
                // nearest float.
                gen_to_be_invoked.min_value = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            // A setter pushes nothing, so it reports zero results.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_max_value(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                PropRange gen_to_be_invoked = (PropRange)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.max_value = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
