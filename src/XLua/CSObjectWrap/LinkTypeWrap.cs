/*
 * Registers the LinkType enum for Lua: __Register builds a class table carrying Null, Carry and
 * Carrier plus a __CastFrom converter, and __CastFrom serves script calls afterwards. Each call
 * resolves its ObjectTranslator from the Lua state pointer.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class LinkTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public LinkTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(LinkType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(LinkType), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(LinkType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Null", LinkType.Null);
            Utils.RegisterObject(L, translator, -4, "Carry", LinkType.Carry);
            Utils.RegisterObject(L, translator, -4, "Carrier", LinkType.Carrier);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(LinkType), L, translator);
        }
        
        /// <summary>
        /// The attribute marks this static method as one that native Lua code may call directly,
        /// which ahead-of-time compiled Mono builds need for methods passed as a lua_CSFunction.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Only argument 1 is read and extra arguments are ignored. A missing argument reports
            // as LUA_TNONE and lands in the type error below.
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast without a range check, so a number such as 7 yields a
                // LinkType even when no named member has that value.
                translator.PushLinkType(L, (LinkType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Null"))
                {
                    translator.PushLinkType(L, LinkType.Null);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Carry"))
                {
                    translator.PushLinkType(L, LinkType.Carry);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Carrier"))
                {
                    translator.PushLinkType(L, LinkType.Carrier);
                }
                else
                {
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for LinkType!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for LinkType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
        
		
	}
}
