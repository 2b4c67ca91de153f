/*
 * Publishes BuffStone to Lua under xLua, in the same shape as the other Buff wrappers but with a
 * fifth method, UpdateState. __Register adds five native callbacks and five lazily resolved
 * base-proxy names to the type's method table, then makes __CreateInstance the constructor for the
 * class table. Each callback fetches the translator for L, takes the BuffStone from slot 1,
 * converts any remaining arguments and forwards the call. A caught exception becomes a Lua error
 * whose message starts with "c# exception:".
 */
namespace XLua.CSObjectWrap
{
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BuffStoneWrap 
    {
        public BuffStoneWrap()
		{
		}
		
        /// <summary>
        /// The 10 given to BeginObjectRegister is the five direct plus five lazy method entries;
        /// the zeros after it mean no metamethods, getters or setters are registered.
        /// </summary>
        public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BuffStone);
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 0, 0, -1) ;
			// Each name is stored in the method table sitting at stack index -3, so a Lua call
			// such as stone:UpdateState() reaches _m_UpdateState with the object in slot 1.
			Utils.RegisterFunc(L, -3, "OnInit", _m_OnInit) ;
			Utils.RegisterFunc(L, -3, "UpdateState", _m_UpdateState) ;
			Utils.RegisterFunc(L, -3, "OnUpdate", _m_OnUpdate) ;
			Utils.RegisterFunc(L, -3, "Excute", _m_Excute) ;
			Utils.RegisterFunc(L, -3, "OnDestroy", _m_OnDestroy) ;
			
            // These entries are resolved against the type only when first looked up; false marks
            // them as instance methods, not static ones.
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnInit", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_UpdateState", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnUpdate", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_Excute", type, LazyMemberTypes.Method, false) ;
            Utils.RegisterLazyFunc(L, -3, "<>xLuaBaseProxy_OnDestroy", type, LazyMemberTypes.Method, false) ;
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Registers __CreateInstance as the class table's call handler; no static members are
		    // added.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Needed so AOT builds can hand this static method to the native Lua library as a
        /// callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                
                // The class table counts as the first argument, so BuffStone() yields exactly 1 on
                // the stack; any extra argument raises the invalid-arguments error below.
                if(gen_param_count == 1)
                {
                    
                    BuffStone gen_ret = new BuffStone();
                    // Pushes the new object as userdata; returning 1 tells Lua one value is on the
                    // stack.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // The exception's text goes into the Lua error so the script sees what failed on
                // the C# side.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to BuffStone constructor!");
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnInit(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                
                {
                    // Slot 1 must hold a BuffStone, slots 2 and 3 are read as 64-bit integers and
                    // slot 4 is converted to IUnitObject; any failure throws into the catch.
                    BuffStone gen_to_be_invoked = (BuffStone)translator.FastGetCSObj(L, 1);
                    long _uObjID = LuaAPI.lua_toint64(L, 2);
                    long _tObjID = LuaAPI.lua_toint64(L, 3);
                    IUnitObject _value = (IUnitObject)translator.GetObject(L, 4, typeof(IUnitObject));
                    
                    gen_to_be_invoked.OnInit( _uObjID, _tObjID, _value );
                    
                    
                    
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
                    // UpdateState takes no arguments, so anything after the receiver is ignored.
                    BuffStone gen_to_be_invoked = (BuffStone)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.UpdateState(  );
                    
                    
                    
                    // Returning 0 means no values go back to Lua.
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
                    BuffStone gen_to_be_invoked = (BuffStone)translator.FastGetCSObj(L, 1);
                    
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
                    // Same receiver-only pattern as UpdateState; a receiver of the wrong type
                    // throws and surfaces as a Lua error.
                    BuffStone gen_to_be_invoked = (BuffStone)translator.FastGetCSObj(L, 1);
                    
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
                    BuffStone gen_to_be_invoked = (BuffStone)translator.FastGetCSObj(L, 1);
                    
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
