/*
 * Publishes the SkillHitType enum to Lua. __Register puts its four named values and a __CastFrom
 * converter on a class table. __CastFrom maps a Lua number or exact member name to a SkillHitType
 * and pushes it onto the stack.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SkillHitTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public SkillHitTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // BeginObjectRegister and EndObjectRegister are still called as a pair with no
            // instance members, and the nulls passed to EndObjectRegister match the zero counts.
            Utils.BeginObjectRegister(typeof(SkillHitType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(SkillHitType), L, translator, null, null, null, null, null);

            // The count 5 is the four constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(SkillHitType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, -4, "SkillHitType_Unknown", SkillHitType.SkillHitType_Unknown);
            Utils.RegisterObject(L, translator, -4, "SkillHitType_Hit", SkillHitType.SkillHitType_Hit);
            Utils.RegisterObject(L, translator, -4, "SkillHitType_Fly", SkillHitType.SkillHitType_Fly);
            Utils.RegisterObject(L, translator, -4, "SkillHitType_Max", SkillHitType.SkillHitType_Max);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SkillHitType), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSkillHitType(L, (SkillHitType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHitType_Unknown"))
                {
                    // Names are tried in registration order against the whole string.
                    // "SkillHitType_Fly" matches on the third comparison, while "Fly" matches none
                    // and reaches the string error.
                    translator.PushSkillHitType(L, SkillHitType.SkillHitType_Unknown);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHitType_Hit"))
                {
                    translator.PushSkillHitType(L, SkillHitType.SkillHitType_Hit);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHitType_Fly"))
                {
                    translator.PushSkillHitType(L, SkillHitType.SkillHitType_Fly);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHitType_Max"))
                {
                    translator.PushSkillHitType(L, SkillHitType.SkillHitType_Max);
                }
                else
                {
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillHitType!");
                }
            }
            else
            {
                // Reached for nil, booleans, tables, functions and userdata alike. The message
                // appends the LuaTypes name of what was passed, for example LUA_TTABLE.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillHitType! Expect number or string, got + " + lua_type);
            }
            // A successful conversion leaves exactly one value, the pushed SkillHitType, as the
            // call's result.
            return 1;
        }
        
		
	}
}
