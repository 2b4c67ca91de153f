/*
 * Exposes StrategyItem to Lua through xLua as a plain data object, with a no-argument constructor
 * and read and write access to four integer members: ID, linkID, Star and ItemID. Each getter
 * reads the object from stack slot 1 and pushes the member as a Lua integer. Each setter converts
 * slot 2 with xlua_tointeger and stores the result. Any C# exception is caught and raised as a Lua
 * error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class StrategyItemWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(StrategyItem);
			// No methods are bound. The last two numbers match the four getters and four setters
			// registered below and must change with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 4, 4);
			
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "linkID", _g_get_linkID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Star", _g_get_Star);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ItemID", _g_get_ItemID);
            
			// All four members get a setter, so Lua can assign each one.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "linkID", _s_set_linkID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Star", _s_set_Star);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ItemID", _s_set_ItemID);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Only the constructor is installed on the class table; no constants or static members
		    // are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Accepts only a call that adds no arguments. For example, StrategyItem(1) leaves
                // two values on the stack and ends in the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    StrategyItem gen_ret = new StrategyItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // The caught exception is reported to Lua as an error whose message holds its
                // text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to StrategyItem constructor!");
        }
        
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ID(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // The object is taken from slot 1, so these getters run when Lua reads a member on
                // an instance.
                StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
			
                // The member is pushed with xlua_pushinteger, so Lua sees an integer; the other
                // three getters work the same way.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ID);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value was pushed, so one result is reported.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_linkID(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
			
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.linkID);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Star(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
			
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.Star);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ItemID(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
			
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.ItemID);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted with no type check first. For example, item.ID = 7 stores 7;
                // linkID, Star and ItemID follow the same path.
                gen_to_be_invoked.ID = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so zero results are reported.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_linkID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.linkID = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Star(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Star = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_ItemID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
				StrategyItem gen_to_be_invoked = (StrategyItem)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.ItemID = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
