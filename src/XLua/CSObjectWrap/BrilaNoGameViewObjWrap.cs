/*
 * Registers BrilaNo.GameViewObj with xLua as a type with no instance methods, fields or properties
 * visible to Lua. Scripts can create one only through the class table's call, handled by
 * __CreateInstance, or receive one from other wrappers such as GameView's AddViewObj.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class BrilaNoGameViewObjWrap
    {
	    
	    static LuaCSFunction cachedFunction0;
	    
        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrilaNo.GameViewObj);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
	    [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Only a one-value stack, meaning a call with no constructor arguments, builds an
                // instance. Any other count reaches the error below.
                if(gen_param_count == 1)
                {
                    BrilaNo.GameViewObj gen_ret = new BrilaNo.GameViewObj();
					translator.Push(L, gen_ret);
                    return 1;
                }
			}
			catch (Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to BrilaNo.GameViewObj constructor!" );
        }
    }
}
