/*
 * Exposes BuffSpeedAdd to Lua through xLua. __Register builds the method table shared by Lua
 * instances and the class table used as the constructor, and every exported function is a static
 * callback receiving the Lua state pointer. Each instance callback finds the state's
 * ObjectTranslator, takes the buff from stack slot 1, reads any remaining arguments by position,
 * calls the matching BuffSpeedAdd method and returns the number of values pushed. Exceptions
 * thrown on the C# side are caught and raised in Lua as errors with the exception text.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class BuffSpeedAddWrap
    {
        
        
        
        
        
        
        
        /// <summary>
        /// Run once for a Lua state before the type is used from Lua; every Begin call pushes
        /// tables its End call pops, so the pairs must stay matched.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BuffSpeedAdd);
			// The 8 sizes the method table: four direct methods plus four base proxies registered
			// below. Keep the number in step with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			// Index -3 reaches the method table that BeginObjectRegister left under its getter and
			// setter tables, so obj:OnInit(...) in Lua calls _m_OnInit.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
            // The base proxies are registered by name only; xLua resolves each on type by
            // reflection the first time Lua reads it.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Makes __CreateInstance the function that runs when Lua calls the class.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The class table fills slot 1, so a top of 1 means the call passed no arguments.
        /// BuffSpeedAdd() pushes a new buff and returns 1; BuffSpeedAdd(2.5) leaves a top of 2 and
        /// reaches the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    var gen_ret = new BuffSpeedAdd();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // Exception.ToString includes the exception type, message and stack trace in the
                // text Lua receives.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // luaL_error raises the Lua error; the return only satisfies the int signature.
            return LuaAPI.luaL_error(L, "invalid arguments to BuffSpeedAdd constructor!");
            
        }
        
        
        
        /// <summary>
        /// Forwards obj:OnInit(time, targetId, owner): slot 1 is the buff and slots 2, 3 and 4 feed
        /// the three parameters in order. If slot 1 is not a BuffSpeedAdd, the cast or the call
        /// throws and the catch reports it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffSpeedAdd gen_to_be_invoked = (BuffSpeedAdd)translator.FastGetCSObj(L, 1);
                
            
                {
                    long _time = LuaAPI.lua_toint64(L, 2);
                    long _target_id = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _owner = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _time, _target_id, _owner );
                    
                    
                    
                    // OnInit returns nothing, so no values are pushed for Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:OnUpdate(); arguments after slot 1 are never read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffSpeedAdd gen_to_be_invoked = (BuffSpeedAdd)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Lua must call Excute with exactly this spelling, because the function is found by that
        /// registered name.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Excute(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffSpeedAdd gen_to_be_invoked = (BuffSpeedAdd)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Forwards obj:OnDestroy() without a result; a thrown exception becomes a Lua error as in
        /// the other callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffSpeedAdd gen_to_be_invoked = (BuffSpeedAdd)translator.FastGetCSObj(L, 1);
                
            
                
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
