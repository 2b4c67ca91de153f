/*
 * Binds the SkillHurtType enum to Lua. __Register fills a class table with seven named values and
 * a __CastFrom function. __CastFrom accepts either a number or one of those names and pushes the
 * matching SkillHurtType for the script. The translator used for pushing is looked up from the Lua
 * state on every call.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SkillHurtTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public SkillHurtTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SkillHurtType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(SkillHurtType), L, translator, null, null, null, null, null);

            // The count 8 is the seven constants plus __CastFrom registered below.
            Utils.BeginClassRegister(typeof(SkillHurtType), L, null, 8, 0, 0);
            // Every RegisterObject and RegisterFunc call uses index -4, which is relative to the
            // stack top. Inserting any call that pushes or pops between BeginClassRegister and
            // EndClassRegister would make these calls land on the wrong table.
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_Unknown", SkillHurtType.SkillHurtType_Unknown);
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_1", SkillHurtType.SkillHurtType_1);
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_2", SkillHurtType.SkillHurtType_2);
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_3", SkillHurtType.SkillHurtType_3);
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_4", SkillHurtType.SkillHurtType_4);
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_5", SkillHurtType.SkillHurtType_5);
            Utils.RegisterObject(L, translator, -4, "SkillHurtType_6", SkillHurtType.SkillHurtType_6);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SkillHurtType), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast as is: a script passing 3 gets (SkillHurtType)3, and that
                // value need not be the one named SkillHurtType_3.
                translator.PushSkillHurtType(L, (SkillHurtType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_Unknown"))
                {
                    // Each numbered name is matched only as a full string, so "SkillHurtType_1"
                    // succeeds. A string "1" is still a Lua string, not a number, so it tries
                    // every name, matches none and errors.
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_Unknown);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_1"))
                {
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_1);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_2"))
                {
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_2);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_3"))
                {
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_3);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_4"))
                {
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_4);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_5"))
                {
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_5);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillHurtType_6"))
                {
                    translator.PushSkillHurtType(L, SkillHurtType.SkillHurtType_6);
                }
                else
                {
                    // The message does not repeat the string that failed to match, only the enum
                    // name.
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillHurtType!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillHurtType! Expect number or string, got + " + lua_type);
            }
            // One result is returned, the enum value pushed above.
            return 1;
        }
        
		
	}
}
