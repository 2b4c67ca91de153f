/*
 * Exposes RewardData to Lua through xLua. Instances get Init plus a lazily resolved base proxy,
 * and the class table gets a constructor, the static GetItem lookup and a getter and setter for
 * the shared mConfigDic dictionary. The static members read their arguments from slot 1, since no
 * instance is passed, and all of them work on the one static dictionary that RewardData.GetItem
 * reads.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class RewardDataWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(RewardData);
            // Counts: no metamethods, two methods (Init and its proxy), and no instance getters or
            // setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            // Registered lazily, so xLua resolves this name only when Lua first touches it.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The counts 1 and 1 size the static getter and setter tables for the single
            // mConfigDic entry.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetItem", _m_GetItem_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mConfigDic", _g_get_mConfigDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mConfigDic", _s_set_mConfigDic);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    RewardData instance = new RewardData();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to RewardData constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                RewardData rewardData = (RewardData)translator.FastGetCSObj(L, 1);
                rewardData.Init();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetItem_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static call, so the key is argument 1 rather than 2. An unknown key pushes the
                // null from TryGetValue. If Init has not run, GetItem throws and the catch raises
                // a Lua error.
                long key = LuaAPI.lua_toint64(L, 1);
                RewardItem item = RewardData.GetItem(key);
                translator.Push(L, item);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_mConfigDic(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The dictionary is a reference type, so Lua receives the shared table itself, and
                // edits made through it change what GetItem finds.
                translator.Push(L, RewardData.mConfigDic);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_mConfigDic(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Replaces the shared dictionary for all callers. Once it is non-null, a later
                // Init returns early and keeps it.
                RewardData.mConfigDic = (Dictionary<long, RewardItem>)translator.GetObject(L, 1, typeof(Dictionary<long, RewardItem>));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
