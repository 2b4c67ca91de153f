/*
 * Exposes four UI component types to Lua through xLua. Each __Register fills the object metatable
 * with method and getter callbacks, then installs a constructor on the class table. Every callback
 * reads the C# instance from Lua stack slot 1 and its arguments from slot 2 onward, then invokes
 * the C# member. Methods return 0, and getters push one value and return 1. Overloaded methods are
 * chosen by stack height and Lua types. Any C# exception is turned into a Lua error through
 * luaL_error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for UGUIImageCD: one instance method SetCD, one property InCD, and a no-argument
    /// constructor.
    /// </summary>
    public class UGUIImageCDWrap
    {

        private static XLua.LuaDLL.lua_CSFunction setCDFunction;
        private static XLua.LuaDLL.lua_CSFunction getInCDFunction;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;

        public UGUIImageCDWrap()
        {
        }

        /// <summary>
        /// Fills the object tables first and the class table second for the Lua state L. Each Begin
        /// call leaves tables on the Lua stack that its matching End call uses, so the pairs must
        /// stay balanced and in this order.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(UGUIImageCD);
            // The counts 0, 1, 1, 0 size the metamethod, method, getter and setter tables. They
            // should match the registrations below, which add one method and one getter.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 0, -1);
            // Index -3 is the method table and -2 the getter table left by BeginObjectRegister. So
            // SetCD is called as obj:SetCD(...), while InCD is read as the field obj.InCD.
            Utils.RegisterFunc(L, -3, "SetCD", _m_SetCD);
            Utils.RegisterFunc(L, -2, "InCD", _g_get_InCD);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Installs __CreateInstance as the constructor. The 1 is the class field count, and
            // the zeros mean no static getters or setters are exposed.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Runs when Lua calls the class table, as in UGUIImageCD(). Lua's __call passes the called
        /// table itself as the first argument, so a stack height of 1 means no constructor
        /// arguments. Any extra argument falls through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    UGUIImageCD objs = new UGUIImageCD();
                    translator.Push(L, objs);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // Construction failures become a Lua error carrying the exception text rather than
                // escaping into native Lua code.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUIImageCD constructor!");
        }

        /// <summary>
        /// Overload dispatch for UGUIImageCD.SetCD. The branches try 5, 4, then 3 stack values, and
        /// each also checks Lua types. An argument of the wrong type therefore matches no branch
        /// and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetCD(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The cast throws if slot 1 holds a different C# type; the catch below reports
                // that as a Lua error.
                UGUIImageCD gen_to_be_invoked = (UGUIImageCD)translator.FastGetCSObj(L, 1);

                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                // Full form obj:SetCD(callTime, totalTime, inverse, action), where the fifth value
                // must be convertible to System.Action.
                if (gen_param_count == 5 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 4) == XLua.LuaTypes.LUA_TBOOLEAN && translator.Assignable<System.Action>(L, 5))
                {
                    // lua_tonumber yields a double, which is narrowed to float here.
                    float callTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float totalTime = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    bool inverse = LuaDLL.Lua.lua_toboolean(L, 4);
                    System.Action action = translator.GetDelegate<System.Action>(L, 5);

                    gen_to_be_invoked.SetCD(callTime, totalTime, inverse, action);
                    return 0;
                }
                // Example: obj:SetCD(2, 10, true) leaves 4 stack values, so this branch runs with
                // a null callback.
                if (gen_param_count == 4 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 4) == XLua.LuaTypes.LUA_TBOOLEAN)
                {
                    float callTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float totalTime = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    bool inverse = LuaDLL.Lua.lua_toboolean(L, 4);

                    gen_to_be_invoked.SetCD(callTime, totalTime, inverse, null);
                    return 0;
                }
                // Example: obj:SetCD(2, 10) leaves 3 values, so inverse defaults to false and
                // action to null. obj:SetCD(2, true) also leaves 3 values but fails the number
                // check on slot 3, so it errors.
                if (gen_param_count == 3 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER)
                {
                    float callTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float totalTime = (float)LuaDLL.Lua.lua_tonumber(L, 3);

                    gen_to_be_invoked.SetCD(callTime, totalTime, false, null);
                    return 0;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when no branch matched, including any stack height other than 3, 4 or 5.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUIImageCD.SetCD!");
        }

        /// <summary>
        /// Getter for InCD: it pushes the property as a Lua boolean and reports one result. No
        /// setter is registered for InCD.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_InCD(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageCD gen_to_be_invoked = (UGUIImageCD)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.InCD);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
    }
    /// <summary>
    /// Same binding shape as UGUIImageCDWrap, but this SetCD has no inverse flag and takes the
    /// callback as its optional fourth value.
    /// </summary>
    public class UGUIImageProgWrap
    {

        private static XLua.LuaDLL.lua_CSFunction setCDFunction;
        private static XLua.LuaDLL.lua_CSFunction getInCDFunction;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;

        public UGUIImageProgWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(UGUIImageProg);
            // One method and one getter, matching the two RegisterFunc calls into the method table
            // at -3 and the getter table at -2.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 0, -1);
            Utils.RegisterFunc(L, -3, "SetCD", _m_SetCD);
            Utils.RegisterFunc(L, -2, "InCD", _g_get_InCD);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only the class table is on the stack, so only UGUIImageProg() with no arguments
                // constructs an object.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    UGUIImageProg objs = new UGUIImageProg();
                    translator.Push(L, objs);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUIImageProg constructor!");
        }

        /// <summary>
        /// Two overloads: 4 values (instance, callTime, totalTime, action) or 3 values without the
        /// callback. Example: obj:SetCD(1.5, 5) takes the 3-value branch and passes a null action.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetCD(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageProg gen_to_be_invoked = (UGUIImageProg)translator.FastGetCSObj(L, 1);

                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                if (gen_param_count == 4 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action>(L, 4))
                {
                    float callTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float totalTime = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                    System.Action action = translator.GetDelegate<System.Action>(L, 4);

                    gen_to_be_invoked.SetCD(callTime, totalTime, action);
                    return 0;
                }
                if (gen_param_count == 3 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER)
                {
                    float callTime = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                    float totalTime = (float)LuaDLL.Lua.lua_tonumber(L, 3);

                    gen_to_be_invoked.SetCD(callTime, totalTime, null);
                    return 0;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUIImageProg.SetCD!");
        }

        /// <summary>
        /// Reads InCD from the UGUIImageProg in slot 1 and returns it to Lua as one boolean.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_InCD(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageProg gen_to_be_invoked = (UGUIImageProg)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.InCD);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
    }
    /// <summary>
    /// Binds four UGUIImageSlider methods and a no-argument constructor. No properties are exposed,
    /// so the getter count is 0.
    /// </summary>
    public class UGUIImageSliderWrap
    {

        private static XLua.LuaDLL.lua_CSFunction setRectFunction;
        private static XLua.LuaDLL.lua_CSFunction setSliderFunction;
        private static XLua.LuaDLL.lua_CSFunction setSkillStarTimeFunction;
        private static XLua.LuaDLL.lua_CSFunction setSliderByAnimatorFunction;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;

        public UGUIImageSliderWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(UGUIImageSlider);
            // 4 methods and 0 getters, matching the four RegisterFunc calls into the method table
            // at -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "SetRect", _m_SetRect);
            Utils.RegisterFunc(L, -3, "SetSlider", _m_SetSlider);
            Utils.RegisterFunc(L, -3, "SetSkillStarTime", _m_SetSkillStarTime);
            Utils.RegisterFunc(L, -3, "SetSliderByAnimator", _m_SetSliderByAnimator);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    UGUIImageSlider objs = new UGUIImageSlider();
                    translator.Push(L, objs);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUIImageSlider constructor!");
        }

        /// <summary>
        /// Unlike the overloaded methods, this reads its arguments without checking count or type.
        /// lua_tonumber gives 0 for a missing or non-numeric value, so slider:SetRect(5) calls
        /// SetRect(5, 0).
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetRect(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageSlider gen_to_be_invoked = (UGUIImageSlider)translator.FastGetCSObj(L, 1);

                // Slot 2 is max and slot 3 is min, in that order, so callers pass the larger bound
                // first.
                float max = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                float min = (float)LuaDLL.Lua.lua_tonumber(L, 3);

                gen_to_be_invoked.SetRect(max, min);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Single-argument setter; slider:SetSlider() with no value passes 0, and extra arguments
        /// are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetSlider(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageSlider gen_to_be_invoked = (UGUIImageSlider)translator.FastGetCSObj(L, 1);

                float value = (float)LuaDLL.Lua.lua_tonumber(L, 2);

                gen_to_be_invoked.SetSlider(value);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Reads time, allTime and offset from slots 2 to 4 without validation, so absent values
        /// become 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetSkillStarTime(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageSlider gen_to_be_invoked = (UGUIImageSlider)translator.FastGetCSObj(L, 1);

                float time = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                float allTime = (float)LuaDLL.Lua.lua_tonumber(L, 3);
                float offset = (float)LuaDLL.Lua.lua_tonumber(L, 4);

                gen_to_be_invoked.SetSkillStarTime(time, allTime, offset);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Two overloads chosen by stack height: 7 values with a trailing Action, or 6 without it.
        /// All five data arguments must be Lua numbers.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetSliderByAnimator(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUIImageSlider gen_to_be_invoked = (UGUIImageSlider)translator.FastGetCSObj(L, 1);

                int gen_param_count = LuaDLL.Lua.lua_gettop(L);

                if (gen_param_count == 7 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 4) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 5) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 6) == XLua.LuaTypes.LUA_TNUMBER && translator.Assignable<System.Action>(L, 7))
                {
                    // max and min are read as integers while the remaining three are floats. The
                    // LUA_TNUMBER check does not tell integers from fractional numbers.
                    int max = LuaDLL.Lua.xlua_tointeger(L, 2);
                    int min = LuaDLL.Lua.xlua_tointeger(L, 3);
                    float value = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    float time = (float)LuaDLL.Lua.lua_tonumber(L, 5);
                    float currtime = (float)LuaDLL.Lua.lua_tonumber(L, 6);
                    System.Action act = translator.GetDelegate<System.Action>(L, 7);

                    gen_to_be_invoked.SetSliderByAnimator(max, min, value, time, currtime, act);
                    return 0;
                }
                // Example: slider:SetSliderByAnimator(100, 0, 50, 1, 0) leaves 6 stack values, so
                // this branch runs with a null callback.
                if (gen_param_count == 6 && LuaDLL.Lua.lua_type(L, 2) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 3) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 4) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 5) == XLua.LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 6) == XLua.LuaTypes.LUA_TNUMBER)
                {
                    int max = LuaDLL.Lua.xlua_tointeger(L, 2);
                    int min = LuaDLL.Lua.xlua_tointeger(L, 3);
                    float value = (float)LuaDLL.Lua.lua_tonumber(L, 4);
                    float time = (float)LuaDLL.Lua.lua_tonumber(L, 5);
                    float currtime = (float)LuaDLL.Lua.lua_tonumber(L, 6);

                    gen_to_be_invoked.SetSliderByAnimator(max, min, value, time, currtime, null);
                    return 0;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Any other stack height, or a non-number among the five data arguments, ends here.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUIImageSlider.SetSliderByAnimator!");
        }
    }
    /// <summary>
    /// Binds UGUINoDrawingRayCast's two no-argument dirty-marking methods, proxies for their
    /// base-class versions, and a no-argument constructor.
    /// </summary>
    public class UGUINoDrawingRayCastWrap
    {

        private static XLua.LuaDLL.lua_CSFunction setMaterialDirtyFunction;
        private static XLua.LuaDLL.lua_CSFunction setVerticesDirtyFunction;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;

        public UGUINoDrawingRayCastWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(UGUINoDrawingRayCast);
            // The method count of 4 covers the two direct callbacks and the two lazily bound
            // proxies.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "SetMaterialDirty", _m_SetMaterialDirty);
            Utils.RegisterFunc(L, -3, "SetVerticesDirty", _m_SetVerticesDirty);
            // These proxy entries have no callback in this class. xLua binds them from type on
            // demand as instance methods, which is what the false argument selects.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_SetMaterialDirty", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_SetVerticesDirty", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    UGUINoDrawingRayCast objs = new UGUINoDrawingRayCast();
                    translator.Push(L, objs);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to UGUINoDrawingRayCast constructor!");
        }

        /// <summary>
        /// Only slot 1, the instance, is read, so extra Lua arguments are ignored and nothing is
        /// returned to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetMaterialDirty(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUINoDrawingRayCast gen_to_be_invoked = (UGUINoDrawingRayCast)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SetMaterialDirty();
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        /// <summary>
        /// Same pattern as SetMaterialDirty, forwarding to SetVerticesDirty on the instance in slot
        /// 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetVerticesDirty(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UGUINoDrawingRayCast gen_to_be_invoked = (UGUINoDrawingRayCast)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SetVerticesDirty();
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
