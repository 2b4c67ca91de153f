/*
 * Exposes IGameView instances to Lua by registering four instance methods on the type's object
 * metatable and a constructor that raises an error. Each method reads the receiver from stack slot
 * 1, converts the Lua arguments, calls the C# method, pushes the results and returns how many were
 * pushed. C# exceptions are caught and reraised as Lua errors carrying the exception text.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class BrilaNoInterfaceIGameViewWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.Interface.IGameView);
			// The counts (0 meta, 4 methods, 0 getters, 0 setters) must match what is registered
			// before EndObjectRegister: the four RegisterFunc calls below.
			Utils.BeginObjectRegister(type, L, translator, 0, 4, 0, 0);
			
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetCapacity", _m_GetCapacity);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetViewObjByIdent", _m_GetViewObjByIdent);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetViewObjCount", _m_GetViewObjCount);
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "GetViewObjList", _m_GetViewObjList);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The static side gets __CreateInstance as its constructor, so calling the type from
		    // Lua reaches the error below instead of creating an object.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            return LuaAPI.luaL_error(L, "BrilaNo.Interface.IGameView does not have a constructor!");
        }
        
		
        
		
        
        
        
        
        
		/// <summary>
		/// Called from Lua as view:GetCapacity(); returning 1 tells Lua that one value, the pushed
		/// integer, is the result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetCapacity(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                // FastGetCSObj fetches the C# object behind the value at index 1, the self of a
                // colon call.
                BrilaNo.Interface.IGameView gen_to_be_invoked = (BrilaNo.Interface.IGameView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    int gen_ret = gen_to_be_invoked.GetCapacity(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetViewObjByIdent(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                BrilaNo.Interface.IGameView gen_to_be_invoked = (BrilaNo.Interface.IGameView)translator.FastGetCSObj(L, 1);
                // Argument 2 is read as the identifier string.
                string _strIdent = LuaAPI.lua_tostring(L, 2);
                
            
                {
                    
                    BrilaNo.Interface.IGameViewObj gen_ret = gen_to_be_invoked.GetViewObjByIdent( _strIdent );
                    // PushAny chooses the Lua form from gen_ret's runtime type, since the
                    // interface result can be any implementing class.
                    translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetViewObjCount(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                BrilaNo.Interface.IGameView gen_to_be_invoked = (BrilaNo.Interface.IGameView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // The count is pushed as a Lua integer and returned as the single result.
                    int gen_ret = gen_to_be_invoked.GetViewObjCount(  );
                    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetViewObjList(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
            
            
                BrilaNo.Interface.IGameView gen_to_be_invoked = (BrilaNo.Interface.IGameView)translator.FastGetCSObj(L, 1);
                // Arguments 2 and 3 become the two VarList objects; both are passed by ref, so the
                // C# method may fill them or swap in new instances.
                SysUtils.VarList _Keys = (SysUtils.VarList)translator.GetObject(L, 2, typeof(SysUtils.VarList));
                SysUtils.VarList _Values = (SysUtils.VarList)translator.GetObject(L, 3, typeof(SysUtils.VarList));
                gen_to_be_invoked.GetViewObjList( ref _Keys, ref _Values );
                // Both lists are pushed back and 2 is returned, so Lua receives them as two
                // results, e.g. local k, v = view:GetViewObjList(k, v), which picks up any
                // replaced instances.
                translator.Push(L, _Keys);
                translator.Push(L, _Values);
                
                
                
                
                return 2;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
