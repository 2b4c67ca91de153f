/*
 * Exposes BuffShield to Lua through xLua. __Register fills the instance method table and the class
 * table, and every exported function is a static callback that Lua invokes with its state pointer.
 * Each instance callback looks up the state's ObjectTranslator, takes the buff from stack slot 1,
 * reads any further arguments in order, calls the matching BuffShield method and returns how many
 * values it pushed. A .NET exception inside a callback is caught and handed to Lua as an error
 * with the exception text.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class BuffShieldWrap
    {
        
        
        
        
        
        
        
        /// <summary>
        /// Call once per Lua state before Lua uses BuffShield; the Begin calls push tables that the
        /// End calls take off again, so each pair must stay balanced.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BuffShield);
			// The 8 matches the method table entries: four direct methods plus four base proxies.
			// Update it whenever a registration below changes.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			// Index -3 is the method table that BeginObjectRegister pushed under its getter and
			// setter tables, so obj:OnInit(...) in Lua runs _m_OnInit.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
            // Only names are stored for the base proxies; xLua resolves each one on type by
            // reflection when Lua first reads it.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes what runs when Lua calls the class.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Slot 1 holds the class table, so a top of 1 means no arguments were given. BuffShield()
        /// pushes a new shield and returns 1; BuffShield(100) leaves a top of 2 and ends at the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    var gen_ret = new BuffShield();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // Exception.ToString carries the exception type and stack trace into the Lua error
                // text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // luaL_error raises the Lua error; its value is returned only to satisfy the int
            // signature.
            return LuaAPI.luaL_error(L, "invalid arguments to BuffShield constructor!");
            
        }
        
        
        
        /// <summary>
        /// Forwards obj:OnInit(time, targetId, owner): the buff is slot 1 and slots 2 to 4 are the
        /// parameters in order. If slot 1 holds no BuffShield, the cast or the call throws and the
        /// catch reports it to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffShield gen_to_be_invoked = (BuffShield)translator.FastGetCSObj(L, 1);
                
            
                {
                    long _time = LuaAPI.lua_toint64(L, 2);
                    long _target_id = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _owner = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _time, _target_id, _owner );
                    
                    
                    
                    // OnInit is void, so Lua receives no return values.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:OnUpdate(); only slot 1 is read, so any extra Lua arguments are dropped.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffShield gen_to_be_invoked = (BuffShield)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Lua must use the exact name Excute, since the method table is keyed by it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Excute(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffShield gen_to_be_invoked = (BuffShield)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Forwards obj:OnDestroy() and pushes nothing; exceptions reach Lua as errors like in the
        /// other callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffShield gen_to_be_invoked = (BuffShield)translator.FastGetCSObj(L, 1);
                
            
                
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
