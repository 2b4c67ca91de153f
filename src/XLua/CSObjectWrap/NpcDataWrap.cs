/*
 * Exposes NpcData to Lua through xLua: __Register fills the object metatable with the instance
 * method Init and the class table with a constructor, the static lookups and accessors for three
 * static dictionaries. Each callback reads its arguments from the Lua stack, calls NpcData, pushes
 * any result through the ObjectTranslator bound to that Lua state and returns how many values it
 * pushed. A C# exception in any callback becomes a Lua error carrying the exception's full text,
 * so Lua code can catch it with pcall.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using System.Collections.Generic;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class NpcDataWrap
    {
        /// <summary>
        /// Needs the Lua state whose translator is held by ObjectTranslatorPool. Object
        /// registration is opened and closed before class registration starts, because each Begin
        /// call leaves tables on the Lua stack that its matching End call consumes. The counts
        /// given to BeginObjectRegister (0 metamethods, 2 methods, 0 getters, 0 setters) match the
        /// two method entries registered before EndObjectRegister.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(NpcData);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", new LuaCSFunction(NpcDataWrap._m_Init));
            // Registered lazily with LazyMemberTypes.Method, so the base proxy entry is looked up
            // on the type only when Lua first asks for it.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Static getters and setters go to separate tables, so reading mNpcDic in Lua and
            // assigning to it route to different callbacks.
            Utils.BeginClassRegister(type, L, new LuaCSFunction(NpcDataWrap.__CreateInstance), 6, 3, 3);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNpcItem", new LuaCSFunction(NpcDataWrap._m_GetNpcItem_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNpcItemsByToolType", new LuaCSFunction(NpcDataWrap._m_GetNpcItemsByToolType_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTrapNpcItem", new LuaCSFunction(NpcDataWrap._m_GetTrapNpcItem_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "InitNpcSkillPak", new LuaCSFunction(NpcDataWrap._m_InitNpcSkillPak_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNpcSkillPak", new LuaCSFunction(NpcDataWrap._m_GetNpcSkillPak_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mNpcDic", new LuaCSFunction(NpcDataWrap._g_get_mNpcDic));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mTrapNpcDic", new LuaCSFunction(NpcDataWrap._g_get_mTrapNpcDic));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mNpcSkillPakDic", new LuaCSFunction(NpcDataWrap._g_get_mNpcSkillPakDic));
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mNpcDic", new LuaCSFunction(NpcDataWrap._s_set_mNpcDic));
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mTrapNpcDic", new LuaCSFunction(NpcDataWrap._s_set_mTrapNpcDic));
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mNpcSkillPakDic", new LuaCSFunction(NpcDataWrap._s_set_mNpcSkillPakDic));
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Runs when Lua calls the class table, which arrives as the first stack value. A stack
        /// height of exactly 1 therefore means no constructor arguments; NpcData(5) leaves a height
        /// of 2, skips construction and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    NpcData o = new NpcData();
                    translator.Push(L, o);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // The exception's ToString, with its type, message and stack trace, becomes the
                // Lua error message.
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to NpcData constructor!");
        }

        /// <summary>
        /// A static function has no self, so the NPC id is the first stack value, read as a 64-bit
        /// integer. Whatever GetNpcItem returns is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNpcItem_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                long npcID = LuaAPI.lua_toint64(L, 1);
                NpcItem o = NpcData.GetNpcItem(npcID);
                translator.Push(L, o);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// The tool type is a Lua integer cast to int, so only its low 32 bits reach
        /// GetNpcItemsByToolType: 4294967298 arrives as 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNpcItemsByToolType_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int type = (int) LuaAPI.xlua_tointeger(L, 1);
                List<GatherNpcData> o = NpcData.GetNpcItemsByToolType(type);
                translator.Push(L, o);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Same shape as GetNpcItem but calls GetTrapNpcItem; lua_toint64 keeps ids beyond the
        /// 32-bit range intact.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetTrapNpcItem_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                long npcID = LuaAPI.lua_toint64(L, 1);
                TrapNpcItem o = NpcData.GetTrapNpcItem(npcID);
                translator.Push(L, o);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNpcSkillPak_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                long npcID = LuaAPI.lua_toint64(L, 1);
                NpcSkillPak o = NpcData.GetNpcSkillPak(npcID);
                translator.Push(L, o);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Slot 1 must hold the NpcData instance; the explicit cast throws if it holds another
        /// type, and the catch reports that as a Lua error. Returns 0 because Init pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcData gen_to_be_invoked = (NpcData) translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Init();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Reads no arguments, so anything Lua passes is ignored, and returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InitNpcSkillPak_xlua_st_(IntPtr L)
        {
            try
            {
                NpcData.InitNpcSkillPak();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Pushes the dictionary object the static field holds at the moment of the read; a later
        /// setter call replaces the field and does not change a reference Lua obtained earlier.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mNpcDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, NpcData.mNpcDic);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mNpcSkillPakDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, NpcData.mNpcSkillPakDic);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mTrapNpcDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, NpcData.mTrapNpcDic);
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 1;
        }

        /// <summary>
        /// A static setter finds the new value in slot 1. The translator converts it to
        /// Dictionary&lt;long, NpcItem&gt;, and the cast throws if the result is another type. The
        /// whole field is replaced, not merged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mNpcDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcData.mNpcDic = (Dictionary<long, NpcItem>) translator.GetObject(L, 1, typeof(Dictionary<long, NpcItem>));
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Same replacement rule as mNpcDic, for the skill pack dictionary.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mNpcSkillPakDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcData.mNpcSkillPakDic = (Dictionary<long, NpcSkillPak>) translator.GetObject(L, 1, typeof(Dictionary<long, NpcSkillPak>));
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }

        /// <summary>
        /// Same replacement rule as mNpcDic, for the trap dictionary.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mTrapNpcDic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NpcData.mTrapNpcDic = (Dictionary<long, TrapNpcItem>) translator.GetObject(L, 1, typeof(Dictionary<long, TrapNpcItem>));
            }
            catch (Exception exception)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + exception);
            }
            return 0;
        }
    }
}
