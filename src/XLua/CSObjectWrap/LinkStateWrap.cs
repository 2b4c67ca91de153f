/*
 * Exposes the LinkState enum to Lua as a class table that holds its four named values and a
 * __CastFrom function. That function turns a Lua number or a member-name string into a LinkState.
 * __Register builds the table for a given Lua state, and __CastFrom later serves script calls.
 * Both methods find the state's ObjectTranslator through ObjectTranslatorPool.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class LinkStateWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public LinkStateWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts for methods, getters and setters register no instance members, so a
            // LinkState value seen from Lua carries no callable members from this wrapper.
            Utils.BeginObjectRegister(typeof(LinkState), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(LinkState), L, translator, null, null, null, null, null);

            // The creator is null, so Lua cannot construct a LinkState. The count 5 equals the
            // four constants plus __CastFrom registered below, so keep it in step when entries are
            // added.
            Utils.BeginClassRegister(typeof(LinkState), L, null, 5, 0, 0);
            // A negative index counts from the top of the Lua stack, so every registration here
            // relies on BeginClassRegister leaving the class table at depth -4 and on nothing in
            // between changing the stack.
            Utils.RegisterObject(L, translator, -4, "NULL", LinkState.NULL);
            Utils.RegisterObject(L, translator, -4, "START", LinkState.START);
            Utils.RegisterObject(L, translator, -4, "SUCCESS", LinkState.SUCCESS);
            Utils.RegisterObject(L, translator, -4, "END", LinkState.END);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(LinkState), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushLinkState(L, (LinkState)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "NULL"))
                {
                    translator.PushLinkState(L, LinkState.NULL);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "START"))
                {
                    translator.PushLinkState(L, LinkState.START);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SUCCESS"))
                {
                    translator.PushLinkState(L, LinkState.SUCCESS);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "END"))
                {
                    translator.PushLinkState(L, LinkState.END);
                }
                else
                {
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for LinkState!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for LinkState! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
        
		
	}
}
