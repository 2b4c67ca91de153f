/*
 * Exposes AutoFightComponent to Lua through xLua: __Register fills the instance method, getter and
 * setter tables with static callbacks and installs __CreateInstance as the constructor. Every
 * callback follows one pattern. It looks up the ObjectTranslator for the Lua state, takes the
 * AutoFightComponent from stack slot 1 and reads any argument from slot 2. It then calls the C#
 * member, pushes the result and returns how many values it pushed. Any C# exception inside a
 * callback is caught and reported to the Lua caller as an error carrying the exception text.
 */
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class AutoFightComponentWrap 
    {
        public AutoFightComponentWrap()
        {
        }
        /// <summary>
        /// Builds the tables that Lua member lookups on an AutoFightComponent go through and binds
        /// the type to its constructor callback, using the translator registered for this Lua
        /// state.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
            System.Type b = typeof(AutoFightComponent);
            // The last three counts, 13, 6 and 5, match the RegisterFunc calls below that use -3,
            // -2 and -1, so keep them in step when a member is added or removed.
            Utils.BeginObjectRegister(b, L, a, 0, 13, 6, 5, -1);
            // Index -3 holds methods, -2 getters and -1 setters, in the order BeginObjectRegister
            // left them on the stack; each name here is what Lua calls with colon syntax, e.g.
            // comp:GetSearchRadius(2).
            Utils.RegisterFunc(L, -3, "GetSearchRadius", (XLua.LuaDLL.lua_CSFunction)_m_GetSearchRadius);
            Utils.RegisterFunc(L, -3, "GetSearchRadiusByEnum", (XLua.LuaDLL.lua_CSFunction)_m_GetSearchRadiusByEnum);
            Utils.RegisterFunc(L, -3, "ResetArrowAutoData", (XLua.LuaDLL.lua_CSFunction)_m_ResetArrowAutoData);
            Utils.RegisterFunc(L, -3, "HasNextAutoPathPoint", (XLua.LuaDLL.lua_CSFunction)_m_HasNextAutoPathPoint);
            Utils.RegisterFunc(L, -3, "OnPathEndListener", (XLua.LuaDLL.lua_CSFunction)_m_OnPathEndListener);
            Utils.RegisterFunc(L, -3, "UpdateAutoPathFight", (XLua.LuaDLL.lua_CSFunction)_m_UpdateAutoPathFight);
            Utils.RegisterFunc(L, -3, "SetVector3YIsZero", (XLua.LuaDLL.lua_CSFunction)_m_SetVector3YIsZero);
            Utils.RegisterFunc(L, -3, "Init", (XLua.LuaDLL.lua_CSFunction)_m_Init);
            Utils.RegisterFunc(L, -3, "OnUpdate", (XLua.LuaDLL.lua_CSFunction)_m_OnUpdate);
            Utils.RegisterFunc(L, -3, "SetWait", (XLua.LuaDLL.lua_CSFunction)_m_SetWait);
            Utils.RegisterFunc(L, -3, "GetSuitableSkillId", (XLua.LuaDLL.lua_CSFunction)_m_GetSuitableSkillId);
            Utils.RegisterFunc(L, -3, "CheckSkillIsMark", (XLua.LuaDLL.lua_CSFunction)_m_CheckSkillIsMark);
            Utils.RegisterFunc(L, -3, "Clear", (XLua.LuaDLL.lua_CSFunction)_m_Clear);
            // Getters run when Lua reads a field, e.g. comp.UnitObject runs _g_get_UnitObject and
            // yields one value.
            Utils.RegisterFunc(L, -2, "UnitObject", (XLua.LuaDLL.lua_CSFunction)_g_get_UnitObject);
            Utils.RegisterFunc(L, -2, "TargetUnit", (XLua.LuaDLL.lua_CSFunction)_g_get_TargetUnit);
            Utils.RegisterFunc(L, -2, "IsChangeResource", (XLua.LuaDLL.lua_CSFunction)_g_get_IsChangeResource);
            Utils.RegisterFunc(L, -2, "ArrowSkillIndex", (XLua.LuaDLL.lua_CSFunction)_g_get_ArrowSkillIndex);
            Utils.RegisterFunc(L, -2, "AutoFight", (XLua.LuaDLL.lua_CSFunction)_g_get_AutoFight);
            Utils.RegisterFunc(L, -2, "mAutoPathIndex", (XLua.LuaDLL.lua_CSFunction)_g_get_mAutoPathIndex);
            // Setters run when Lua assigns a field; ArrowSkillIndex has a getter above but no
            // setter here, so Lua can read it through this wrapper but not write it.
            Utils.RegisterFunc(L, -1, "UnitObject", (XLua.LuaDLL.lua_CSFunction)_s_set_UnitObject);
            Utils.RegisterFunc(L, -1, "TargetUnit", (XLua.LuaDLL.lua_CSFunction)_s_set_TargetUnit);
            Utils.RegisterFunc(L, -1, "IsChangeResource", (XLua.LuaDLL.lua_CSFunction)_s_set_IsChangeResource);
            Utils.RegisterFunc(L, -1, "AutoFight", (XLua.LuaDLL.lua_CSFunction)_s_set_AutoFight);
            Utils.RegisterFunc(L, -1, "mAutoPathIndex", (XLua.LuaDLL.lua_CSFunction)_s_set_mAutoPathIndex);
            Utils.EndObjectRegister(b, L, a, null, null, null, null, null);
            // Registers __CreateInstance as the callback run when Lua constructs the type; the two
            // zeros mean no static getters or setters are exposed.
            Utils.BeginClassRegister(b, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(b, L, a);
        }
        /// <summary>
        /// Only a call that leaves exactly one value on the Lua stack builds a new
        /// AutoFightComponent with the parameterless constructor and pushes it; any other count
        /// skips the try body's return and reaches the invalid-arguments error, so extra arguments
        /// are rejected rather than ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    AutoFightComponent b = new AutoFightComponent();
                    a.Push(L, b);
                    return 1;
                }
            }
            catch (System.Exception d)
            {
                // An exception thrown by the constructor is reported to Lua with its full text
                // instead of escaping into native code.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to AutoFightComponent constructor!");
        }
        /// <summary>
        /// Reads slot 2 as an integer, casts it to int and pushes the float radius as a Lua number,
        /// so comp:GetSearchRadius(3) calls GetSearchRadius(3) and returns one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSearchRadius(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 does not hold an AutoFightComponent, this cast throws and the catch
                // below turns it into a Lua error.
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                System.Int32 c = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                System.Single d = b.GetSearchRadius(c);
                LuaDLL.Lua.lua_pushnumber(L, d);
                return 1;
            }
            catch (System.Exception f)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + f);
            }
        }
        /// <summary>
        /// Unlike GetSearchRadius, slot 2 is converted to SceneMode by the translator's Get
        /// overload rather than read as a raw integer; the float result is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSearchRadiusByEnum(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                SceneMode c;
                a.Get(L, 2, out c);
                System.Single d = b.GetSearchRadiusByEnum(c);
                LuaDLL.Lua.lua_pushnumber(L, d);
                return 1;
            }
            catch (System.Exception f)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + f);
            }
        }
        /// <summary>
        /// Callbacks that pass no result return 0, so the Lua call yields nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ResetArrowAutoData(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.ResetArrowAutoData();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
        /// <summary>
        /// The C# bool is pushed as a Lua boolean, so Lua can test it directly in a condition.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HasNextAutoPathPoint(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                System.Boolean c = b.HasNextAutoPathPoint();
                LuaDLL.Lua.lua_pushboolean(L, c);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPathEndListener(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.OnPathEndListener();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateAutoPathFight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.UpdateAutoPathFight();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
        /// <summary>
        /// Vector3 is a struct, so the component receives its own copy of the value read from slot
        /// 2 and the Lua-side vector is not changed; the returned Vector3 is pushed as a separate
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetVector3YIsZero(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                UnityEngine.Vector3 c;
                a.Get(L, 2, out c);
                UnityEngine.Vector3 d = b.SetVector3YIsZero(c);
                a.PushUnityEngineVector3(L, d);
                return 1;
            }
            catch (System.Exception f)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + f);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.Init();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.OnUpdate();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
        /// <summary>
        /// Slot 2 is read as an integer and cast to int before being handed to SetWait; nothing is
        /// returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetWait(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                System.Int32 c = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                b.SetWait(c);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// The skill id is a 64-bit integer; lua_pushint64 keeps it exact, where pushing it as a
        /// double would round ids above 2^53.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSuitableSkillId(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                System.Int64 c = b.GetSuitableSkillId();
                LuaDLL.Lua.lua_pushint64(L, c);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Slot 2 is read with lua_toint64, matching how GetSuitableSkillId pushes its id, so a
        /// value obtained there can be passed back without loss.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckSkillIsMark(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                System.Int64 c = LuaDLL.Lua.lua_toint64(L, 2);
                System.Boolean d = b.CheckSkillIsMark(c);
                LuaDLL.Lua.lua_pushboolean(L, d);
                return 1;
            }
            catch (System.Exception f)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + f);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clear(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.Clear();
                return 0;
            }
            catch (System.Exception d)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + d);
            }
        }
        /// <summary>
        /// Getters return 1 after the try because the pushed value stays on the stack; only the
        /// catch path returns the error instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_UnitObject(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                // UnitObject is pushed through the translator as a C# object, so Lua receives a
                // wrapped handle rather than a plain Lua value.
                a.Push(L, b.UnitObject);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_TargetUnit(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                a.Push(L, b.TargetUnit);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsChangeResource(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, b.IsChangeResource);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 1;
        }
        /// <summary>
        /// ArrowSkillIndex is pushed as a Lua integer; it is read-only from Lua because no setter
        /// is registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ArrowSkillIndex(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, b.ArrowSkillIndex);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_AutoFight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, b.AutoFight);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mAutoPathIndex(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, b.mAutoPathIndex);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 1;
        }
        /// <summary>
        /// Setters read the new value from slot 2 and return 0; slot 2 is converted by the
        /// translator to IUnitObject before assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_UnitObject(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.UnitObject = (IUnitObject)a.GetObject(L, 2, typeof(IUnitObject));
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_TargetUnit(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.TargetUnit = (IUnitObject)a.GetObject(L, 2, typeof(IUnitObject));
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 0;
        }
        /// <summary>
        /// lua_toboolean follows Lua truthiness: nil and false give false, and any other value,
        /// including 0, gives true, so comp.IsChangeResource = 0 sets the flag to true.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_IsChangeResource(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.IsChangeResource = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 0;
        }
        /// <summary>
        /// Same truthiness rule as IsChangeResource: assigning nil turns AutoFight off, while
        /// assigning a number or table turns it on.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_AutoFight(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.AutoFight = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 0;
        }
        /// <summary>
        /// Lua can set the path index directly; the value is taken from slot 2 as an integer and
        /// cast to int, with no range check in this callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mAutoPathIndex(System.IntPtr L)
        {
            try
            {
                ObjectTranslator a = ObjectTranslatorPool.Instance.Find(L);
                AutoFightComponent b = (AutoFightComponent)a.FastGetCSObj(L, 1);
                b.mAutoPathIndex = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception c)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + c);
            }
            return 0;
        }
    }
}
