/*
 * Exposes TowerItem to Lua through xLua, with a constructor callable from the class table and a
 * getter and a setter for each of eight members: ID, SceneID, Floor, ActID, MinPlayer, MaxPlayer,
 * TipStatus and Path. __Register must run against a Lua state before any callback here can be
 * reached. It builds the per-instance getter and setter tables and the class table that points at
 * __CreateInstance. Each callback finds the ObjectTranslator for the calling Lua state, reads or
 * writes a value on the Lua stack, and turns any C# exception into a Lua error so none escapes the
 * callback. Getters push one value and return 1; setters consume stack slot 2 and return 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class TowerItemWrap
    {
        /// <summary>
        /// Constructor entry point, registered by BeginClassRegister below; the attribute marks the
        /// method as a native Lua C function callback, which AOT builds need for reverse P/Invoke.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                
                // The translator is looked up from L on every call, so this wrapper serves
                // whichever Lua state registered with the pool is calling.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                // Only the zero-argument constructor is wrapped: exactly one stack value, the
                // class table the call goes through, is accepted. A call like TowerItem(5) leaves
                // two values, skips this branch and falls through to the "invalid arguments"
                // error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                
                    TowerItem gen_ret = new TowerItem();
                    // Push hands the new object to Lua, and returning 1 tells Lua that one result
                    // is on the stack.
                    translator.Push(L, gen_ret);
                        
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally; the return only
                // satisfies the lua_CSFunction signature. The message carries the full exception
                // text.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when the argument-count check fails without throwing.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to TowerItem constructor!");
            
        }
        
        /// <summary>
        /// Getter for ID; stack slot 1 holds the TowerItem whose member is read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The cast throws if slot 1 holds another C# type, and if FastGetCSObj yields null
                // the member access throws instead; either way the catch below reports it as a Lua
                // error.
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    // ID goes through lua_pushint64, the 64-bit path, while the other numeric
                    // members use xlua_pushinteger; the ID setter matches this with lua_toint64.
                    LuaDLL.Lua.lua_pushint64(L, gen_to_be_invoked.ID);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // One return value: the member just pushed.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_SceneID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    // SceneID, Floor, ActID, MinPlayer, MaxPlayer and TipStatus all follow this
                    // pattern and are pushed as Lua integers.
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.SceneID);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Floor(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.Floor);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ActID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.ActID);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_MinPlayer(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.MinPlayer);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_MaxPlayer(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.MaxPlayer);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_TipStatus(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.TipStatus);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Path(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
            
                    // Path is pushed through translator.Push rather than a primitive push because
                    // it is an object, a List of Vector3 according to the setter's type.
                    translator.Push(L, gen_to_be_invoked.Path);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        
        /// <summary>
        /// Setter for ID: slot 1 is the target TowerItem, and slot 2 is the value from the Lua
        /// assignment.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.ID = LuaDLL.Lua.lua_toint64(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Setters return 0 because an assignment produces no Lua results.
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_SceneID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    // xlua_tointeger reads slot 2 as an int before it is stored.
                    gen_to_be_invoked.SceneID = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Floor(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.Floor = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ActID(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    gen_to_be_invoked.ActID = LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_MinPlayer(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    // The (System.Byte) cast keeps only the low 8 bits in C#'s default unchecked
                    // context. Assigning 300 from Lua stores 44 (300 - 256), and assigning -1
                    // stores 255.
                    gen_to_be_invoked.MinPlayer = (System.Byte)LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_MaxPlayer(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    // Same byte narrowing as MinPlayer, so values outside 0 to 255 wrap.
                    gen_to_be_invoked.MaxPlayer = (System.Byte)LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_TipStatus(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    // Same byte narrowing as MinPlayer and MaxPlayer.
                    gen_to_be_invoked.TipStatus = (System.Byte)LuaDLL.Lua.xlua_tointeger(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Path(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TowerItem gen_to_be_invoked = (TowerItem)translator.FastGetCSObj(L, 1);
                
                    // GetObject converts slot 2 to List<Vector3> through the translator, and the
                    // cast gives the result the static type the assignment needs.
                    gen_to_be_invoked.Path = (System.Collections.Generic.List<UnityEngine.Vector3>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 0;
        }
        
        
        
		/// <summary>
		/// Binds every callback above to its Lua-visible name; the translator must come from the
		/// same L that later invokes them.
		/// </summary>
		public static void __Register(System.IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(TowerItem);
			
			// The counts are 0 metamethods, 0 instance methods, 8 getters and 8 setters, matching
			// the RegisterFunc calls below. Adding a member means changing these counts along with
			// the registrations.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 8, 8, -1);
			
			// GETTER_IDX entries are used when Lua reads a member such as item.Floor on an
			// instance.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SceneID", _g_get_SceneID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Floor", _g_get_Floor);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ActID", _g_get_ActID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MinPlayer", _g_get_MinPlayer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxPlayer", _g_get_MaxPlayer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TipStatus", _g_get_TipStatus);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Path", _g_get_Path);
            
			
			// SETTER_IDX entries serve assignments such as item.Floor = 3.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SceneID", _s_set_SceneID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Floor", _s_set_Floor);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ActID", _s_set_ActID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MinPlayer", _s_set_MinPlayer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxPlayer", _s_set_MaxPlayer);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TipStatus", _s_set_TipStatus);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Path", _s_set_Path);
			
			// No custom indexer, base type or array accessors are passed.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor, with no static getters or
		    // setters.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			// Completes the class table; after this, Lua can call the constructor.
			Utils.EndClassRegister(type, L, translator);
		}
	}
}
