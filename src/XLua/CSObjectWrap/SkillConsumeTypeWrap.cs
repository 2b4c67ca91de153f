/*
 * Makes the SkillConsumeType enum usable from Lua. __Register publishes its eight named values and
 * a __CastFrom function on a class table. __CastFrom converts a script's number or name string
 * into a SkillConsumeType and pushes it back onto the Lua stack. Both methods look up the
 * ObjectTranslator that belongs to the state pointer they receive.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SkillConsumeTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public SkillConsumeTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SkillConsumeType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(SkillConsumeType), L, translator, null, null, null, null, null);

            // The count 9 is the eight constants plus __CastFrom registered below.
            Utils.BeginClassRegister(typeof(SkillConsumeType), L, null, 9, 0, 0);
            // Keys are the full C# member names, prefix included, so scripts must use
            // SkillConsumeType_HP and not a shortened form such as HP.
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_Unknown", SkillConsumeType.SkillConsumeType_Unknown);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_HP", SkillConsumeType.SkillConsumeType_HP);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_MP", SkillConsumeType.SkillConsumeType_MP);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_ANG", SkillConsumeType.SkillConsumeType_ANG);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_ENG", SkillConsumeType.SkillConsumeType_ENG);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_CUS", SkillConsumeType.SkillConsumeType_CUS);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_AP", SkillConsumeType.SkillConsumeType_AP);
            Utils.RegisterObject(L, translator, -4, "SkillConsumeType_Max", SkillConsumeType.SkillConsumeType_Max);
            // __CastFrom sits on the same class table as the constants, so a script calls it as a
            // field of that table with one argument.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SkillConsumeType), L, translator);
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A Lua number goes through xlua_tointeger and is cast straight to the enum,
                // without consulting the name table at all.
                translator.PushSkillConsumeType(L, (SkillConsumeType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_Unknown"))
                {
                    // The string branch compares argument 1 against each member name in order and
                    // pushes the first exact match. "SkillConsumeType_MP" yields
                    // SkillConsumeType_MP, while "MP" or a lowercase spelling matches nothing and
                    // falls through to the error.
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_Unknown);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_HP"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_HP);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_MP"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_MP);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_ANG"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_ANG);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_ENG"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_ENG);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_CUS"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_CUS);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_AP"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_AP);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillConsumeType_Max"))
                {
                    translator.PushSkillConsumeType(L, SkillConsumeType.SkillConsumeType_Max);
                }
                else
                {
                    // luaL_error raises a Lua error carrying this message; the return only keeps
                    // the C# method from reaching return 1.
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillConsumeType!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillConsumeType! Expect number or string, got + " + lua_type);
            }
            // Tells Lua there is one result: the single enum value pushed by whichever branch
            // matched.
            return 1;
        }
        
		
	}
}
