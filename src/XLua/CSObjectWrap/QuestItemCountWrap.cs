/*
 * Exposes QuestItemCount to Lua through xLua by registering its ID and Count properties as getters
 * and setters on the object's registration tables, and a constructor on the class table. Each
 * callback finds the ObjectTranslator bound to the Lua state, reads the C# instance from stack
 * slot 1 and converts values across the boundary. Any C# exception is turned into a Lua error
 * instead of escaping into native code.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class QuestItemCountWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(QuestItemCount);
            // The counts reserve room for two getters and two setters; the getter table then sits
            // at stack index -2 and the setter table at -1, which the following RegisterFunc calls
            // rely on.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
            Utils.RegisterFunc(L, -2, "ID", _g_get_ID);
            Utils.RegisterFunc(L, -2, "Count", _g_get_Count);
            Utils.RegisterFunc(L, -1, "ID", _s_set_ID);
            Utils.RegisterFunc(L, -1, "Count", _s_set_Count);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only exactly one stack value is accepted, so a call with any extra argument
                // falls through to the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    QuestItemCount obj = new QuestItemCount();
                    translator.Push(L, obj);
                    return 1;
                }
            }
            catch(Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument count check fails, since the success path returns
            // inside the try.
            return LuaAPI.luaL_error(L, "invalid arguments to QuestItemCount constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the Lua-side object whose property is read; a value of another type
                // makes the cast throw, which becomes a Lua error.
                QuestItemCount gen_to_be_invoked = (QuestItemCount)translator.FastGetCSObj(L, 1);
                // ID travels as a 64-bit integer here and in its setter, while Count uses xLua's
                // plain integer conversion.
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.ID);
            }
            catch(Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // One result, the pushed property value, is returned to Lua.
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestItemCount gen_to_be_invoked = (QuestItemCount)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Count);
            }
            catch(Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestItemCount gen_to_be_invoked = (QuestItemCount)translator.FastGetCSObj(L, 1);
                // Slot 2 carries the value assigned from Lua.
                gen_to_be_invoked.ID = LuaAPI.lua_toint64(L, 2);
            }
            catch(Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Setters leave no results for Lua.
            return 0;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Count(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                QuestItemCount gen_to_be_invoked = (QuestItemCount)translator.FastGetCSObj(L, 1);
                // Count is converted from slot 2 with the same integer helper its getter uses.
                gen_to_be_invoked.Count = LuaAPI.xlua_tointeger(L, 2);
            }
            catch(Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
