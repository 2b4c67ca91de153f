/*
 * Exposes UGUITweenFill to Lua through xLua in the same way as the colour wrapper. __Register
 * registers three methods and one field, and adds a constructor. Each callback takes the object
 * from stack slot 1, calls the C# member and returns its result count, and C# exceptions are
 * reported to Lua as errors. Arguments are read with lua_tonumber and lua_toboolean, which convert
 * values of the wrong type instead of rejecting them.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class UGUITweenFillWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(UGUITweenFill);
            // The counts 0, 3, 1 and 1 size the tables for metamethods, the three methods, the one
            // getter and the one setter registered below.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowCDImage", _m_ShowCDImage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Play", _m_Play);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Stop", _m_Stop);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mIsCD", _g_get_mIsCD);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mIsCD", _s_set_mIsCD);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A count of 1 means UGUITweenFill() was called with nothing on the stack but the
                // class table.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    UGUITweenFill instance = new UGUITweenFill();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenFill constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_ShowCDImage(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenFill self = (UGUITweenFill)translator.FastGetCSObj(L, 1);
                // A missing or nil argument reads as false, so obj:ShowCDImage() clears mIsCD.
                bool showCd = LuaAPI.lua_toboolean(L, 2);
                self.ShowCDImage(showCd);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_Play(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenFill self = (UGUITweenFill)translator.FastGetCSObj(L, 1);
                // The duration is read only when passed. An omitted duration falls back to the
                // C# default of 2, e.g. Play(0.5) passes duration 2.
                float showValue = (float)LuaAPI.lua_tonumber(L, 2);
                // The count includes self, so a count below 3 means no duration was passed. A
                // missing showValue reads as 0 through lua_tonumber.
                if (LuaAPI.lua_gettop(L) < 3)
                {
                    self.Play(showValue);
                    return 0;
                }
                float duration = (float)LuaAPI.lua_tonumber(L, 3);
                self.Play(showValue, duration);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_Stop(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenFill self = (UGUITweenFill)translator.FastGetCSObj(L, 1);
                // Extra arguments are ignored, since no argument count is checked here.
                self.Stop();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_mIsCD(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenFill self = (UGUITweenFill)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, self.mIsCD);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_mIsCD(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenFill self = (UGUITweenFill)translator.FastGetCSObj(L, 1);
                // Any value except nil and false sets the flag, for example obj.mIsCD = 0 makes it
                // true.
                self.mIsCD = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
