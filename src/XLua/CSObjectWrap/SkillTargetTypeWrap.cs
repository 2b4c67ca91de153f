/*
 * Makes the SkillTargetType enum available to Lua. __Register builds a class table with seven
 * named values and a __CastFrom function. __CastFrom converts a script's number or member-name
 * string into a SkillTargetType pushed onto the Lua stack, and rejects every other input with a
 * Lua error.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SkillTargetTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public SkillTargetTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // With zero counts and a null metatable hook, SkillTargetType values get no instance
            // members from this wrapper.
            Utils.BeginObjectRegister(typeof(SkillTargetType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(SkillTargetType), L, translator, null, null, null, null, null);

            // The count 8 is the seven constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(SkillTargetType), L, null, 8, 0, 0);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_Unknown", SkillTargetType.SkillTargetType_Unknown);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_Self", SkillTargetType.SkillTargetType_Self);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_TeamSingle", SkillTargetType.SkillTargetType_TeamSingle);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_EnemySingle", SkillTargetType.SkillTargetType_EnemySingle);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_TeamMulti", SkillTargetType.SkillTargetType_TeamMulti);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_EnemyMulti", SkillTargetType.SkillTargetType_EnemyMulti);
            Utils.RegisterObject(L, translator, -4, "SkillTargetType_Max", SkillTargetType.SkillTargetType_Max);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SkillTargetType), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            // The translator is fetched on every call from the state pointer, so the pushed value
            // goes through the translator tied to the calling Lua state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is accepted and cast directly, including values that no named member
                // has.
                translator.PushSkillTargetType(L, (SkillTargetType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_Unknown"))
                {
                    // Names are compared in order and the first exact match is pushed.
                    // "SkillTargetType_EnemyMulti" matches on the sixth comparison, and
                    // "EnemyMulti" alone matches nothing.
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_Unknown);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_Self"))
                {
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_Self);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_TeamSingle"))
                {
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_TeamSingle);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_EnemySingle"))
                {
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_EnemySingle);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_TeamMulti"))
                {
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_TeamMulti);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_EnemyMulti"))
                {
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_EnemyMulti);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillTargetType_Max"))
                {
                    translator.PushSkillTargetType(L, SkillTargetType.SkillTargetType_Max);
                }
                else
                {
                    // Raises a Lua error for an unrecognised name; the return stops the method
                    // before it reaches return 1.
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillTargetType!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillTargetType! Expect number or string, got + " + lua_type);
            }
            // One result, the enum value that was pushed.
            return 1;
        }
        
		
	}
}
