/*
 * Binds GuideData for Lua through XLua. Init goes into the instance metatable. The class table
 * gets the constructor, both static lookups and a getter and setter for the shared guide
 * dictionary. Each callback converts its arguments from the Lua stack, calls the C# member and
 * pushes any result. Exceptions are reported as Lua errors.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GuideDataWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(GuideData);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class table carries the two static lookups plus the mGuideDic getter and setter.
            Utils.BeginClassRegister(type, L, __CreateInstance, 3, 1, 1);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuideItemDataByGuideId", _m_GetGuideItemDataByGuideId_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuideItemDataBySkillId", _m_GetGuideItemDataBySkillId_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mGuideDic", _g_get_mGuideDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mGuideDic", _s_set_mGuideDic);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The constructor accepts only the class table on the stack, so it rejects any
                // argument.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    GuideData result = new GuideData();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GuideData constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GuideData self = (GuideData)translator.FastGetCSObj(L, 1);
                // GuideData.Init has an empty body, so this call leaves mGuideDic unchanged.
                self.Init();
                return 0;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGuideItemDataByGuideId_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The guide id is read as a 32-bit int and used directly as the dictionary key.
                int id = LuaAPI.xlua_tointeger(L, 1);
                GuideItemData result = GuideData.GetGuideItemDataByGuideId(id);
                // A missing id pushes null, which Lua receives as nil.
                translator.Push(L, result);
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGuideItemDataBySkillId_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The id is read as a 64-bit value to match the long parameter. Each entry's
                // skillId is an int, so an id outside int range never matches.
                long skillId = LuaAPI.lua_toint64(L, 1);
                GuideItemData result = GuideData.GetGuideItemDataBySkillId(skillId);
                // This pushes the last matching entry enumerated, or nil when none match.
                translator.Push(L, result);
                return 1;
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mGuideDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Because the setter below can replace it, this pushes whatever dictionary the
                // static field holds at call time.
                translator.Push(L, GuideData.mGuideDic);
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mGuideDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Replacing the dictionary changes what both static lookups see from then on.
                GuideData.mGuideDic = (Dictionary<int, GuideItemData>)translator.GetObject(L, 1, typeof(Dictionary<int, GuideItemData>));
            }
            catch (Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Nothing is pushed, so the setter returns 0.
            return 0;
        }
    }
}
