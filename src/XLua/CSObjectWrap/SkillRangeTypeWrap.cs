/*
 * Gives Lua access to the SkillRangeType enum. __Register places its thirteen named values and a
 * __CastFrom converter on a class table. __CastFrom turns a Lua number or an exact member name
 * into a SkillRangeType and pushes it onto the stack. Each named value must appear both in
 * __Register and in the string chain of __CastFrom for scripts to read it and to convert from its
 * name.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SkillRangeTypeWrap 
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromFunction = null;
        public SkillRangeTypeWrap()
        {
        }
        
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts mean no instance members are exposed for SkillRangeType values.
            Utils.BeginObjectRegister(typeof(SkillRangeType), L, translator, 0, 0, 0, 0, -1);
            
			
            
            Utils.EndObjectRegister(typeof(SkillRangeType), L, translator, null, null, null, null, null);

            // The count 14 is the thirteen constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(SkillRangeType), L, null, 14, 0, 0);
            // Index -4 is counted from the stack top and depends on the tables that
            // BeginClassRegister leaves there.
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_Unknown", SkillRangeType.SkillRangeType_Unknown);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_Single", SkillRangeType.SkillRangeType_Single);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_Rect", SkillRangeType.SkillRangeType_Rect);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_CircleTarget", SkillRangeType.SkillRangeType_CircleTarget);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_CircleHit", SkillRangeType.SkillRangeType_CircleHit);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_Sector", SkillRangeType.SkillRangeType_Sector);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_CircleForward", SkillRangeType.SkillRangeType_CircleForward);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_CircleGround", SkillRangeType.SkillRangeType_CircleGround);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_CircleBall", SkillRangeType.SkillRangeType_CircleBall);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_EnemyForward", SkillRangeType.SkillRangeType_EnemyForward);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_EnemyBack", SkillRangeType.SkillRangeType_EnemyBack);
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_MyForward", SkillRangeType.SkillRangeType_MyForward);
            // SkillRangeType_Max has the same value as SkillRangeType_Rect (10): scripts reading
            // either name get that value, and so does the string branch of __CastFrom.
            Utils.RegisterObject(L, translator, -4, "SkillRangeType_Max", SkillRangeType.SkillRangeType_Max);
            // Adding a member means adding a RegisterObject line, a string branch in __CastFrom
            // and one to the count passed to BeginClassRegister.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SkillRangeType), L, translator);
        }
        
        /// <summary>
        /// The attribute lets native Lua code call this static method directly on ahead-of-time
        /// compiled Mono builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Only argument 1 matters. A missing argument reads as LUA_TNONE and falls into the
            // type error.
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A numeric argument skips the name chain and is cast without a range check, so
                // any integer becomes a SkillRangeType.
                translator.PushSkillRangeType(L, (SkillRangeType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                //看是否有对应字符串映射，有的话转成number
                
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_Unknown"))
                {
                    // The chain compares names one after another and pushes the first exact match.
                    // "SkillRangeType_Sector" matches on the sixth comparison after five failures,
                    // and a name not listed here errors even if the enum has it.
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_Unknown);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_Single"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_Single);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_Rect"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_Rect);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_CircleTarget"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_CircleTarget);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_CircleHit"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_CircleHit);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_Sector"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_Sector);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_CircleForward"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_CircleForward);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_CircleGround"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_CircleGround);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_CircleBall"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_CircleBall);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_EnemyForward"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_EnemyForward);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_EnemyBack"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_EnemyBack);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_MyForward"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_MyForward);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "SkillRangeType_Max"))
                {
                    translator.PushSkillRangeType(L, SkillRangeType.SkillRangeType_Max);
                }
                else
                {
                    // Reached when argument 1 is a string that equals none of the thirteen names;
                    // the message names only the enum.
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for SkillRangeType!");
                }
            }
            else
            {
                // Reached for any argument that is neither a number nor a string; the message adds
                // its LuaTypes name.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for SkillRangeType! Expect number or string, got + " + lua_type);
            }
            // The single result is the pushed SkillRangeType.
            return 1;
        }
        
		
	}
}
