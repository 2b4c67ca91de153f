/*
 * Binds RunController to Lua through xLua so that scripts can construct it and call its three
 * animation-state callbacks. __Register runs once per Lua state: it fills the per-type method
 * table and installs __CreateInstance as the constructor. Each callback wrapper takes its
 * arguments from fixed Lua stack slots, with the object itself in slot 1, and forwards them to the
 * C# method. Any C# exception thrown during a call is turned into a Lua error and is not left to
 * cross the native boundary.
 */
using System;
using UnityEngine;
using LuaApi = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class RunControllerWrap
    {
        /// <summary>
        /// Stack-relative index of the method table that BeginObjectRegister pushes; RegisterFunc
        /// resolves it against the current stack top, so it only points at that table between the
        /// Begin and End calls.
        /// </summary>
        private const int MethodIndex = -3;

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(RunController);
            // The counts (no metamethods, six methods, no getters or setters) match the six
            // registrations below: three direct wrappers plus three lazy proxies.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 0, 0, -1);
            Utils.RegisterFunc(L, MethodIndex, "OnStateEnter", _m_OnStateEnter);
            Utils.RegisterFunc(L, MethodIndex, "OnStateExit", _m_OnStateExit);
            Utils.RegisterFunc(L, MethodIndex, "OnStateUpdate", _m_OnStateUpdate);
            // These proxy names have no wrapper function in this class; they are registered lazily
            // and looked up on the type when first used.
            Utils.RegisterLazyFunc(L, MethodIndex, "<>xLuaBaseProxy_OnStateEnter", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, MethodIndex, "<>xLuaBaseProxy_OnStateExit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, MethodIndex, "<>xLuaBaseProxy_OnStateUpdate", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // __CreateInstance becomes the function Lua calls when the class table is invoked as a
            // constructor.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The class table itself arrives as the only argument, so a top of 1 means the
                // caller passed nothing; a call such as RunController(x) gives a top of 2 and
                // falls through to the error below.
                if (LuaApi.lua_gettop(L) == 1)
                {
                    translator.Push(L, new RunController());
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Any exception from the constructor or the push is reported to Lua as an error
                // string containing the full exception text.
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument count is wrong.
            return LuaApi.luaL_error(L, "invalid arguments to RunController constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStateEnter(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver when Lua uses method syntax (obj:OnStateEnter(...)),
                // so arguments begin at slot 2.
                RunController self = (RunController)translator.FastGetCSObj(L, 1);
                Animator animator = (Animator)translator.GetObject(L, 2, typeof(Animator));
                AnimatorStateInfo stateInfo;
                // AnimatorStateInfo is a struct, so it is read through an out parameter rather
                // than cast from an object.
                translator.Get(L, 3, out stateInfo);
                // No type check is made here; a value of the wrong type in any slot either throws,
                // which the catch turns into a Lua error, or is converted as it stands.
                int layerIndex = LuaApi.xlua_tointeger(L, 4);
                self.OnStateEnter(animator, stateInfo, layerIndex);
                // Zero results are returned to Lua because the callback returns void.
                return 0;
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStateExit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RunController self = (RunController)translator.FastGetCSObj(L, 1);
                // The count includes self, so the three-argument overload expects a top of 4 and
                // the four-argument overload expects 5.
                int argCount = LuaApi.lua_gettop(L);
                // The checks shared by both overloads are done once. Slot 4 must really be a Lua
                // number: a string such as "0" fails this test even though it could be converted.
                bool baseArgs = translator.Assignable<Animator>(L, 2)
                    && translator.Assignable<AnimatorStateInfo>(L, 3)
                    && LuaApi.lua_type(L, 4) == LuaTypes.LUA_TNUMBER;

                // Example: anim:OnStateExit(a, info, 0) gives a top of 4, baseArgs is true, and
                // this branch runs the three-argument overload.
                if (argCount == 4 && baseArgs)
                {
                    Animator animator = (Animator)translator.GetObject(L, 2, typeof(Animator));
                    AnimatorStateInfo stateInfo;
                    translator.Get(L, 3, out stateInfo);
                    int layerIndex = LuaApi.xlua_tointeger(L, 4);
                    self.OnStateExit(animator, stateInfo, layerIndex);
                    return 0;
                }
                // The fifth slot must also hold something assignable to
                // AnimatorControllerPlayable; otherwise neither branch matches.
                if (argCount == 5 && baseArgs && translator.Assignable<UnityEngine.Animations.AnimatorControllerPlayable>(L, 5))
                {
                    Animator animator = (Animator)translator.GetObject(L, 2, typeof(Animator));
                    AnimatorStateInfo stateInfo;
                    translator.Get(L, 3, out stateInfo);
                    int layerIndex = LuaApi.xlua_tointeger(L, 4);
                    UnityEngine.Animations.AnimatorControllerPlayable playable;
                    translator.Get(L, 5, out playable);
                    self.OnStateExit(animator, stateInfo, layerIndex, playable);
                    return 0;
                }
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
            // Any other count or any failed type check ends here, so the call raises an error
            // instead of silently doing nothing.
            return LuaApi.luaL_error(L, "invalid arguments to RunController.OnStateExit!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStateUpdate(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RunController self = (RunController)translator.FastGetCSObj(L, 1);
                // Same unchecked slot layout as OnStateEnter: self, animator, state info, layer
                // index.
                Animator animator = (Animator)translator.GetObject(L, 2, typeof(Animator));
                AnimatorStateInfo stateInfo;
                translator.Get(L, 3, out stateInfo);
                int layerIndex = LuaApi.xlua_tointeger(L, 4);
                self.OnStateUpdate(animator, stateInfo, layerIndex);
                return 0;
            }
            catch (Exception e)
            {
                return LuaApi.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
