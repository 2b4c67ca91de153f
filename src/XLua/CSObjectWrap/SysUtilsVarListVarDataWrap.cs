/*
 * Exposes SysUtils.VarList.VarData to Lua through XLua. __Register registers Clone, getter/setter
 * pairs for nType and Data, a constructor and the static zero field. Each callback converts its
 * arguments from the Lua stack, calls the C# member and pushes the result, and exceptions become
 * Lua errors. It uses the generic translator Push, Get and Update calls, and Data passes through
 * as an untyped System.Object. Instance callbacks read the receiver from slot 1 and store it back
 * with Update after a call or an assignment.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SysUtilsVarListVarDataWrap
    {
        public SysUtilsVarListVarDataWrap()
		{
		}


        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SysUtils.VarList.VarData);
			// The counts 0, 1, 2, 2 match what follows: no metamethods, one method (Clone), two
			// getters and two setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 2, -1);
			
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clone", _m_Clone);
            
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "nType", _g_get_nType);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Data", _g_get_Data);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "nType", _s_set_nType);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Data", _s_set_Data);
            
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class part holds the constructor and only the zero static field; no static
		    // methods are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			
			
			
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "zero", _g_get_zero);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "zero", _s_set_zero);
            
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// In the two-argument form, slot 2 must be a number and slot 3 any value
				// assignable to System.Object, so VarData(3, "x") gives a top of 3 and builds new
				// VarData(3, "x"). With no arguments the top is 1 and the default value is built.
				// Any other shape falls through to the error below.
				if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Object>(L, 3))
				{
					// The type code is read with xlua_tointeger as a 32-bit int.
					System.Int32 _type = LuaAPI.xlua_tointeger(L, 2);
					System.Object _data = translator.GetObject(L, 3, typeof(System.Object));
					
					var gen_ret = new SysUtils.VarList.VarData(_type, _data);
					translator.Push(L, gen_ret);
                    
                    return 1;
				}
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					var gen_ret = new SysUtils.VarList.VarData();
					translator.Push(L, gen_ret);
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to SysUtils.VarList.VarData constructor!");
            
        }
        
        
        /// <summary>
        /// The copy is pushed as the one result, and then the receiver is written back to slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Clone(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList.VarData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                var gen_ret = gen_to_be_invoked.Clone(  );
                translator.Push(L, gen_ret);
				translator.Update(L, 1, gen_to_be_invoked);
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_nType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList.VarData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.nType);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Data(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList.VarData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                // PushAny picks the Lua representation from the runtime type of Data, so what this
                // getter returns depends on what was stored.
                translator.PushAny(L, gen_to_be_invoked.Data);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_zero(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, SysUtils.VarList.VarData.zero);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_nType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList.VarData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                // The new type code is read from slot 2, set on the local, and written back to
                // slot 1 by Update.
                gen_to_be_invoked.nType = LuaAPI.xlua_tointeger(L, 2);
                translator.Update(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Data(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList.VarData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                // Any Lua value in slot 2 is accepted and converted to System.Object before Update
                // writes the changed receiver back to slot 1.
                gen_to_be_invoked.Data = translator.GetObject(L, 2, typeof(System.Object));
                translator.Update(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Static setter: the value is in slot 1, and the assignment changes VarData.zero for all
        /// later reads.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_zero(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.VarList.VarData gen_value;translator.Get(L, 1, out gen_value);
				SysUtils.VarList.VarData.zero = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
    }
}
