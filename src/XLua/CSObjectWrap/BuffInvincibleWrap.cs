/*
 * Exposes BuffInvincible to Lua through xLua. __Register fills the instance method table and the
 * class table for the type, and every exported function is a static callback that Lua invokes with
 * its state pointer. Each instance callback looks up the ObjectTranslator for that state, takes
 * the buff from stack slot 1, reads any further arguments from the next slots, calls the matching
 * BuffInvincible method and returns how many values it pushed. A .NET exception thrown inside a
 * callback is caught and raised in Lua as an error holding the exception text.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class BuffInvincibleWrap
    {
        
        
        
        
        
        
        
        /// <summary>
        /// Call this once for a Lua state before Lua uses the type; each Begin call below pushes
        /// tables that its matching End call consumes, so the pairs must stay balanced.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BuffInvincible);
			// The 8 sizes the method table: the four direct methods plus the four base proxies
			// registered below. Keep it in step when a registration is added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			// Index -3 addresses the method table that BeginObjectRegister left below its getter
			// and setter tables, so obj:OnInit(...) in Lua lands in _m_OnInit.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
            // The base proxies are only named here; xLua looks the member up on type by reflection
            // when Lua first reads the name, instead of binding a wrapper now.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes the constructor, so calling the class from Lua runs it.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Slot 1 holds the class table itself, so a top of 1 means no constructor arguments.
        /// BuffInvincible() pushes a new object and returns 1; BuffInvincible(5) leaves a top of 2
        /// and ends at the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    var gen_ret = new BuffInvincible();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // Exception.ToString puts the exception type, message and stack trace into the Lua
                // error text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // luaL_error raises the Lua error; its result is returned only to satisfy the int
            // signature.
            return LuaAPI.luaL_error(L, "invalid arguments to BuffInvincible constructor!");
            
        }
        
        
        
        /// <summary>
        /// Forwards obj:OnInit(time, targetId, owner): slot 1 is the buff and slots 2 to 4 are the
        /// three arguments in that order. If slot 1 holds no BuffInvincible, the cast or the call
        /// throws and the catch reports it to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffInvincible gen_to_be_invoked = (BuffInvincible)translator.FastGetCSObj(L, 1);
                
            
                {
                    long _time = LuaAPI.lua_toint64(L, 2);
                    long _target_id = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _owner = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _time, _target_id, _owner );
                    
                    
                    
                    // OnInit returns nothing, so zero values go back to Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:OnUpdate(); only slot 1 is read, so extra Lua arguments are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffInvincible gen_to_be_invoked = (BuffInvincible)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Lua must use this exact spelling, Excute, because the function is found by that name in
        /// the method table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Excute(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffInvincible gen_to_be_invoked = (BuffInvincible)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Forwards obj:OnDestroy() and pushes no result; a thrown exception is reported to Lua
        /// like in the other callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffInvincible gen_to_be_invoked = (BuffInvincible)translator.FastGetCSObj(L, 1);
                
            
                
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
