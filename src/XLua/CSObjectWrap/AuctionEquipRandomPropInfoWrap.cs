/*
 * Exposes AuctionEquipRandomPropInfo objects to Lua through xLua. __Register installs five field
 * getters, five field setters and a constructor on the type's Lua tables. Each callback finds the
 * ObjectTranslator for the calling Lua state, takes the C# object from stack slot 1, and moves one
 * field across the boundary. Getters push one value and return 1; setters read the new value from
 * slot 2 and return 0. Any C# exception inside a callback is turned into a Lua error carrying the
 * exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class AuctionEquipRandomPropInfoWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(AuctionEquipRandomPropInfo);
            // The last four numbers size the object tables: no metamethods, no methods, five
            // getters and five setters. Keep them in step with the RegisterFunc calls below when
            // fields are added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5);
            // Index -2 is the getter table that BeginObjectRegister left on the stack. Index -1,
            // used from the Row setter on, is the setter table. Swapping them would attach reads
            // to writes.
            Utils.RegisterFunc(L, -2, "Row", _g_get_Row);
            Utils.RegisterFunc(L, -2, "PropColID", _g_get_PropColID);
            Utils.RegisterFunc(L, -2, "PropID", _g_get_PropID);
            Utils.RegisterFunc(L, -2, "PropName", _g_get_PropName);
            Utils.RegisterFunc(L, -2, "PropValue", _g_get_PropValue);
            Utils.RegisterFunc(L, -1, "Row", _s_set_Row);
            Utils.RegisterFunc(L, -1, "PropColID", _s_set_PropColID);
            Utils.RegisterFunc(L, -1, "PropID", _s_set_PropID);
            Utils.RegisterFunc(L, -1, "PropName", _s_set_PropName);
            Utils.RegisterFunc(L, -1, "PropValue", _s_set_PropValue);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the function run when Lua calls the class table. The counts
            // presize the class-level tables, with no static getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int count = LuaAPI.lua_gettop(L);

                // When Lua calls the class table, the table itself arrives as argument 1. A count
                // of 1 therefore means a call with no arguments, for example
                // CS.AuctionEquipRandomPropInfo(). Passing any argument makes the count 2, skips
                // this branch and reaches the invalid-arguments error.
                if (count == 1)
                {
                    AuctionEquipRandomPropInfo obj = new AuctionEquipRandomPropInfo();
                    // Push hands the new object to Lua, and returning 1 tells Lua that one result
                    // is on the stack.
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch(Exception e)
            {
                // The exception text, including its stack trace, is raised as a Lua error rather
                // than escaping into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to AuctionEquipRandomPropInfo constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Row(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the field is read from. If it is another type the cast
                // throws. If it is null, the field access throws. Either way the catch reports it
                // as a Lua error.
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger pushes the value as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Row);
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }

            // One return value, the field just pushed.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_PropColID(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // lua_pushint64 keeps the full 64-bit value instead of narrowing it through a
                // 32-bit push.
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.PropColID);
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_PropID(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.PropID);
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_PropName(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // The string is copied onto the Lua stack, so later changes to the C# field do not
                // affect the pushed value.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.PropName);
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_PropValue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // lua_pushnumber passes the value to Lua as a floating-point number.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.PropValue);
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Row(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the value being assigned from Lua, read here as an integer.
                gen_to_be_invoked.Row = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave no results on the Lua stack.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_PropColID(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // lua_toint64 reads all 64 bits, so a value outside the 32-bit range survives a
                // Lua round trip.
                gen_to_be_invoked.PropColID = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_PropID(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.PropID = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_PropName(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // The Lua string in slot 2 is converted to a C# string before it is stored.
                gen_to_be_invoked.PropName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_PropValue(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                AuctionEquipRandomPropInfo gen_to_be_invoked = (AuctionEquipRandomPropInfo)translator.FastGetCSObj(L, 1);
                // lua_tonumber reads slot 2 as a floating-point number, matching the getter's
                // lua_pushnumber.
                gen_to_be_invoked.PropValue = LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

    }
}
