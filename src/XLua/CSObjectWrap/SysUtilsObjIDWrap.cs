/*
 * Exposes the SysUtils.ObjID type to Lua through XLua. __Register fills the instance metatable
 * with an equality metamethod, six wrapped methods, three lazily registered base-proxy methods,
 * and getter/setter pairs for m_nIdent and m_nSerial. It then fills the class table with a
 * constructor, the static FromString and the static zero field. Each callback finds the
 * ObjectTranslator for the state L, reads its arguments from fixed stack slots, calls the C#
 * member and pushes the result, and any exception it catches becomes a Lua error. Instance
 * callbacks read the receiver from slot 1 into a local and store it back with UpdateSysUtilsObjID,
 * so that changes made during the C# call reach the value Lua holds.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SysUtilsObjIDWrap 
    {
        public SysUtilsObjIDWrap()
		{
		}
		
        
        /// <summary>
        /// Must run against the state L before Lua code can use ObjID members. Each Begin/End pair
        /// brackets one part (object members, then class members), and each RegisterFunc goes into
        /// the table chosen by its index constant.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SysUtils.ObjID);
			// The counts 1, 9, 2, 2 match the registrations up to EndObjectRegister: one
			// metamethod, six direct plus three lazy methods, two getters and two setters.
			Utils.BeginObjectRegister(type, L, translator, 1, 9, 2, 2, -1);
			
			
			// With __eq set, Lua's == on two ObjID values goes through __EqMeta rather than
			// comparing the userdata themselves.
			Utils.RegisterFunc(L, Utils.OBJ_META_IDX, "__eq", __EqMeta);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clone", _m_Clone);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsNull", _m_IsNull);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "EqualTo", _m_EqualTo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ToString", _m_ToString);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Equals", _m_Equals);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetHashCode", _m_GetHashCode);
            
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_nIdent", _g_get_m_nIdent);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_nSerial", _g_get_m_nSerial);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_nIdent", _s_set_m_nIdent);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_nSerial", _s_set_m_nSerial);
            // These three names get no wrapper callback here; RegisterLazyFunc registers them
            // against the type as methods, and they are the other three of the nine methods
            // counted above.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_ToString", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Equals", type, LazyMemberTypes.Method, false);
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_GetHashCode", type, LazyMemberTypes.Method, false);
            
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the class's constructor; FromString and the zero getter and
		    // setter are the static members added before EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 1, 1);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "FromString", _m_FromString_xlua_st_);
            
			
			
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "zero", _g_get_zero);
            
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "zero", _s_set_zero);
            
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Slot 1 is not an argument, so the stack top is one more than the argument count.
        /// ObjID(5, 7) gives a top of 3 with numbers in slots 2 and 3 and builds new ObjID(5, 7).
        /// ObjID() gives a top of 1 and builds the default value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 3 && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
				{
					// Both numbers are read as unsigned 32-bit values with xlua_touint.
					System.UInt32 _idd = LuaAPI.xlua_touint(L, 2);
					System.UInt32 _idseed = LuaAPI.xlua_touint(L, 3);
					
					var gen_ret = new SysUtils.ObjID(_idd, _idseed);
					translator.PushSysUtilsObjID(L, gen_ret);
                    
                    return 1;
				}
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					var gen_ret = new SysUtils.ObjID();
					translator.PushSysUtilsObjID(L, gen_ret);
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when neither shape matches, for example ObjID(5) with a top of 2, or
            // ObjID("5", 7) failing the number check; no constructor runs in that case.
            return LuaAPI.luaL_error(L, "invalid arguments to SysUtils.ObjID constructor!");
            
        }
        
		/// <summary>
		/// Both operands must convert to ObjID. If either does not, the error below is raised
		/// instead of pushing false.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __EqMeta(IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    if (translator.Assignable<SysUtils.ObjID>(L, 1) && translator.Assignable<SysUtils.ObjID>(L, 2))
                {
                    SysUtils.ObjID leftobj;translator.Get(L, 1, out leftobj);
                    SysUtils.ObjID rightobj;translator.Get(L, 2, out rightobj);
				
				    // The result comes from ObjID's own == operator.
				    LuaAPI.lua_pushboolean(L, leftobj == rightobj);
                
				    return 1;
                }
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to right hand of == operator, need SysUtils.ObjID!");
        }
		
        /// <summary>
        /// The clone is pushed as the single result before the receiver is written back to slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Clone(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                var gen_ret = gen_to_be_invoked.Clone(  );
                translator.PushSysUtilsObjID(L, gen_ret);
				translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsNull(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                var gen_ret = gen_to_be_invoked.IsNull(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
				translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The second ObjID is read from slot 2 with Get, with no Assignable check as in __EqMeta.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EqualTo(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                SysUtils.ObjID _other;translator.Get(L, 2, out _other);
                
                    var gen_ret = gen_to_be_invoked.EqualTo( _other );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ToString(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                var gen_ret = gen_to_be_invoked.ToString(  );
                LuaAPI.lua_pushstring(L, gen_ret);
				translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Static method, so there is no receiver: the string argument sits in slot 1, and the
        /// parsed ObjID is pushed with PushSysUtilsObjID.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FromString_xlua_st_(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    System.String _str = LuaAPI.lua_tostring(L, 1);
                    
                        var gen_ret = SysUtils.ObjID.FromString( _str );
					translator.PushSysUtilsObjID(L, gen_ret);
                    
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Slot 2 is taken as System.Object through GetObject, so any Lua value is converted and
        /// handed to ObjID.Equals, which decides the result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Equals(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                    System.Object _obj = translator.GetObject(L, 2, typeof(System.Object));
                    
                        var gen_ret = gen_to_be_invoked.Equals( _obj );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
                    
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The hash code is pushed as a Lua integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetHashCode(IntPtr L)
        {
            try {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                var gen_ret = gen_to_be_invoked.GetHashCode(  );
                LuaAPI.xlua_pushinteger(L, gen_ret);
				translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
            
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Getters take the instance at slot 1 and push the field as an unsigned value; the return
        /// of 1 after the try is the number of results.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_nIdent(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.m_nIdent);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_nSerial(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                LuaAPI.xlua_pushuint(L, gen_to_be_invoked.m_nSerial);
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The current value of the static field is pushed on every read, so it reflects any
        /// assignment made through _s_set_zero.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_zero(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.PushSysUtilsObjID(L, SysUtils.ObjID.zero);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters get the instance in slot 1 and the new value in slot 2. The field is set on the
        /// local filled by Get, and UpdateSysUtilsObjID stores that local back into slot 1 so the
        /// assignment is not confined to the copy. Setters return 0 because they push nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_nIdent(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                gen_to_be_invoked.m_nIdent = LuaAPI.xlua_touint(L, 2);
                translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_nSerial(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
                gen_to_be_invoked.m_nSerial = LuaAPI.xlua_touint(L, 2);
                translator.UpdateSysUtilsObjID(L, 1, gen_to_be_invoked);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Static setter: there is no instance, so the new value is the first argument in slot 1,
        /// and assigning ObjID.zero changes it for every later reader on both the C# and Lua sides.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_zero(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SysUtils.ObjID gen_value;translator.Get(L, 1, out gen_value);
				SysUtils.ObjID.zero = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
    }
}
