/*
 * Exposes ShinobidoData to Lua through xLua: a constructor, the instance method Init, three static
 * methods, and a static getter and setter for the list field mShinobidoTitleList. __Register binds
 * Init in the object phase and the static members in the class phase. Static callbacks read their
 * arguments starting at slot 1 because no object is passed, while Init finds its object in slot 1.
 * Each callback reports a C# exception back to Lua as an error.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua.CSObjectWrap
{
    public class ShinobidoDataWrap
    {
        public ShinobidoDataWrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator o = ObjectTranslatorPool.Instance.Find(L);
            System.Type T = typeof(ShinobidoData);
            // The 2 matches the two method registrations that follow: Init and the lazily
            // registered base-proxy entry.
            Utils.BeginObjectRegister(T, L, o, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
            // This entry has no generated callback in this class; it is registered through
            // RegisterLazyFunc with LazyMemberTypes.Method and a false flag.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Init", T, LazyMemberTypes.Method, false);

			Utils.EndObjectRegister(T, L, o, null, null,
			    null, null, null);

		    // The last two 1s match the single static getter and single static setter registered
		    // below.
		    Utils.BeginClassRegister(T, L, __CreateInstance, 4, 1, 1);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ShinobidoDataLoaded", _m_ShinobidoDataLoaded_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetShinobidoTitleData", _m_GetShinobidoTitleData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetInfoById", _m_GetInfoById_xlua_st_);
            
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mShinobidoTitleList", _g_get_mShinobidoTitleList);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mShinobidoTitleList", _s_set_mShinobidoTitleList);
            
			Utils.EndClassRegister(T, L, o);
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with exactly one value on the stack constructs an object; any other
                // count falls through to the invalid-arguments error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    ShinobidoData __cl_gen_ret = new ShinobidoData();
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to ShinobidoData constructor!");
        }
        
        
        /// <summary>
        /// Needs no translator, because the result is a plain bool pushed directly with
        /// lua_pushboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShinobidoDataLoaded_xlua_st_(System.IntPtr L)
        {
            try {
                
                {
                    bool __cl_gen_ret = ShinobidoData.ShinobidoDataLoaded(  );
                    LuaDLL.Lua.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Init acts on the object in slot 1, so Lua calls it with method syntax, such as
                // data:Init(), which passes the object as the first argument; it returns 0 because
                // nothing is pushed.
                ShinobidoData gen_to_be_invoked = (ShinobidoData)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.Init(  );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetShinobidoTitleData_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                {
                    // The List returned by the static call is pushed through the translator as a
                    // single value and is not converted element by element here.
                    System.Collections.Generic.List<ShinobidoTitleData> __cl_gen_ret = ShinobidoData.GetShinobidoTitleData(  );
                    translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetInfoById_xlua_st_(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A static call has no object slot, so the id comes from slot 1; for example,
				// ShinobidoData.GetInfoById(7) puts 7 there.
				int _id = LuaDLL.Lua.xlua_tointeger(L, 1);
                
                {
                    ShinobidoTitleData __cl_gen_ret = ShinobidoData.GetInfoById( _id );
                    translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
                
                
            }
            catch(System.Exception __gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mShinobidoTitleList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // No instance is fetched, because the field belongs to the class.
                translator.Push(L, ShinobidoData.mShinobidoTitleList);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mShinobidoTitleList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A static setter gets the new value in slot 1; GetObject converts it to
                // List<ShinobidoTitleData>, and if the conversion or the cast throws, the catch
                // reports a Lua error.
                ShinobidoData.mShinobidoTitleList = (System.Collections.Generic.List<ShinobidoTitleData>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<ShinobidoTitleData>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
