/*
 * Exposes ISkillStepSound to Lua through xLua as a float time field and an integer mSoundId field,
 * with no methods. __Register installs one getter and one setter per field and a constructor that
 * takes no arguments. Each callback takes the object from stack slot 1 and, for setters, the value
 * from slot 2. C# exceptions are turned into Lua errors.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ISkillStepSoundWrap 
    {
        
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 0, 0, 2, 2 mean no metamethods or methods and two getters and two setters, which
            // matches the four registrations below.
            System.Type type = typeof(ISkillStepSound);Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
            
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "time", _g_get_time);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSoundId", _g_get_mSoundId);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "time", _s_set_time);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSoundId", _s_set_mSoundId);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class with any arguments leaves more than one value on the stack, so
                // the call falls through to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    ISkillStepSound __cl_gen_ret = new ISkillStepSound();
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ISkillStepSound constructor!");
        }
        
		
        
		
        
        
        
        
        
        /// <summary>
        /// The getters push exactly one value and return 1. The setters push nothing and return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_time(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillStepSound gen_to_be_invoked = (ISkillStepSound)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.time);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mSoundId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillStepSound gen_to_be_invoked = (ISkillStepSound)translator.FastGetCSObj(L, 1);
                // mSoundId is pushed as a Lua integer rather than a float number, so Lua code sees
                // 7 rather than 7.0.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mSoundId);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_time(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillStepSound gen_to_be_invoked = (ISkillStepSound)translator.FastGetCSObj(L, 1);
                // The Lua number is narrowed to float, so precision beyond float is lost; for
                // example, 0.1 is stored as the nearest float value.
                gen_to_be_invoked.time = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_mSoundId(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillStepSound gen_to_be_invoked = (ISkillStepSound)translator.FastGetCSObj(L, 1);
                // Reads slot 2 as an integer for the integer field.
                gen_to_be_invoked.mSoundId = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
