/*
 * Exposes BuffRoleInvisible to Lua through xLua, including its UpdateState method besides the
 * init, update, execute and destroy calls. __Register fills the per-instance method table and the
 * class table, and every exported function is a static callback that receives the Lua state
 * pointer. Each instance callback finds the ObjectTranslator for that state, takes the buff from
 * stack slot 1, reads any further arguments by position, calls the matching BuffRoleInvisible
 * method and returns the count of values pushed. Exceptions raised on the C# side are caught and
 * rethrown into Lua as errors carrying the exception text.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class BuffRoleInvisibleWrap
    {
        
        
        
        
        
        
        
        /// <summary>
        /// Run once for a Lua state before Lua uses the type; each Begin call pushes tables that
        /// its End call consumes, so the pairs must stay matched.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(BuffRoleInvisible);
			// The 10 sizes the method table: five direct methods plus five base proxies, one more
			// of each than the other buff wrappers because of UpdateState. Keep it equal to the
			// registrations below.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 0, 0, -1);
			// Index -3 refers to the method table that BeginObjectRegister left beneath its getter
			// and setter tables, so obj:OnInit(...) in Lua resolves to _m_OnInit.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit);
			Utils.RegisterFunc(L, -3, "UpdateState", _m_UpdateState);
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate);
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute);
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy);
            // These base proxies are registered by name only; xLua finds the member on type by
            // reflection when Lua first reads it, rather than binding a wrapper now.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateState", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Installs __CreateInstance as the constructor that runs when Lua calls the class.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Slot 1 is the class table, so a top of 1 means no constructor arguments.
        /// BuffRoleInvisible() pushes a new object and returns 1; BuffRoleInvisible(true) gives a
        /// top of 2 and falls through to the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    var gen_ret = new BuffRoleInvisible();
					translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // Exception.ToString includes the exception type, message and stack trace in the
                // Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // luaL_error raises the Lua error; returning its value only satisfies the signature.
            return LuaAPI.luaL_error(L, "invalid arguments to BuffRoleInvisible constructor!");
            
        }
        
        
        
        /// <summary>
        /// Forwards obj:OnInit(time, targetId, owner): slot 1 is the buff and slots 2 to 4 fill the
        /// parameters in order. If slot 1 is not a BuffRoleInvisible, the cast or the call throws
        /// and the catch reports it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnInit(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffRoleInvisible gen_to_be_invoked = (BuffRoleInvisible)translator.FastGetCSObj(L, 1);
                
            
                {
                    long _time = LuaAPI.lua_toint64(L, 2);
                    long _target_id = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _owner = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _time, _target_id, _owner );
                    
                    
                    
                    // OnInit returns nothing, so zero results go back to Lua.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:UpdateState(), reading only the buff from slot 1; other Lua arguments are
        /// ignored and nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateState(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffRoleInvisible gen_to_be_invoked = (BuffRoleInvisible)translator.FastGetCSObj(L, 1);
                
            
                
                {
                    
                    gen_to_be_invoked.UpdateState(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Forwards obj:OnUpdate(); only slot 1 is used, so extra arguments are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnUpdate(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffRoleInvisible gen_to_be_invoked = (BuffRoleInvisible)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Excute must be called from Lua with exactly this spelling, because that name is the key
        /// in the method table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Excute(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffRoleInvisible gen_to_be_invoked = (BuffRoleInvisible)translator.FastGetCSObj(L, 1);
                
            
                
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
        /// Forwards obj:OnDestroy() with no result; a thrown exception becomes a Lua error as in
        /// the other callbacks.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_OnDestroy(RealStatePtr L)
        {
		    try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                BuffRoleInvisible gen_to_be_invoked = (BuffRoleInvisible)translator.FastGetCSObj(L, 1);
                
            
                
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
