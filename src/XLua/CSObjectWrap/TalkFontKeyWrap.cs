/*
 * Lets Lua create TalkFontKey objects and read or write their three fields: id, fontKey and
 * eventId. __Register pairs each field with a getter in the -2 table and a setter in the -1 table,
 * and gives the class a constructor but no static members. Getters read the object from slot 1 and
 * push the field's value. Setters read the object from slot 1 and the new value from slot 2, so a
 * Lua assignment such as key.id = 5 reaches _s_set_id with the object in slot 1 and 5 in slot 2.
 * Each callback turns a C# exception into a Lua error.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class TalkFontKeyWrap
    {
        public TalkFontKeyWrap () { }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TalkFontKey);
            // Counts: no metamethods and no methods, plus three getters and three setters,
            // matching the six registrations that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
            Utils.RegisterFunc(L, -2, "id", _g_get_id);
            Utils.RegisterFunc(L, -2, "fontKey", _g_get_fontKey);
            Utils.RegisterFunc(L, -2, "eventId", _g_get_eventId);
            
			Utils.RegisterFunc(L, -1, "id", _s_set_id);
            Utils.RegisterFunc(L, -1, "fontKey", _s_set_fontKey);
            Utils.RegisterFunc(L, -1, "eventId", _s_set_eventId);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class table holds only the constructor: no static methods, getters or setters
            // are registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
			Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // An object is built only when there is a single stack value; passing any argument
                // yields the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    TalkFontKey gen_ret = new TalkFontKey();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch(Exception gen_e) {
                // A failure in the constructor or in Push becomes a Lua error carrying the
                // exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TalkFontKey constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _g_get_id(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TalkFontKey gen_to_be_invoked = (TalkFontKey)translator.FastGetCSObj(L, 1);
                // id is pushed as a Lua integer; the eventId getter below works the same way.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.id);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Exactly one value, the field, is returned to Lua.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _g_get_fontKey(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TalkFontKey gen_to_be_invoked = (TalkFontKey)translator.FastGetCSObj(L, 1);
                // fontKey is a string, so it goes through lua_pushstring rather than the integer
                // push used by the other two fields.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.fontKey);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _g_get_eventId(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TalkFontKey gen_to_be_invoked = (TalkFontKey)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.eventId);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _s_set_id(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TalkFontKey gen_to_be_invoked = (TalkFontKey)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value, which is converted to int before it is stored
                // on the object in slot 1.
                gen_to_be_invoked.id = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing, so zero results are reported.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _s_set_fontKey(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TalkFontKey gen_to_be_invoked = (TalkFontKey)translator.FastGetCSObj(L, 1);
                // The string in slot 2 replaces fontKey on the object.
                gen_to_be_invoked.fontKey = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        static int _s_set_eventId(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TalkFontKey gen_to_be_invoked = (TalkFontKey)translator.FastGetCSObj(L, 1);
                // Same integer conversion as the id setter, applied to eventId.
                gen_to_be_invoked.eventId = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
