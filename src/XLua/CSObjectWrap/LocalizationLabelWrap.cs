/*
 * Exposes LocalizationLabel to Lua with one method, Start, two read-write properties, type and
 * Key, and a no-argument constructor. Key travels as a plain Lua string. The type property holds
 * the nested LocalizationLabel.FromType and moves in both directions through the translator
 * instead of a primitive push. As in the other wrappers, slot 1 must hold the instance, and
 * exceptions become Lua errors that start with "c# exception:".
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class LocalizationLabelWrap
    {
        public LocalizationLabelWrap() { }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(LocalizationLabel);
            // The sizes 1, 2 and 2 match the Start method and the getter and setter pairs for type
            // and Key.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 2);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "type", _g_get_type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Key", _g_get_Key);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "type", _s_set_type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Key", _s_set_Key);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // With exactly one stack value, which is what a no-argument call from Lua leaves,
                // a new LocalizationLabel is pushed and returned; otherwise control reaches the
                // invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    LocalizationLabel gen_ret = new LocalizationLabel();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LocalizationLabel constructor!");
        }

        /// <summary>
        /// Calls Start on the instance directly, so Lua can run it on demand; nothing here stops a
        /// second call, and whether that is harmless depends on Start itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Start(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalizationLabel gen_to_be_invoked = (LocalizationLabel)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Start();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_type(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalizationLabel gen_to_be_invoked = (LocalizationLabel)translator.FastGetCSObj(L, 1);
                // The type value goes through translator.Push, not a lua_push call, so the
                // translator picks the Lua form for a LocalizationLabel.FromType value.
                translator.Push(L, gen_to_be_invoked.type);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Key(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalizationLabel gen_to_be_invoked = (LocalizationLabel)translator.FastGetCSObj(L, 1);
                // Key is pushed as a Lua string, and like every getter here this pushes exactly
                // one value and returns 1.
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.Key);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_type(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalizationLabel gen_to_be_invoked = (LocalizationLabel)translator.FastGetCSObj(L, 1);
                LocalizationLabel.FromType gen_value;
                // The translator converts slot 2 into FromType before the assignment, so if the
                // conversion throws, the error surfaces in Lua and type keeps its old value.
                translator.Get(L, 2, out gen_value);
                gen_to_be_invoked.type = gen_value;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Key(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LocalizationLabel gen_to_be_invoked = (LocalizationLabel)translator.FastGetCSObj(L, 1);
                // Key is replaced with slot 2 read as a string, so assigning the number 5 from Lua
                // stores "5".
                gen_to_be_invoked.Key = LuaDLL.Lua.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
