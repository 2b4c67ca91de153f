/*
 * Binds GoldDropPackItem for Lua with XLua. __Register puts a getter and a setter for each of the
 * three byte fields into the instance metatable and registers a no-argument constructor on the
 * class table. Getters read the object at stack index 1 and push the field as an integer. Setters
 * read the new value from index 2 and narrow it to a byte. Exceptions are turned into Lua errors
 * so they stay inside the Lua call.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GoldDropPackItemWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(GoldDropPackItem);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NpcType", _g_get_NpcType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MinNum", _g_get_MinNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxNum", _g_get_MaxNum);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NpcType", _s_set_NpcType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MinNum", _s_set_MinNum);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxNum", _s_set_MaxNum);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Apart from the constructor, the class table gets no entries, because the type has no
            // static members.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // As in the other wrappers, only the class table may be on the stack; passing
                // arguments to the constructor raises the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    GoldDropPackItem result = new GoldDropPackItem();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GoldDropPackItem constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NpcType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GoldDropPackItem self = (GoldDropPackItem)translator.FastGetCSObj(L, 1);
                // The byte widens to an integer, so Lua always sees a value from 0 to 255.
                LuaAPI.xlua_pushinteger(L, self.NpcType);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Getters push one value and report 1.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MinNum(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GoldDropPackItem self = (GoldDropPackItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.MinNum);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_MaxNum(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GoldDropPackItem self = (GoldDropPackItem)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.MaxNum);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_NpcType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GoldDropPackItem self = (GoldDropPackItem)translator.FastGetCSObj(L, 1);
                // The (byte) cast keeps only the low 8 bits with no range check, so setting 300
                // stores 44 and setting -1 stores 255.
                self.NpcType = (byte)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing back, so they return 0.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MinNum(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GoldDropPackItem self = (GoldDropPackItem)translator.FastGetCSObj(L, 1);
                // The same narrowing applies, and nothing here keeps MinNum at or below MaxNum.
                self.MinNum = (byte)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_MaxNum(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GoldDropPackItem self = (GoldDropPackItem)translator.FastGetCSObj(L, 1);
                // The same low-8-bit narrowing applies to MaxNum.
                self.MaxNum = (byte)LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
