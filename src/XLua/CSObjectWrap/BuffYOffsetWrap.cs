/*
 * Publishes BuffYOffset to Lua under xLua with the same five methods as the BuffStone wrapper.
 * __Register puts five native callbacks and five lazily bound base-proxy names into the type's
 * method table, then registers __CreateInstance for calls on the class table. Every callback finds
 * the translator for its Lua state, reads the BuffYOffset from slot 1, converts any extra
 * arguments, invokes the method and returns how many values it pushed. Exceptions are converted to
 * Lua errors so none propagate into native code.
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BuffYOffsetWrap 
    {
        public BuffYOffsetWrap()
		{
		}
		
        /// <summary>
        /// The translator for L must already be in ObjectTranslatorPool. The 10 passed to
        /// BeginObjectRegister covers the five RegisterFunc and five RegisterLazyFunc entries; no
        /// getters or setters are declared.
        /// </summary>
        public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BuffYOffset);
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 0, 0, -1) ;
			// Stack index -3 holds the method table set up by BeginObjectRegister; colon-syntax
			// calls from Lua place the object in slot 1 for each callback.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit) ;
			Utils.RegisterFunc(L, -3, "UpdateState", _m_UpdateState) ;
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate) ;
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute) ;
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy) ;
			
            // Bound to the type's members on first lookup only; false means instance methods.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateState", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false) ;
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Only the constructor is registered on the class table.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Marks the method as callable from native Lua when compiled ahead of time.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                
                // Lua passes the class table itself as argument 1, so BuffYOffset() gives a count
                // of 1, and BuffYOffset(0) gives 2 and reaches the invalid-arguments error.
                if(gen_param_count == 1)
                {
                    
                    BuffYOffset gen_ret = new BuffYOffset();
                    // The new object is pushed for Lua, and the return of 1 reports that single
                    // value.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Prefixing the exception text makes the Lua-side error show it came from C#.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to BuffYOffset constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInit(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    // Arguments are read by position: the receiver, two 64-bit ids, then an
                    // IUnitObject; a failed cast or conversion throws into the catch.
                    BuffYOffset gen_to_be_invoked = (BuffYOffset)translator.FastGetCSObj(L, 1);
                    long _uObjID = LuaAPI.lua_toint64(L, 2);
                    long _tObjID = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _value = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _uObjID, _tObjID, _value );
                    
                    
                    
                    // Nothing is pushed back, so the count returned to Lua is 0.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateState(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    // Only the receiver is read, so extra Lua arguments are ignored.
                    BuffYOffset gen_to_be_invoked = (BuffYOffset)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.UpdateState(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnUpdate(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    BuffYOffset gen_to_be_invoked = (BuffYOffset)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.OnUpdate(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Excute(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    BuffYOffset gen_to_be_invoked = (BuffYOffset)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.Excute(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnDestroy(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    // Same receiver-only call as UpdateState; a missing or wrong-typed receiver
                    // throws and becomes a Lua error.
                    BuffYOffset gen_to_be_invoked = (BuffYOffset)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.OnDestroy(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
