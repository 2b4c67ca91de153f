/*
 * Exposes LocalUnitObject to Lua with three directly wrapped instance methods, one lazily bound
 * member, and a class table whose only entry is the constructor. Each method callback takes the
 * instance from slot 1, forwards to the C# method and returns no values to Lua. Any exception is
 * turned into a Lua error.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LocalUnitObjectWrap
    {
        public LocalUnitObjectWrap() { }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(LocalUnitObject);
            // The method-table size of 4 counts the three RegisterFunc entries plus the lazy entry
            // below; there are no getters or setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateObject", _m_CreateObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCanMove", _m_SetCanMove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMoveSpeed", _m_SetMoveSpeed);
            // This entry has no callback in this file; it is bound by name and member kind (an
            // instance method) instead of to a wrapper function.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_CreateObject", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Only a Lua call with no arguments, which leaves one value on the stack, creates an
        /// object; anything else reports invalid arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    LocalUnitObject gen_ret = new LocalUnitObject();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LocalUnitObject constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateObject(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalUnitObject gen_to_be_invoked = (LocalUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.CreateObject();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>
        /// SetCanMove takes nothing from Lua, and any extra values passed on the stack are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetCanMove(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalUnitObject gen_to_be_invoked = (LocalUnitObject)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.SetCanMove();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetMoveSpeed(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalUnitObject gen_to_be_invoked = (LocalUnitObject)translator.FastGetCSObj(L, 1);
                // A speed given as 2.5 passes through as 2.5f, while a value Lua cannot convert to
                // a number becomes 0 and is still passed to SetMoveSpeed.
                float _speed = (float)LuaDLL.Lua.lua_tonumber(L, 2);
                gen_to_be_invoked.SetMoveSpeed(_speed);
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
