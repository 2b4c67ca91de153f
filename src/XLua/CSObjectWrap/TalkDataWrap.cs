/*
 * Exposes TalkData to Lua through xLua: __Register fills the type's object and class tables with
 * the private callbacks below, and Lua can reach them only through those tables. Each callback
 * converts Lua stack values to C#, calls into TalkData and pushes any result back. Init reads its
 * target object from stack slot 1. The static GetTalkItemList and the mTalkDataDic accessors take
 * no receiver. Every callback catches C# exceptions, turns them into Lua errors, and otherwise
 * returns the count of values it pushed.
 */
using System;
using System.Collections.Generic;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class TalkDataWrap
    {
        public TalkDataWrap () { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TalkData);
            // The counts size the object tables: two instance methods (Init and its lazy base
            // proxy) and no instance getters or setters. The negative index in each RegisterFunc
            // call below picks the table: -3 for methods, -2 for getters, -1 for setters, as the
            // pairing with _m_, _g_get_ and _s_set_ callbacks shows.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            // Registered lazily by name rather than with a wrapper, so this class has no _m_
            // callback for it.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class-level counts include one static getter and one static setter, matching the
            // mTalkDataDic pair at -2 and -1; -4 targets the static method table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
            Utils.RegisterFunc(L, -4, "GetTalkItemList", _m_GetTalkItemList_xlua_st_);
            Utils.RegisterFunc(L, -2, "mTalkDataDic", _g_get_mTalkDataDic);
            Utils.RegisterFunc(L, -1, "mTalkDataDic", _s_set_mTalkDataDic);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one stack value is accepted, so any constructor argument passed from Lua
                // falls through to the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    TalkData gen_ret = new TalkData();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                // Turns the C# exception and its text into a Lua error instead of letting it
                // escape the native callback.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TalkData constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_Init(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver of a colon call; if that object is of another type,
                // the cast throws and the catch reports it as a Lua error.
                TalkData gen_to_be_invoked = (TalkData)translator.FastGetCSObj(L, 1);
                    
                
                {
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    // Init returns nothing, so zero results are reported to Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _m_GetTalkItemList_xlua_st_(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    
                
                {
                    // Static call: the talk name comes from slot 1 because there is no receiver
                    // before it.
                    string _TalkName = LuaAPI.lua_tostring(L, 1);
                    
                        List<TalkDataItem> gen_ret = TalkData.GetTalkItemList( _TalkName );
                        translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _g_get_mTalkDataDic(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    translator.Push(L, TalkData.mTalkDataDic);
                } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _s_set_mTalkDataDic(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Replaces the whole static dictionary with the value in slot 1, which the
                    // translator converts to this exact generic type; if the result is of another
                    // type, the cast throws into the catch.
                    TalkData.mTalkDataDic = (System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<TalkDataItem>>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<TalkDataItem>>));
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
