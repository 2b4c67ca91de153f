/*
 * Exposes BuffNineChakra to Lua through xLua. __Register builds the method table that Lua
 * instances use and the class table that acts as the constructor, and every exported function is a
 * static callback that receives the Lua state pointer. Each instance callback resolves the state's
 * ObjectTranslator, takes the buff from stack slot 1, reads any remaining arguments by position,
 * calls the matching BuffNineChakra method and returns the number of values pushed. Exceptions
 * from the C# side are caught and turned into Lua errors carrying the exception text.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class BuffNineChakraWrap
    {
        
        
        
        
        
        
        
        /// <summary>
        /// Run once per Lua state before Lua touches the type; every Begin call pushes tables that
        /// the matching End call pops, so the two pairs must stay balanced.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BuffNineChakra);
			// The 8 is the method table size: four direct methods below plus four base proxies.
			// Change it together with the registrations.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			// Index -3 is the method table that BeginObjectRegister placed under its getter and
			// setter tables, so obj:OnInit(...) from Lua reaches _m_OnInit.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
            // Only the names are registered here; xLua resolves these base proxies on type by
            // reflection the first time Lua reads them.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Makes __CreateInstance the function called when Lua calls the class.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The class table occupies slot 1, so a top of exactly 1 means the call had no arguments.
        /// BuffNineChakra() pushes one new object and returns 1; BuffNineChakra(1, 2) leaves a top
        /// of 3 and reaches the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    var gen_ret = new BuffNineChakra();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // Exception.ToString adds the exception type and stack trace to the message Lua
                // sees.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // luaL_error raises the error in Lua; the return only satisfies the int signature.
            return LuaAPI.luaL_error(L, "invalid arguments to BuffNineChakra constructor!");
            
        }
        
        
        
        /// <summary>
        /// Forwards obj:OnInit(time, targetId, owner): the buff sits in slot 1, and slots 2, 3 and
        /// 4 map to the three parameters in that order. A slot 1 that holds no BuffNineChakra makes
        /// the cast or the call throw, and the catch reports it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffNineChakra gen_to_be_invoked = (BuffNineChakra)translator.FastGetCSObj(L, 1);
                
            
                {
                    long _time = LuaAPI.lua_toint64(L, 2);
                    long _target_id = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _owner = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _time, _target_id, _owner );
                    
                    
                    
                    // OnInit is void, so no values are returned to Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:OnUpdate(); nothing past slot 1 is read, so extra Lua arguments have no
        /// effect.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffNineChakra gen_to_be_invoked = (BuffNineChakra)translator.FastGetCSObj(L, 1);
                
            
                
                {
                    
                    gen_to_be_invoked.OnUpdate(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Lua has to call Excute with this exact spelling, since the lookup is by the registered
        /// name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Excute(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffNineChakra gen_to_be_invoked = (BuffNineChakra)translator.FastGetCSObj(L, 1);
                
            
                
                {
                    
                    gen_to_be_invoked.Excute(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:OnDestroy(), pushes nothing and reports a thrown exception to Lua as the
        /// other callbacks do.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffNineChakra gen_to_be_invoked = (BuffNineChakra)translator.FastGetCSObj(L, 1);
                
            
                
                {
                    
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
        
		
		
		
		
    }
}
