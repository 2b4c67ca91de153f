/*
 * Exposes ISkillEffect to Lua through xLua: __Register builds the member tables on a Lua state,
 * and each static callback serves one Lua access to a method, property read or property write.
 * Every callback looks up the ObjectTranslator for the calling state, takes the C# object from
 * stack slot 1 and reads any value from slot 2. It then returns how many results it pushed. Any C#
 * exception is turned into a Lua error carrying the exception text, so it surfaces in the Lua
 * caller. __Register must run on a state before Lua can call any of the other callbacks.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ISkillEffectWrap 
    {
        
        
        /// <summary>
        /// Registers the two methods, five getters and five setters for instances of ISkillEffect.
        /// It then registers the class-level table, whose only entry point is __CreateInstance.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The 2, 5 and 5 equal the counts of method, getter and setter registrations below, so
            // adding or removing a registration should keep these numbers in step.
            System.Type type = typeof(ISkillEffect);Utils.BeginObjectRegister(type, L, translator, 0, 2, 5, 5, -1);
            
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetScale", _m_SetScale);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetTime", _m_ResetTime);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "DestroyTime", _g_get_DestroyTime);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "BandTransform", _g_get_BandTransform);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Sender", _g_get_Sender);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Warning", _g_get_Warning);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "AutoPool", _g_get_AutoPool);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "DestroyTime", _s_set_DestroyTime);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "BandTransform", _s_set_BandTransform);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Sender", _s_set_Sender);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Warning", _s_set_Warning);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "AutoPool", _s_set_AutoPool);
            
			
			// No extra indexer, newindexer or base handlers are passed, so instance access is
			// served only by the functions registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the constructor, so calling the class table from Lua
		    // reaches it.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
			// Exactly one value on the stack is accepted; any other count leaves the try block and
			// falls through to the invalid-arguments error below.
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // The new object goes back to Lua through the translator as the single return
                    // value.
                    ISkillEffect __cl_gen_ret = new ISkillEffect();
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(Exception __gen_e) {
                // The exception text is appended to the message, so a failing constructor shows
                // the full C# error in Lua.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to ISkillEffect constructor!");
        }
        
		
        
		
        
        
        
        /// <summary>
        /// Lua calls this as effect:SetScale(size), so slot 1 holds the effect and slot 2 the size.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetScale(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The Lua number is read as a double and narrowed to float, so 1.5 arrives as
                    // 1.5f. A value Lua cannot convert to a number reads as 0.
                    float size = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetScale( size );
                    
                    
                    
                    // Returns 0 because SetScale produces nothing to push back to Lua.
                    return 0;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ResetTime(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Only slot 1 is used; any extra arguments from Lua are ignored.
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.ResetTime(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        /// <summary>
        /// Getters push one value and return 1. If reading the property throws, the catch raises a
        /// Lua error instead of returning.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_DestroyTime(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // The float property is widened to a Lua number.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.DestroyTime);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_BandTransform(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // Reference-typed properties go through translator.Push, so Lua receives the C#
                // object itself rather than a copy of its fields.
                translator.Push(L, gen_to_be_invoked.BandTransform);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Sender(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.Sender);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Warning(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // Booleans are pushed as native Lua booleans.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.Warning);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AutoPool(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.AutoPool);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 1;
        }
		
		
		/// <summary>
		/// Setters receive the object in slot 1 and the new value in slot 2, and they return 0
		/// because nothing is pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_DestroyTime(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // The value is narrowed to float in the same way as in SetScale, so a non-number
                // from Lua sets 0.
                gen_to_be_invoked.DestroyTime = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_BandTransform(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // GetObject asks the translator for a Transform in slot 2. The cast throws if some
                // other object comes back, and that exception becomes a Lua error.
                gen_to_be_invoked.BandTransform = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Sender(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.Sender = (IUnitObject)translator.GetObject(L, 2, typeof(IUnitObject));
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Warning(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // Lua truthiness applies: only nil and false give false, so a Lua 0 or an empty
                // string sets Warning to true.
                gen_to_be_invoked.Warning = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_AutoPool(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ISkillEffect gen_to_be_invoked = (ISkillEffect)translator.FastGetCSObj(L, 1);
                // Uses the same truthiness rule as Warning.
                gen_to_be_invoked.AutoPool = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
