/*
 * Exposes GoldDropPackData to Lua through XLua. __Register puts Init into the instance metatable,
 * and puts the constructor, the static lookup and a getter and setter for the shared dictionary on
 * the class table. Each callback reads its arguments from the Lua stack, calls the C# member,
 * pushes any result and returns how many values it pushed. Any C# exception becomes a Lua error
 * instead of escaping into native code.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GoldDropPackDataWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(GoldDropPackData);
            // The counts passed to the Begin calls size the tables for the registrations that
            // follow them.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDropPackByNpcType", _m_GetDropPackByNpcType_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mDataDic", _g_get_mDataDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mDataDic", _s_set_mDataDic);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack of exactly one value means only the class table is there, so Lua called
                // the constructor with no arguments; any other count reaches the error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    GoldDropPackData result = new GoldDropPackData();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GoldDropPackData constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the receiver, which is why Lua calls this with colon syntax.
                GoldDropPackData self = (GoldDropPackData)translator.FastGetCSObj(L, 1);
                // Init writes the static table, so calling it through any instance affects every
                // lookup.
                self.Init();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetDropPackByNpcType_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The int is narrowed to a byte inside GetDropPackByNpcType, so only its low 8
                // bits choose the entry.
                int type = LuaAPI.xlua_tointeger(L, 1);
                GoldDropPackItem result = GoldDropPackData.GetDropPackByNpcType(type);
                // A miss pushes null, which Lua receives as nil.
                translator.Push(L, result);
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mDataDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, GoldDropPackData.mDataDic);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value was pushed, so the getter reports 1.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mDataDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static setters get no receiver, so the new value sits at index 1; every later
                // lookup uses the replacement dictionary.
                GoldDropPackData.mDataDic = (Dictionary<byte, GoldDropPackItem>)translator.GetObject(L, 1, typeof(Dictionary<byte, GoldDropPackItem>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
