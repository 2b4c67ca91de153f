/*
 * Registers the IGameViewObj type with Lua with no instance methods, getters or setters and with a
 * constructor that raises a Lua error, so Lua can refer to the type but not instantiate it.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class BrilaNoInterfaceIGameViewObjWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.Interface.IGameViewObj);
			// All four member counts are zero, matching the empty EndObjectRegister arguments.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            return LuaAPI.luaL_error(L, "BrilaNo.Interface.IGameViewObj does not have a constructor!");
        }
        
		
        
		
        
        
        
        
    }
}
