/*
 * Exposes the C# DelayInactive type to Lua through xLua: it registers a no-argument constructor
 * plus a getter and setter for the float field delayTime. The callbacks take the object from stack
 * slot 1 and convert between float and Lua number. They report any C# exception as a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class DelayInactiveWrap
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(DelayInactive);
            // No metamethods or methods; one getter at -2 and one setter at -1.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1, -1);

            Utils.RegisterFunc(L, -2, "delayTime", (XLua.LuaDLL.lua_CSFunction)_g_get_delayTime);

			Utils.RegisterFunc(L, -1, "delayTime", (XLua.LuaDLL.lua_CSFunction)_s_set_delayTime);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, _CreateDelayInactive, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _CreateDelayInactive(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with no arguments after the class table in slot 1 builds an
                // instance.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    DelayInactive gen_ret = new DelayInactive();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to DelayInactive constructor!");
            
        }
        
		
        
		
		
		
		
		
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_delayTime(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                DelayInactive gen_to_push = (DelayInactive)translator.FastGetCSObj(L, 1);
                // The float widens to a Lua double.
                LuaAPI.lua_pushnumber(L, gen_to_push.delayTime);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_delayTime(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    DelayInactive gen_to_be_assigned = (DelayInactive)translator.FastGetCSObj(L, 1);
                // Narrowed to float, so 0.3 from Lua is stored as 0.300000011920929.
                gen_to_be_assigned.delayTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
