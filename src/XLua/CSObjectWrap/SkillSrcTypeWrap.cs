/*
 * Exposes the SkillSrcType enum to Lua. __Register creates a class table holding four named values
 * and a __CastFrom converter. __CastFrom maps a number or an exact member name to a SkillSrcType
 * and pushes it, looking up the translator from the Lua state each time.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SkillSrcTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public SkillSrcTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SkillSrcType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(SkillSrcType), L, translator, null, null, null, null, null);

            // The count 5 is the four constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(SkillSrcType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, -4, "SkillSrcType_Unknown", SkillSrcType.SkillSrcType_Unknown);
            Utils.RegisterObject(L, translator, -4, "SkillSrcType_0", SkillSrcType.SkillSrcType_0);
            Utils.RegisterObject(L, translator, -4, "SkillSrcType_1", SkillSrcType.SkillSrcType_1);
            Utils.RegisterObject(L, translator, -4, "SkillSrcType_2", SkillSrcType.SkillSrcType_2);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SkillSrcType), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The digits in the member names say nothing about their values: a number 2
                // becomes (SkillSrcType)2, which is not necessarily SkillSrcType_2.
                translator.PushSkillSrcType(L, (SkillSrcType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillSrcType_Unknown"))
                {
                    translator.PushSkillSrcType(L, SkillSrcType.SkillSrcType_Unknown);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillSrcType_0"))
                {
                    // Only the full name "SkillSrcType_0" matches here. The string "0" has Lua
                    // type string, not number, so it reaches the string error, while the number 0
                    // takes the number branch.
                    translator.PushSkillSrcType(L, SkillSrcType.SkillSrcType_0);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillSrcType_1"))
                {
                    translator.PushSkillSrcType(L, SkillSrcType.SkillSrcType_1);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillSrcType_2"))
                {
                    translator.PushSkillSrcType(L, SkillSrcType.SkillSrcType_2);
                }
                else
                {
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillSrcType!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillSrcType! Expect number or string, got + " + lua_type);
            }
            // Returns one value, the pushed SkillSrcType.
            return 1;
        }
        
		
	}
}
