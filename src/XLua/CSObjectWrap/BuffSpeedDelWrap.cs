/*
 * Publishes BuffSpeedDel to Lua under xLua. __Register fills the type's method table with four
 * native callbacks and four lazily bound base-proxy names, then installs __CreateInstance as the
 * constructor run when the class table is called. Each callback looks up the ObjectTranslator for
 * its Lua state, reads the receiver from stack slot 1, converts any further arguments and calls
 * the matching BuffSpeedDel method. Managed exceptions are caught and raised as Lua errors instead
 * of unwinding through native code.
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BuffSpeedDelWrap 
    {
        public BuffSpeedDelWrap()
		{
		}
		
        /// <summary>
        /// Needs a translator for L already present in ObjectTranslatorPool. The 8 given to
        /// BeginObjectRegister equals the four RegisterFunc plus four RegisterLazyFunc entries
        /// below.
        /// </summary>
        public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BuffSpeedDel);
			Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1) ;
			// Index -3 is the method table BeginObjectRegister leaves on the stack; Lua calls
			// these with colon syntax, which puts the object in slot 1.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit) ;
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate) ;
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute) ;
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy) ;
			
            // Each proxy name is bound to a member of the type only on first lookup; false marks
            // it as an instance method.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false) ;
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // __CreateInstance is what runs when Lua calls the class table itself.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// The attribute lets this static method be passed to native Lua as a function pointer
        /// under AOT compilation.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                
                // Calling the class table passes that table as argument 1, so BuffSpeedDel() gives
                // a count of 1, while BuffSpeedDel(5) gives 2 and falls through to the
                // invalid-arguments error.
                if(gen_param_count == 1)
                {
                    
                    BuffSpeedDel gen_ret = new BuffSpeedDel();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to BuffSpeedDel constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInit(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    // Expects the receiver, two 64-bit ids, then a value convertible to
                    // IUnitObject; a wrong receiver type makes the cast throw, and the catch
                    // reports it.
                    BuffSpeedDel gen_to_be_invoked = (BuffSpeedDel)translator.FastGetCSObj(L, 1);
                    long _uObjID = LuaAPI.lua_toint64(L, 2);
                    long _tObjID = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _value = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _uObjID, _tObjID, _value );
                    
                    
                    
                    // Zero values are returned to Lua because OnInit is void.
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
                    // No arguments are read past the receiver, so extra Lua arguments are ignored.
                    BuffSpeedDel gen_to_be_invoked = (BuffSpeedDel)translator.FastGetCSObj(L, 1);
                    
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
                    BuffSpeedDel gen_to_be_invoked = (BuffSpeedDel)translator.FastGetCSObj(L, 1);
                    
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
                    BuffSpeedDel gen_to_be_invoked = (BuffSpeedDel)translator.FastGetCSObj(L, 1);
                    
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
