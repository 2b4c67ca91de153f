/*
 * Binds MagatamaPosItem to Lua through xLua. Each of the three members, ID, Types and Limits, gets
 * one getter and one setter, and the class table gets a constructor that takes no arguments. ID
 * crosses between the two sides as an int. The two lists are passed as C# objects through the
 * ObjectTranslator in both directions. Exceptions inside any callback become Lua errors.
 */
using System;
using System.Collections.Generic;
using XLua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using LuaDLL = XLua.LuaDLL.Lua;

    public class MagatamaPosItemWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MagatamaPosItem);
			// The two 3s are the getter and setter counts and must stay equal to the three
			// registrations of each kind below.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Types", _g_get_Types);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Limits", _g_get_Limits);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ID", _s_set_ID);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Types", _s_set_Types);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Limits", _s_set_Limits);
            
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When the class table is called, it occupies slot 1 itself, so only
                // MagatamaPosItem() with no arguments passes this check.
                if(LuaDLL.lua_gettop(L) == 1)
                {
                    
                    MagatamaPosItem gen_ret = new MagatamaPosItem();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.luaL_error(L, "invalid arguments to MagatamaPosItem constructor!");
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosItem gen_to_be_invoked = (MagatamaPosItem)translator.FastGetCSObj(L, 1);
                // ID is read and written with the int-sized calls here, not the 64-bit ones
                // MagatamaItem uses for its ID.
                LuaDLL.xlua_pushinteger(L, gen_to_be_invoked.ID);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Types(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosItem gen_to_be_invoked = (MagatamaPosItem)translator.FastGetCSObj(L, 1);
                // The List<string> goes to Lua through translator.Push as a C# object, not through
                // a string or number push, so Lua reaches it through the translator rather than as
                // a plain value.
                translator.Push(L, gen_to_be_invoked.Types);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Limits(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosItem gen_to_be_invoked = (MagatamaPosItem)translator.FastGetCSObj(L, 1);
                // Limits is pushed the same way, as a List<int>.
                translator.Push(L, gen_to_be_invoked.Limits);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ID(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosItem gen_to_be_invoked = (MagatamaPosItem)translator.FastGetCSObj(L, 1);
                // Reads slot 2 as an int to mirror the getter.
                gen_to_be_invoked.ID = LuaDLL.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Types(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosItem gen_to_be_invoked = (MagatamaPosItem)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is fetched through the translator with List<string> as the
                // target type. It is cast to that type and then replaces whatever list Types held
                // before.
                gen_to_be_invoked.Types = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Limits(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MagatamaPosItem gen_to_be_invoked = (MagatamaPosItem)translator.FastGetCSObj(L, 1);
                // Same as Types but with List<int> as the target type. The list is assigned whole,
                // with no check on individual limit values.
                gen_to_be_invoked.Limits = (System.Collections.Generic.List<int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<int>));
            } catch(System.Exception gen_e) {
                return LuaDLL.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
