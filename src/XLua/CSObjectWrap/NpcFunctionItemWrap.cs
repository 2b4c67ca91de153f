/*
 * Exposes NpcFunctionItem to Lua as a plain record: __Register gives each of its nine members a
 * getter and a setter in the object metatable and puts only a constructor in the class table.
 * Every accessor takes the instance from stack slot 1, and setters also read the new value from
 * slot 2. Numeric members travel as Lua integers and are narrowed by C# casts on the way in, while
 * name, SubType and Icon travel as strings. Getters return one value, setters none, and any
 * exception becomes a Lua error carrying the exception's full text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class NpcFunctionItemWrap
    {
        /// <summary>
        /// The counts 0, 0, 9, 9 passed to BeginObjectRegister mean no metamethods, no methods,
        /// nine getters and nine setters, matching the registrations that follow; a member added
        /// here also needs those counts raised. Getters and setters for one name sit in separate
        /// tables so that a read and an assignment in Lua reach different callbacks.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(NpcFunctionItem);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 9, 9, -1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "funcID", new LuaCSFunction(NpcFunctionItemWrap._g_get_funcID));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "name", new LuaCSFunction(NpcFunctionItemWrap._g_get_name));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Type", new LuaCSFunction(NpcFunctionItemWrap._g_get_Type));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubType", new LuaCSFunction(NpcFunctionItemWrap._g_get_SubType));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "oneFuncOpen", new LuaCSFunction(NpcFunctionItemWrap._g_get_oneFuncOpen));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MarryStep", new LuaCSFunction(NpcFunctionItemWrap._g_get_MarryStep));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShowTips", new LuaCSFunction(NpcFunctionItemWrap._g_get_ShowTips));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Icon", new LuaCSFunction(NpcFunctionItemWrap._g_get_Icon));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ActID", new LuaCSFunction(NpcFunctionItemWrap._g_get_ActID));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "funcID", new LuaCSFunction(NpcFunctionItemWrap._s_set_funcID));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "name", new LuaCSFunction(NpcFunctionItemWrap._s_set_name));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Type", new LuaCSFunction(NpcFunctionItemWrap._s_set_Type));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SubType", new LuaCSFunction(NpcFunctionItemWrap._s_set_SubType));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "oneFuncOpen", new LuaCSFunction(NpcFunctionItemWrap._s_set_oneFuncOpen));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MarryStep", new LuaCSFunction(NpcFunctionItemWrap._s_set_MarryStep));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShowTips", new LuaCSFunction(NpcFunctionItemWrap._s_set_ShowTips));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Icon", new LuaCSFunction(NpcFunctionItemWrap._s_set_Icon));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ActID", new LuaCSFunction(NpcFunctionItemWrap._s_set_ActID));
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class table holds only the constructor, so Lua sees no static members on this
            // type.
            Utils.BeginClassRegister(type, L, new LuaCSFunction(NpcFunctionItemWrap.__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The class table arrives as the first stack value, so NpcFunctionItem() in Lua leaves a
        /// height of 1 and builds a fresh instance with default members. NpcFunctionItem(x) leaves
        /// a height of 2 and falls through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    NpcFunctionItem o = new NpcFunctionItem();
                    translator.Push(L, o);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // The exception's ToString, with its stack trace, becomes the Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            // Reached only when the argument count check fails.
            return LuaAPI.luaL_error(L, "invalid arguments to NpcFunctionItem constructor!");
        }

        /// <summary>
        /// The instance is taken from slot 1, and the cast throws if it holds another type; ActID
        /// is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ActID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ActID);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// funcID goes out as a Lua integer, read back unchanged by Lua as long as it was stored
        /// through the int setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_funcID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.funcID);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Icon is a string member, so it is pushed with lua_pushstring rather than as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Icon(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.Icon);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// MarryStep is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_MarryStep(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.MarryStep);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// name is pushed with lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_name(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.name);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// oneFuncOpen is pushed as a Lua integer, not as a Lua boolean, so Lua code must compare
        /// it numerically.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_oneFuncOpen(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.oneFuncOpen);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// ShowTips is likewise pushed as an integer, not a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ShowTips(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ShowTips);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// SubType is a string member, pushed with lua_pushstring, unlike the integer Type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_SubType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.SubType);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// Type is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Type(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Type);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// The Lua integer is narrowed to 16 bits by the ushort cast without raising an error in
        /// the default unchecked context: 70000 is stored as 4464 and -1 as 65535.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ActID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ActID = (ushort) LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// The Lua integer keeps only its low 32 bits, so 4294967297 is stored as 1; values within
        /// int range pass unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_funcID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.funcID = (int) LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// A Lua number in slot 2 is converted to its string form, as lua_tostring does for
        /// numbers, and then stored as the icon.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Icon(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Icon = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Same int narrowing as funcID: out-of-range values wrap instead of raising an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_MarryStep(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MarryStep = (int) LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Stores whatever lua_tostring yields for slot 2, with numbers turned into their string
        /// form.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_name(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.name = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Stored as int, so Lua must pass a number; a Lua true or false is not read as 1 or 0 by
        /// xlua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_oneFuncOpen(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.oneFuncOpen = (int) LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Same int narrowing as funcID; pass numbers, not Lua booleans.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ShowTips(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ShowTips = (int) LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Like name, SubType takes lua_tostring's result for slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_SubType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SubType = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Same int narrowing as funcID: 4294967298 becomes 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Type(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcFunctionItem gen_to_be_invoked = (NpcFunctionItem) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Type = (int) LuaAPI.xlua_tointeger(L, 2);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
