/*
 * Exposes TreasureData to xLua in two halves. The object table holds the instance methods Init and
 * LoadTreasureUseConditionDataComplete, plus a lazy proxy for Init. The class table holds the five
 * static methods and a getter and setter for each of the three static dictionaries. Instance stubs
 * read self from slot 1 and their arguments after it, while static stubs and setters start at slot
 * 1. Every stub turns a C# exception into a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System.Collections.Generic;

namespace XLua.CSObjectWrap
{
    public class TreasureDataWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TreasureData);
            // The count 3 covers the two direct instance methods plus Init's lazy proxy;
            // LoadTreasureUseConditionDataComplete gets no proxy.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);

            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            Utils.RegisterFunc(L, -3, "LoadTreasureUseConditionDataComplete", _m_LoadTreasureUseConditionDataComplete);

            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 3 static getters and 3 static setters match the three dictionaries registered
            // below; class functions go into the table at -4.
            Utils.BeginClassRegister(type, L, __CreateInstance, 6, 3, 3);
            Utils.RegisterFunc(L, -4, "GetTreasureUseConditionData", _m_GetTreasureUseConditionData_xlua_st_);
            Utils.RegisterFunc(L, -4, "LoadTreasureDogActionDataComplete", _m_LoadTreasureDogActionDataComplete_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetDogActionDataByDistance", _m_GetDogActionDataByDistance_xlua_st_);
            Utils.RegisterFunc(L, -4, "LoadTreasureDogStateDataComplete", _m_LoadTreasureDogStateDataComplete_xlua_st_);
            Utils.RegisterFunc(L, -4, "GetDogStateData", _m_GetDogStateData_xlua_st_);

            // Getters at -2 and setters at -1 share the field names, so Lua can read and assign
            // the tables by name.
            Utils.RegisterFunc(L, -2, "mTreasureUseConditionDataList", _g_get_mTreasureUseConditionDataList);
            Utils.RegisterFunc(L, -2, "mTreasureDogActionDataList", _g_get_mTreasureDogActionDataList);
            Utils.RegisterFunc(L, -2, "mTreasureDogStateDataList", _g_get_mTreasureDogStateDataList);

            Utils.RegisterFunc(L, -1, "mTreasureUseConditionDataList", _s_set_mTreasureUseConditionDataList);
            Utils.RegisterFunc(L, -1, "mTreasureDogActionDataList", _s_set_mTreasureDogActionDataList);
            Utils.RegisterFunc(L, -1, "mTreasureDogStateDataList", _s_set_mTreasureDogStateDataList);

            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A constructor call with any argument besides the class table gets the
                // invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    object instance = new TreasureData();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TreasureData constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Init(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TreasureData self = (TreasureData)translator.FastGetCSObj(L, 1);
                // Init only requests the state table; the table is set when LoadCompany invokes
                // its callback.
                self.Init();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadTreasureUseConditionDataComplete(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TreasureData self = (TreasureData)translator.FastGetCSObj(L, 1);
                // Slot 2 is the UnityEngine.Object, which the method ignores, and slot 3 is the
                // dictionary passed on as object; a mismatched type fails in the method's cast.
                UnityEngine.Object obj = (UnityEngine.Object)translator.GetObject(L, 2, typeof(UnityEngine.Object));
                object param = translator.GetObject(L, 3, typeof(object));
                self.LoadTreasureUseConditionDataComplete(obj, param);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetTreasureUseConditionData_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The Lua number becomes an int key; if the condition table was never loaded, the
                // lookup throws and Lua sees an error.
                int condition = LuaAPI.xlua_tointeger(L, 1);
                object result = TreasureData.GetTreasureUseConditionData(condition);
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadTreasureDogActionDataComplete_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static callbacks have no self, so obj comes from slot 1 and the data from slot
                // 2.
                UnityEngine.Object obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                object param = translator.GetObject(L, 2, typeof(object));
                TreasureData.LoadTreasureDogActionDataComplete(obj, param);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDogActionDataByDistance_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Narrowing the Lua double to float matches the method's parameter, so range
                // boundaries are compared at float precision.
                float distance = (float)LuaAPI.lua_tonumber(L, 1);
                object result = TreasureData.GetDogActionDataByDistance(distance);
                // null when no [DistanceMin, DistanceMax) range holds the distance.
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadTreasureDogStateDataComplete_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                UnityEngine.Object obj = (UnityEngine.Object)translator.GetObject(L, 1, typeof(UnityEngine.Object));
                object param = translator.GetObject(L, 2, typeof(object));
                // Takes the same path as Init's callback, so Lua can supply the state table
                // directly.
                TreasureData.LoadTreasureDogStateDataComplete(obj, param);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDogStateData_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua sees an error if the state table is still null.
                int state = LuaAPI.xlua_tointeger(L, 1);
                object result = TreasureData.GetDogStateData(state);
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mTreasureUseConditionDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Pushes the current static reference, which is null until the matching
                // Load…Complete call has run.
                object value = TreasureData.mTreasureUseConditionDataList;
                translator.Push(L, value);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // One value is returned even when it is null.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mTreasureDogActionDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // GetDogActionDataByDistance scans this table on every call; pushing it lets Lua
                // inspect the ranges.
                object value = TreasureData.mTreasureDogActionDataList;
                translator.Push(L, value);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_mTreasureDogStateDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object value = TreasureData.mTreasureDogStateDataList;
                translator.Push(L, value);
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mTreasureUseConditionDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static setters take the new value from slot 1 because there is no self; the
                // assignment replaces the table that every Get… call reads.
                TreasureData.mTreasureUseConditionDataList = (Dictionary<int, TreasureUseConditionData>)translator.GetObject(L, 1, typeof(Dictionary<int, TreasureUseConditionData>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mTreasureDogActionDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Replacing this table changes which range GetDogActionDataByDistance finds first.
                TreasureData.mTreasureDogActionDataList = (Dictionary<long, TreasureDogActionData>)translator.GetObject(L, 1, typeof(Dictionary<long, TreasureDogActionData>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_mTreasureDogStateDataList(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // LoadTreasureDogStateDataComplete assigns the same field, so a later call to it
                // overwrites a table set here.
                TreasureData.mTreasureDogStateDataList = (Dictionary<long, TreasureDogStateData>)translator.GetObject(L, 1, typeof(Dictionary<long, TreasureDogStateData>));
            }
            catch (System.Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
