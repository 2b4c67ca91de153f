/*
 * Binds ItemButton to xLua so Lua scripts can construct one and read or write its seven fields by
 * name. __Register runs once per Lua state: it fills a getter table and a setter table with one
 * static callback per field, then attaches __CreateInstance as the class constructor. Each
 * callback looks up the state's ObjectTranslator, takes the ItemButton at stack index 1, and moves
 * one value between the Lua stack and the matching C# field. An exception inside any callback is
 * caught and re-raised as a Lua error instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class ItemButtonWrap
    {
        /// <summary>
        /// Called with the Lua state being set up; the translator found for L here is the same one
        /// each callback below looks up again on every call.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(ItemButton);
            // The two zeros declare no metamethods and no instance methods, and the two sevens are
            // the getter and setter counts, matching the seven registrations in each block below,
            // so adding a field means raising both counts.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 7, 7, -1);

            // Index -2 is the getter table pushed by BeginObjectRegister, so these calls must stay
            // between the Begin and End calls; each key is the Lua-side name, spelled exactly like
            // the C# field.
            Utils.RegisterFunc(L, -2, "id", _g_get_id);
            Utils.RegisterFunc(L, -2, "uiname", _g_get_uiname);
            Utils.RegisterFunc(L, -2, "param", _g_get_param);
            Utils.RegisterFunc(L, -2, "desc", _g_get_desc);
            Utils.RegisterFunc(L, -2, "level", _g_get_level);
            Utils.RegisterFunc(L, -2, "guild", _g_get_guild);
            Utils.RegisterFunc(L, -2, "auction", _g_get_auction);

            // Index -1 is the setter table, where the same seven names map to assignment
            // callbacks.
            Utils.RegisterFunc(L, -1, "id", _s_set_id);
            Utils.RegisterFunc(L, -1, "uiname", _s_set_uiname);
            Utils.RegisterFunc(L, -1, "param", _s_set_param);
            Utils.RegisterFunc(L, -1, "desc", _s_set_desc);
            Utils.RegisterFunc(L, -1, "level", _s_set_level);
            Utils.RegisterFunc(L, -1, "guild", _s_set_guild);
            Utils.RegisterFunc(L, -1, "auction", _s_set_auction);

            // Closes object registration with no indexer, base-type or array hooks, so field
            // access resolves only through the two tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Makes the class table callable, with __CreateInstance as its constructor; the
            // trailing zeros declare no static getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructor callback that succeeds only for a call with no user arguments and leaves the
        /// new object as its single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, the table itself sits at index 1, so a top of 1
                // means ItemButton() with no arguments; ItemButton(5) gives a top of 2 and falls
                // through to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    ItemButton instance = new ItemButton();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // The exception text, including its type and message, becomes the Lua error seen
                // by the calling script.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ItemButton constructor!");
        }

        /// <summary>
        /// Getter pattern shared by all seven: resolve the ItemButton at index 1, push one value,
        /// and return 1 so Lua takes one result. If index 1 does not hold an ItemButton, the cast
        /// or field read throws and the catch turns it into a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_id(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // The int field is pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, self.id);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_uiname(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, self.uiname);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_param(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // A List<int> has no Lua primitive form, so it goes through translator.Push
                // instead of a direct push call.
                translator.Push(L, self.param);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_desc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, self.desc);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_level(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.level);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_guild(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // Pushed as a real Lua boolean, so Lua sees true or false rather than 1 or 0.
                LuaAPI.lua_pushboolean(L, self.guild);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_auction(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, self.auction);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        /// <summary>
        /// Setter pattern shared by all seven: the object is at index 1 and the new value at index
        /// 2, and returning 0 means nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_id(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // xlua_tointeger reads the Lua value as an int for the field.
                self.id = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_uiname(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                self.uiname = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_param(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // The translator is asked to turn the value at index 2 into a List<int>, and the
                // result replaces the field's list reference.
                self.param = (List<int>)translator.GetObject(L, 2, typeof(List<int>));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_desc(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                self.desc = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_level(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                self.level = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_guild(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules, where only nil and false are false, so
                // writing guild = 0 from Lua stores true.
                self.guild = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_auction(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ItemButton self = (ItemButton)translator.FastGetCSObj(L, 1);
                // Same truth rules as guild: auction = nil clears the flag, while any number,
                // including 0, sets it.
                self.auction = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
