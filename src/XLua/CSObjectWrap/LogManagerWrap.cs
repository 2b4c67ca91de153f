/*
 * Exposes LogManager to Lua through xLua. __Register fills the object metatable with the five
 * logging methods and gives the class table a constructor and an Instance getter. Each callback
 * finds the translator for the Lua state, reads self from slot 1 and the arguments from slot 2
 * onward, calls the C# member, and returns how many values it pushed. A C# exception inside a
 * callback becomes a Lua error that carries the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;

    public class LogManagerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LogManager);

            // The counts 0, 5, 0, 0 declare no meta-methods, five methods, no getters and no
            // setters, and they must match the RegisterFunc calls that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0, -1);
            // Index -3 addresses the method table that BeginObjectRegister left on the stack.
            Utils.RegisterFunc(L, -3, "Log", _m_Log);
            Utils.RegisterFunc(L, -3, "LogWarning", _m_LogWarning);
            Utils.RegisterFunc(L, -3, "LogError", _m_LogError);
            Utils.RegisterFunc(L, -3, "LogFight", _m_LogFight);
            Utils.RegisterFunc(L, -3, "LogException", _m_LogException);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // On the static side there is one getter, Instance, and no setter, and
            // __CreateInstance becomes the constructor Lua calls on the class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A bare constructor call leaves only the class table on the stack, so a top of 1
                // means no arguments were given. Any other count falls through to the error below.
                if (Lua.lua_gettop(L) == 1)
                {
                    // The component is built with new rather than AddComponent, so it is not
                    // attached to a GameObject.
                    translator.Push(L, new LogManager());
                    return 1;
                }
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            return Lua.luaL_error(L, "invalid arguments to LogManager constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_Log(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds self for a colon call. If it holds some other object, the cast
                // throws and the catch reports a Lua error.
                LogManager self = (LogManager)translator.FastGetCSObj(L, 1);
                // GetParams gathers every value from slot 2 to the top into an object array, so
                // log:Log("a", 1) yields a two-element message.
                object[] message = translator.GetParams<object>(L, 2);
                self.Log(message);
                // The C# method is void and nothing is pushed, so the callback returns 0.
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_LogWarning(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LogManager self = (LogManager)translator.FastGetCSObj(L, 1);
                object[] message = translator.GetParams<object>(L, 2);
                self.LogWarning(message);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_LogError(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LogManager self = (LogManager)translator.FastGetCSObj(L, 1);
                object[] message = translator.GetParams<object>(L, 2);
                self.LogError(message);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_LogFight(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LogManager self = (LogManager)translator.FastGetCSObj(L, 1);
                object[] message = translator.GetParams<object>(L, 2);
                self.LogFight(message);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _m_LogException(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LogManager self = (LogManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to an Exception through the translator before it is
                // forwarded.
                Exception exception = (Exception)translator.GetObject(L, 2, typeof(Exception));
                self.LogException(exception);
                return 0;
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If no component has woken yet, LogManager.Instance creates the shared instance
                // before it is pushed.
                translator.Push(L, LogManager.Instance);
            }
            catch (Exception e)
            {
                return Lua.luaL_error(L, "c# exception:" + e);
            }
            // The count of one is returned after the try. On an exception the catch returns the
            // error instead.
            return 1;
        }
    }
}
