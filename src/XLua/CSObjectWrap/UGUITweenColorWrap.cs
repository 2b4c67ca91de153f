/*
 * Exposes UGUITweenColor to Lua through xLua. __Register fills the object's method, getter and
 * setter tables for its five methods and six public fields, then registers the class with
 * __CreateInstance as its constructor. Each callback looks up the ObjectTranslator for the Lua
 * state, takes the target object from stack slot 1, calls the C# member and returns how many
 * values it pushed. Every callback catches C# exceptions and passes them to luaL_error, so a
 * failure in C# reaches the Lua caller as an ordinary error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class UGUITweenColorWrap
    {
        public static void __Register(IntPtr L)
        {
            // The translator converts between Lua values and C# objects for this state L, and the
            // registration calls below need it to build the type's tables.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(UGUITweenColor);
            // The numbers after translator size the tables for metamethods, methods, getters and
            // setters (0, 5, 6 and 6) to match the registrations below, so adding or removing a
            // member means updating them.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 6, 6);

            // Each string is the key Lua code uses, for example obj:DoColor() reaches _m_DoColor.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", _m_Reset);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Revert", _m_Revert);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Pause", _m_Pause);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoColor", _m_DoColor);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Stop", _m_Stop);

            // Getters and setters let Lua read and write the fields as plain properties, for
            // example obj.duration = 0.5 runs _s_set_duration.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "looptype", _g_get_looptype);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "easeType", _g_get_easeType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "from", _g_get_from);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "to", _g_get_to);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "duration", _g_get_duration);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "autoPlay", _g_get_autoPlay);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "looptype", _s_set_looptype);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "easeType", _s_set_easeType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "from", _s_set_from);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "to", _s_set_to);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "duration", _s_set_duration);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "autoPlay", _s_set_autoPlay);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Class registration installs __CreateInstance as what runs when Lua calls the class,
            // and the trailing zeros register no static getters or setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls UGUITweenColor() with no arguments, only the class table is on
                // the stack, giving a count of 1. Any argument raises the count and falls through
                // to the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    UGUITweenColor instance = new UGUITweenColor();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // A C# exception is reported to the Lua caller as an error whose message carries
                // the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenColor constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_Reset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads slot 1, the receiver of a colon call such as obj:Reset(). A
                // C# object of another type there makes the cast throw, and the catch reports that
                // as a Lua error.
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                self.Reset();
                // Returning 0 tells Lua the call yields no results.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_Revert(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                self.Revert();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_Pause(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                // Pause reads the tween without a null check, so calling it from Lua before
                // DoColor lands in the catch and becomes a Lua error.
                self.Pause();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_DoColor(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                // DoColor reads the field values at this moment, so Lua should set from, to,
                // duration, easeType, looptype and autoPlay before calling it.
                self.DoColor();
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
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                int argCount = LuaAPI.lua_gettop(L);
                // Stop is chosen by argument shape. obj:Stop(false) gives a count of 2 with a
                // boolean in slot 2, so it stops without resetting the colour. obj:Stop() gives a
                // count of 1 and uses the C# default reset = true.
                if (argCount == 2 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool reset = LuaAPI.lua_toboolean(L, 2);
                    self.Stop(reset);
                    return 0;
                }
                // obj:Stop(nil) or obj:Stop(0) matches neither branch, because slot 2 is not a
                // boolean, and ends at the error below.
                if (argCount == 1)
                {
                    self.Stop();
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to UGUITweenColor.Stop!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_looptype(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                // The enum goes through the translator's general Push, while easeType below uses a
                // pusher made for DG.Tweening.Ease.
                translator.Push(L, self.looptype);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The count of one pushed value is returned after the try, so the catch can return its
            // own error result instead.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_easeType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                translator.PushDGTweeningEase(L, self.easeType);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_from(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.from);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_to(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.to);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_duration(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                // The float duration is widened to a Lua number.
                LuaAPI.lua_pushnumber(L, self.duration);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _g_get_autoPlay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, self.autoPlay);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_looptype(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                UGUITweenColor.LoopType value;
                // In an assignment such as obj.looptype = v, slot 1 holds obj and slot 2 holds v.
                translator.Get(L, 2, out value);
                self.looptype = value;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Setters return 0 because an assignment gives Lua no value back.
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_easeType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                DG.Tweening.Ease value;
                translator.Get(L, 2, out value);
                self.easeType = value;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_from(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                UnityEngine.Color32 value;
                translator.Get(L, 2, out value);
                self.from = value;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_to(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                UnityEngine.Color32 value;
                translator.Get(L, 2, out value);
                // Changing to after DoColor leaves the running tween alone, because DOTween.To
                // received the end colour as a value when the tween was built.
                self.to = value;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_duration(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                // lua_tonumber converts numeric strings and yields 0 for anything else, so
                // obj.duration = 'x' sets a duration of 0, which the next DoColor uses.
                self.duration = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _s_set_autoPlay(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUITweenColor self = (UGUITweenColor)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false, so
                // obj.autoPlay = 0 turns autoPlay on.
                self.autoPlay = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
