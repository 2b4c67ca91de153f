/*
 * Exposes CraftGuideData to Lua. Instances get an Init method, and the class table gets a getter
 * and a setter for the static list mCraftGuideList of CraftGuideInfo. __Register builds the
 * instance method table first, then the class table with a no-argument constructor and the static
 * field accessors. Every callback turns a C# exception into a Lua error.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace XLua.CSObjectWrap
{
    public class CraftGuideDataWrap
    {
        public CraftGuideDataWrap()
        {
        }

        public static void __Register( System.IntPtr L )
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(CraftGuideData);
            // The counts 0, 2, 0, 0 give two method-table entries, Init and the lazy base-proxy
            // entry, and no instance getters or setters.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", _m_Init);

            // This is added to the same method table at -3 as a lazily resolved method entry, not
            // as a direct callback.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Init", type, LazyMemberTypes.Method, false);
            
            Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);
            // The counts size the class table for the one static getter and one static setter
            // registered next, alongside the constructor.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
            Utils.RegisterFunc(L, -2, "mCraftGuideList", _g_get_mCraftGuideList);
            
            Utils.RegisterFunc(L, -1, "mCraftGuideList", _s_set_mCraftGuideList);
            
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    CraftGuideData gen_ret = new CraftGuideData();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to CraftGuideData constructor!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the object that Init is called on, and no further arguments are read.
                CraftGuideData gen_to_be_invoked = (CraftGuideData)translator.FastGetCSObj(L, 1);
                
                {
                    
                    gen_to_be_invoked.Init(  );
                    
                    

                    // Init gives nothing back to Lua, so the call reports zero results.
                    return 0;
                }
                
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mCraftGuideList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A static field needs no object, so nothing is read from the stack before the
                // list is pushed.
                translator.Push(L, CraftGuideData.mCraftGuideList);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mCraftGuideList(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // In a static setter the new value sits in slot 1, not slot 2 as in instance
                // setters. GetObject converts it toward List<CraftGuideInfo>; if the cast throws,
                // the catch below reports it as a Lua error.
                CraftGuideData.mCraftGuideList = (System.Collections.Generic.List<CraftGuideInfo>)translator.GetObject(L, 1, typeof(System.Collections.Generic.List<CraftGuideInfo>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
