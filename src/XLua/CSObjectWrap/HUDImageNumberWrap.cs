/*
 * Exposes HUDImageNumber to Lua through xLua. __Register fills the Lua-side method, getter and
 * setter tables and a class table whose call builds a new instance. Every callback looks up the
 * ObjectTranslator for the calling Lua state and takes the C# object from stack slot 1, which is
 * self in a colon call. It reads any arguments from slot 2 onward, forwards them to the matching
 * HUDImageNumber member and returns how many values it pushed. A C# exception becomes a Lua error
 * carrying the exception text, so it never unwinds through the native Lua frames.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks plus the registration entry point; the instance constructor does
    /// nothing and nothing here keeps per-instance state.
    /// </summary>
    public class HUDImageNumberWrap
    {
        public HUDImageNumberWrap()
        {
        }
        /// <summary>
        /// Must run once per Lua state before Lua code touches HUDImageNumber members, because it
        /// creates the tables that xLua's index and newindex lookups consult.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Each Lua state has its own translator, so it is looked up from L rather than cached
            // in a static field.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(HUDImageNumber);
            // The 13, 7 and 6 equal the method, getter and setter registrations below (13
            // RegisterFunc calls at -3, 7 at -2, 6 at -1); keep them equal when adding or removing
            // a member.
            Utils.BeginObjectRegister(type, L, translator, 0, 13, 7, 6, -1);
            // Slot -3 is the method table, so these names become callable as obj:Name(...) from
            // Lua.
            Utils.RegisterFunc(L, -3, "CG", _m_CG);
            Utils.RegisterFunc(L, -3, "Release", _m_Release);
            Utils.RegisterFunc(L, -3, "SetTextImage", _m_SetTextImage);
            Utils.RegisterFunc(L, -3, "SetPosition", _m_SetPosition);
            Utils.RegisterFunc(L, -3, "SetAnimationType", _m_SetAnimationType);
            Utils.RegisterFunc(L, -3, "SetAnimation", _m_SetAnimation);
            Utils.RegisterFunc(L, -3, "OffsetMoveAnima", _m_OffsetMoveAnima);
            Utils.RegisterFunc(L, -3, "Update", _m_Update);
            Utils.RegisterFunc(L, -3, "SetNumber", _m_SetNumber);
            Utils.RegisterFunc(L, -3, "GetSize", _m_GetSize);
            Utils.RegisterFunc(L, -3, "GetOffset", _m_GetOffset);
            Utils.RegisterFunc(L, -3, "GetRect", _m_GetRect);
            Utils.RegisterFunc(L, -3, "WorldToSceenPos", _m_WorldToSceenPos);
            // Slot -2 is the getter table, read when Lua indexes a field such as obj.mValue.
            Utils.RegisterFunc(L, -2, "SwitchTimer", _g_get_SwitchTimer);
            Utils.RegisterFunc(L, -2, "Running", _g_get_Running);
            Utils.RegisterFunc(L, -2, "mValue", _g_get_mValue);
            Utils.RegisterFunc(L, -2, "mSwitchTimer", _g_get_mSwitchTimer);
            Utils.RegisterFunc(L, -2, "mTimerID", _g_get_mTimerID);
            Utils.RegisterFunc(L, -2, "mScreenOffset", _g_get_mScreenOffset);
            Utils.RegisterFunc(L, -2, "mUserOffset", _g_get_mUserOffset);
            // Slot -1 is the setter table; Running has a getter above but no entry here, so Lua
            // can read it but has no setter for it.
            Utils.RegisterFunc(L, -1, "SwitchTimer", _s_set_SwitchTimer);
            Utils.RegisterFunc(L, -1, "mValue", _s_set_mValue);
            Utils.RegisterFunc(L, -1, "mSwitchTimer", _s_set_mSwitchTimer);
            Utils.RegisterFunc(L, -1, "mTimerID", _s_set_mTimerID);
            Utils.RegisterFunc(L, -1, "mScreenOffset", _s_set_mScreenOffset);
            Utils.RegisterFunc(L, -1, "mUserOffset", _s_set_mUserOffset);
            // The null arguments mean no extra fallback index or newindex handlers, so
            // unregistered names resolve only through the tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);
            // Registers __CreateInstance as the class call handler, with no static getters or
            // setters added.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        /// <summary>
        /// Handles HUDImageNumber() from Lua by calling the parameterless C# constructor and
        /// pushing the new object.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table itself is the one stack value in a plain HUDImageNumber() call,
                // so a top of 1 means no extra arguments; HUDImageNumber(5) has a top of 2 and
                // falls through to the invalid arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    HUDImageNumber instance = new HUDImageNumber();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // The exception text, stack trace included, goes into the Lua error message, so
                // Lua-side error handlers see the C# cause.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument count check fails without an exception.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to HUDImageNumber constructor!");
        }
        /// <summary>
        /// Returns the object's CanvasGroup as a Lua reference pushed by the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CG(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If Lua calls with a dot instead of a colon, slot 1 is not a HUDImageNumber, the
                // cast throws, and the catch below turns that into a Lua error.
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.CanvasGroup result = target.CG();
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Calls Release on the object and pushes nothing, so the Lua call returns no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Release(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                target.Release();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Picks one of two C# SetTextImage overloads from the Lua types of the arguments, with
        /// self counted in the total of 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetTextImage(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                int paramCount = LuaAPI.lua_gettop(L);
                // The number-and-boolean form is tested first; SetTextImage(7, true) therefore
                // reaches the int overload with arg0 = 7.
                if (paramCount == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    int arg0 = LuaAPI.xlua_tointeger(L, 2);
                    bool arg1 = LuaAPI.lua_toboolean(L, 3);
                    target.SetTextImage(arg0, arg1);
                    return 0;
                }
                else if (paramCount == 3 && (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    string arg0 = LuaAPI.lua_tostring(L, 2);
                    bool arg1 = LuaAPI.lua_toboolean(L, 3);
                    target.SetTextImage(arg0, arg1);
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Any other shape, such as a missing boolean or a table in slot 2, ends here with an
            // argument error.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to HUDImageNumber.SetTextImage!");
        }
        /// <summary>
        /// Reads slot 2 as a Transform through the translator's general object lookup and passes it
        /// to SetPosition.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetPosition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                target.SetPosition(arg0);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Converts slot 2 to the HUD_ANIMATION_TYPE enum with the translator's typed Get before
        /// calling SetAnimationType.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetAnimationType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                HUDImageNumber.HUD_ANIMATION_TYPE arg0;
                translator.Get<HUDImageNumber.HUD_ANIMATION_TYPE>(L, 2, out arg0);
                target.SetAnimationType(arg0);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Calls SetAnimation with no arguments; extra Lua arguments are not read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetAnimation(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                target.SetAnimation();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Builds a Vector3 from slot 2 with the translator and passes that struct to
        /// OffsetMoveAnima.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OffsetMoveAnima(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 arg0;
                translator.Get(L, 2, out arg0);
                target.OffsetMoveAnima(arg0);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Lets Lua drive the object's Update step explicitly; it takes no arguments and returns
        /// nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Update(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                target.Update();
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Unlike SetTextImage, this does not check the argument count or types before converting;
        /// it reads an integer from slot 2 and a HUD_NUM_TYPE from slot 3.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetNumber(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                int arg0 = LuaAPI.xlua_tointeger(L, 2);
                HUDImageNumber.HUD_NUM_TYPE arg1;
                translator.Get<HUDImageNumber.HUD_NUM_TYPE>(L, 3, out arg1);
                target.SetNumber(arg0, arg1);
                return 0;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Vector2 is a struct, so the result is a copy, pushed with the Vector2-specific push
        /// method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSize(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 result = target.GetSize();
                translator.PushUnityEngineVector2(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Same pattern as GetSize: the Vector2 from GetOffset is a struct copy pushed by value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 result = target.GetOffset();
                translator.PushUnityEngineVector2(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Pushes the RectTransform as an object reference, so Lua works on the same component the
        /// C# object returns.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetRect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.RectTransform result = target.GetRect();
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Pushes the Vector3 returned by WorldToSceenPos with the Vector3-specific push method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_WorldToSceenPos(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 result = target.WorldToSceenPos();
                translator.PushUnityEngineVector3(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Getter callbacks push exactly one value and return 1 after the try block; on an
        /// exception they return the error result instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_SwitchTimer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // Pushes the SwitchTimer member as a Lua boolean.
                LuaAPI.lua_pushboolean(L, target.SwitchTimer);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        /// <summary>
        /// Pushes Running as a Lua boolean; there is no matching setter callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Running(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, target.Running);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // Pushes mValue as a Lua integer.
                LuaAPI.xlua_pushinteger(L, target.mValue);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mSwitchTimer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // mSwitchTimer is exposed separately from SwitchTimer, and each has its own getter
                // and setter.
                LuaAPI.lua_pushboolean(L, target.mSwitchTimer);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mTimerID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // mTimerID is a string and is pushed with lua_pushstring.
                LuaAPI.lua_pushstring(L, target.mTimerID);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mScreenOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // mScreenOffset is a Vector3 field, so Lua receives a copy; changing that copy
                // does not change the field unless it is assigned back through the setter.
                translator.PushUnityEngineVector3(L, target.mScreenOffset);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mUserOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // Same as mScreenOffset: the Vector3 is pushed as a copy.
                translator.PushUnityEngineVector3(L, target.mUserOffset);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        /// <summary>
        /// Setter callbacks read the new value from slot 2, assign it to the object in slot 1 and
        /// return 0 because they push nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_SwitchTimer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness, so nil or false give false and any other
                // value, including 0, gives true.
                target.SwitchTimer = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // Writes slot 2 into mValue as an int via xlua_tointeger.
                target.mValue = LuaAPI.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mSwitchTimer(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // Same truthiness rule as the SwitchTimer setter: only nil and false store false.
                target.mSwitchTimer = LuaAPI.lua_toboolean(L, 2);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mTimerID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // Stores the Lua string from slot 2 into mTimerID.
                target.mTimerID = LuaAPI.lua_tostring(L, 2);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mScreenOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // The Vector3 is filled by the translator from slot 2 and then assigned, replacing
                // the whole field rather than single components.
                UnityEngine.Vector3 value;
                translator.Get(L, 2, out value);
                target.mScreenOffset = value;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mUserOffset(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HUDImageNumber target = (HUDImageNumber)translator.FastGetCSObj(L, 1);
                // As with mScreenOffset, the converted Vector3 replaces mUserOffset in one
                // assignment.
                UnityEngine.Vector3 value;
                translator.Get(L, 2, out value);
                target.mUserOffset = value;
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
