/*
 * Exposes HurtController to Lua through xLua. __Register fills the object's method table with the
 * two state callbacks and two lazily bound base-proxy entries, then registers a class table whose
 * call creates an instance. Each callback reads its arguments from fixed Lua stack slots, calls
 * the C# method and turns any C# exception into a Lua error so it does not cross into the Lua
 * runtime.
 */
using System;
using UnityEngine;

namespace XLua.CSObjectWrap
{
    public class HurtControllerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(HurtController);
            // The counts presize the tables: four method entries, which include the two lazy ones
            // below, and no getters or setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "OnStateEnter", _m_OnStateEnter);
            Utils.RegisterFunc(L, -3, "OnStateExit", _m_OnStateExit);
            // These names are bound lazily and are looked up on the type only when Lua first reads
            // them, unlike the two entries above.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnStateEnter", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnStateExit", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class from Lua passes the class table itself as the only argument,
                // so a stack size of one means a call with no arguments; any argument makes the
                // count larger and falls through to the error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    HurtController instance = new HurtController();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to HurtController constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnStateEnter(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object from a colon call; a wrong or missing object makes the
                // cast or the call throw, and the catch reports it as a Lua error.
                HurtController self = (HurtController)translator.FastGetCSObj(L, 1);
                Animator animator = (Animator)translator.GetObject(L, 2, typeof(Animator));
                AnimatorStateInfo stateInfo;
                translator.Get(L, 3, out stateInfo);
                // The layer index comes from slot 4; a missing or non-numeric value reads as 0.
                int layer = LuaDLL.Lua.xlua_tointeger(L, 4);
                self.OnStateEnter(animator, stateInfo, layer);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnStateExit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                HurtController self = (HurtController)translator.FastGetCSObj(L, 1);
                Animator animator = (Animator)translator.GetObject(L, 2, typeof(Animator));
                AnimatorStateInfo stateInfo;
                translator.Get(L, 3, out stateInfo);
                int layer = LuaDLL.Lua.xlua_tointeger(L, 4);
                self.OnStateExit(animator, stateInfo, layer);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
