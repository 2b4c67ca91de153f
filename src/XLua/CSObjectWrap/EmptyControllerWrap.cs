/*
 * Exposes EmptyController to Lua through xLua. __Register fills the instance table with two
 * callable methods and two lazily registered entries, then installs __CreateInstance as the class
 * constructor. Each callback looks up the ObjectTranslator for the Lua state, reads its arguments
 * from fixed stack slots, calls the C# method and returns how many values it pushed. A C#
 * exception thrown inside a callback becomes a Lua error.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class EmptyControllerWrap
    {
        public EmptyControllerWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(EmptyController);
            // The count 4 matches the four entries registered at index -3 below. The two zero
            // counts match that no getters or setters are registered.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "OnStateEnter", (XLua.LuaDLL.lua_CSFunction)_m_OnStateEnter);
            Utils.RegisterFunc(L, -3, "OnStateExit", (XLua.LuaDLL.lua_CSFunction)_m_OnStateExit);
            // These two names get no wrapper delegate in this class. RegisterLazyFunc receives the
            // type and LazyMemberTypes.Method instead.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnStateEnter", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnStateExit", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (XLua.LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method as a callback that native Lua code invokes through
        /// a lua_CSFunction delegate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // An object is built only when exactly one value is on the stack. Any extra value
                // skips this block and ends in the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    EmptyController emptyController = new EmptyController();
                    translator.Push(L, emptyController);
                    return 1;
                }
            }
            catch (System.Exception ex)
            {
                // The message is "c# exception:" followed by the exception's ToString text.
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to EmptyController constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStateEnter(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The stack layout is: slot 1 holds the controller, slot 2 the Animator, slot 3
                // the AnimatorStateInfo and slot 4 the layer index. A wrong type in slot 1 makes
                // the cast throw, and the catch reports that throw.
                EmptyController controller = (EmptyController)translator.FastGetCSObj(L, 1);
                UnityEngine.Animator animator = (UnityEngine.Animator)translator.GetObject(L, 2, typeof(UnityEngine.Animator));
                UnityEngine.AnimatorStateInfo stateInfo;
                translator.Get<UnityEngine.AnimatorStateInfo>(L, 3, out stateInfo);
                int layerIndex = LuaDLL.Lua.xlua_tointeger(L, 4);
                controller.OnStateEnter(animator, stateInfo, layerIndex);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnStateExit(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The argument order matches _m_OnStateEnter; only the called method differs.
                EmptyController controller = (EmptyController)translator.FastGetCSObj(L, 1);
                UnityEngine.Animator animator = (UnityEngine.Animator)translator.GetObject(L, 2, typeof(UnityEngine.Animator));
                UnityEngine.AnimatorStateInfo stateInfo;
                translator.Get<UnityEngine.AnimatorStateInfo>(L, 3, out stateInfo);
                int layerIndex = LuaDLL.Lua.xlua_tointeger(L, 4);
                controller.OnStateExit(animator, stateInfo, layerIndex);
                return 0;
            }
            catch (System.Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, (new System.Text.StringBuilder()).Append((object)"c# exception:").Append((object)ex).ToString());
            }
        }
    }
}
