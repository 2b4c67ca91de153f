/*
 * Binds ItemCost to xLua so Lua can create one with no arguments and read or write ID and Count by
 * name. __Register fills the getter and setter tables for the Lua state and makes the class table
 * callable. Each callback takes the object at stack index 1, and setters read the new value from
 * index 2. Every callback catches exceptions and raises them as Lua errors.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class ItemCostWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(ItemCost);
            // The two twos are the getter and setter counts and match the two registrations under
            // each table index below.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);

            Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            Utils.RegisterFunc(L, -2, "Count", _g_get_Count);

            Utils.RegisterFunc(L, -1, "ID", _s_set_ID);
            Utils.RegisterFunc(L, -1, "Count", _s_set_Count);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Makes the class table callable through __CreateInstance; the zeros declare no static
            // members.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A top of 1 is the class table alone, so ItemCost() works, while ItemCost(1, 2)
                // has a top of 3 and reaches the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    ItemCost instance = new ItemCost();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ItemCost constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemCost self = (ItemCost)translator.FastGetCSObj(L, 1);
                // ID is a long, so it is pushed as a 64-bit value rather than through
                // xlua_pushinteger, which takes an int; IDs beyond int range keep their value.
                LuaAPI.lua_pushint64(L, self.ID);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_Count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemCost self = (ItemCost)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.Count);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemCost self = (ItemCost)translator.FastGetCSObj(L, 1);
                // lua_toint64 reads the value back as a long, matching the 64-bit push in the ID
                // getter.
                self.ID = LuaAPI.lua_toint64(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_Count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemCost self = (ItemCost)translator.FastGetCSObj(L, 1);
                // Count stays an int and uses the int conversion, unlike ID.
                self.Count = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
